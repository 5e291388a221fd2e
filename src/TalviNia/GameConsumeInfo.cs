/*
 * Carries a price, a paid type and an item id, count and type as one protobuf-net message. Tags 1
 * to 4 are required and always written. Tag 5 is optional, so a reader that finds it missing sees
 * zero.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="GameConsumeInfo")]
    [Serializable]
    public class GameConsumeInfo : IExtensible
    {
        private int _price;
        private int _paidType;
        private int _itemId;
        private int _itemCount;
        private int _itemType;
        private IExtension extensionObject;

        /// <summary>
        /// All int fields here use plain varint encoding; for example, a price of 100 takes one key
        /// byte plus one value byte.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="price", DataFormat=DataFormat.TwosComplement)]
        public int price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="paidType", DataFormat=DataFormat.TwosComplement)]
        public int paidType
        {
            get
            {
                return this._paidType;
            }
            set
            {
                this._paidType = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="itemId", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(4, IsRequired=true, Name="itemCount", DataFormat=DataFormat.TwosComplement)]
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
        /// With IsRequired false and DefaultValue(0), protobuf-net skips writing itemType when it
        /// equals zero. A reader leaves it at zero when the tag is absent, so zero and missing
        /// cannot be told apart.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="itemType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int itemType
        {
            get
            {
                return this._itemType;
            }
            set
            {
                this._itemType = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
