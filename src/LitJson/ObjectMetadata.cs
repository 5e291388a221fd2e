#region Header
/**
 * ObjectMetadata.cs
 *   Stores information about an object type for use by the parser and writer.
 **/
#endregion


using System;
using System.Collections.Generic;


namespace LitJson
{
    /// <summary>
    /// Holds mutable per-type metadata as a struct: an element type, a dictionary flag and a
    /// name-keyed map of property metadata.
    /// </summary>
    internal struct ObjectMetadata
    {
        private Type element_type;
        private bool is_dictionary;
        private IDictionary<string, PropertyMetadata> properties;

        public Type ElementType
        {
            get
            {
                // A default-constructed struct leaves element_type null, so the getter falls back
                // to typeof(JsonData) and never returns null.
                if (element_type == null)
                    return typeof(JsonData);

                return element_type;
            }

            set { element_type = value; }
        }

        public bool IsDictionary
        {
            get { return is_dictionary; }
            set { is_dictionary = value; }
        }

        public IDictionary<string, PropertyMetadata> Properties
        {
            // Unlike ElementType, there is no fallback here, so this is null until a caller
            // assigns a map.
            get { return properties; }
            set { properties = value; }
        }
    }
}
