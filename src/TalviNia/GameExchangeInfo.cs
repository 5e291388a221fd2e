/*
 * Carries a result code, a dress value and a repeated GameItem list as one protobuf-net message.
 * The properties are declared out of tag order, but the tag numbers, not the declaration order,
 * identify each field on the wire.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="GameExchangeInfo")]
    [Serializable]
    public class GameExchangeInfo : IExtensible
    {
        private int _exchangeResult;
        private int _dressInfo;
        /// <summary>
        /// This field is readonly and exposed without a setter. protobuf-net therefore fills this
        /// same instance by adding items, and callers can change its contents but cannot replace
        /// the list or set it to null.
        /// </summary>
        private readonly List<GameItem> _exchangeList = new List<GameItem>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="exchangeResult", DataFormat=DataFormat.TwosComplement)]
        public int exchangeResult
        {
            get
            {
                return this._exchangeResult;
            }
            set
            {
                this._exchangeResult = value;
            }
        }

        [ProtoMember(3, Name="exchangeList", DataFormat=DataFormat.Default)]
        public List<GameItem> exchangeList
        {
            get
            {
                return this._exchangeList;
            }
        }

        /// <summary>
        /// Optional with a default of zero, so it is not written when it is zero.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="dressInfo", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int dressInfo
        {
            get
            {
                return this._dressInfo;
            }
            set
            {
                this._dressInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
