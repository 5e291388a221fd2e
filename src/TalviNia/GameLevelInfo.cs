/*
 * Carries a level and a star count as one protobuf-net message with two required integer tags, 1
 * and 2.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameLevelInfo")]
    [Serializable]
    public class GameLevelInfo : IExtensible
    {
        private int _level;
        private int _star;
        private IExtension extensionObject;

        /// <summary>
        /// Required means protobuf-net writes the tag even when the value is zero, so a reader can
        /// rely on seeing it; neither field has an enforced range.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="level", DataFormat=DataFormat.TwosComplement)]
        public int level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="star", DataFormat=DataFormat.TwosComplement)]
        public int star
        {
            get
            {
                return this._star;
            }
            set
            {
                this._star = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
