/*
 * Protobuf message holding two required ints: item ID in field 1 and count in field 2, both
 * encoded as plain varints. Fields it does not declare are kept through the extension object.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameItem")]
    [Serializable]
    public class GameItem : IExtensible
    {
        private int _itemId;
        private int _itemCount;
        private IExtension extensionObject;

        /// <summary>
        /// Being required, the field is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="itemId", DataFormat=DataFormat.TwosComplement)]
        public int itemId
        {
            get
            {
                return this._itemId;
            }
            set
            {
                this._itemId = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="itemCount", DataFormat=DataFormat.TwosComplement)]
        public int itemCount
        {
            get
            {
                return this._itemCount;
            }
            set
            {
                this._itemCount = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible member that protobuf-net uses to hold undeclared fields; the object
        /// is created only when requested.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
