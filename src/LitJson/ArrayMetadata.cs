#region Header
/**
 * ArrayMetadata.cs
 *   Stores information about an array type for use by the parser and writer.
 **/
#endregion


using System;


namespace LitJson
{
    /// <summary>
    /// Records, for one array or list type, whether it is an array, whether it is a list, and its
    /// element type.
    /// </summary>
    internal struct ArrayMetadata
    {
        private Type element_type;
        private bool is_array;
        private bool is_list;

        public Type ElementType
        {
            // An unset element type reads as JsonData, so a default instance still reports a
            // usable type.
            get {
                if (element_type == null)
                    return typeof(JsonData);

                return element_type;
            }

            set { element_type = value; }
        }

        /// <summary>
        /// The two flags are stored independently, with no check that they agree.
        /// </summary>
        public bool IsArray
        {
            get { return is_array; }
            set { is_array = value; }
        }

        public bool IsList
        {
            get { return is_list; }
            set { is_list = value; }
        }
    }
}
