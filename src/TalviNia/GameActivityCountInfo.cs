/*
 * Carries four integer counters as one protobuf-net message, at tags 1 to 4. Each is marked
 * required, so it is written even when it is zero. Unknown tags met while reading are kept in the
 * extension object, so a message from a newer schema can be read and written back without losing
 * them.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameActivityCountInfo")]
    [Serializable]
    public class GameActivityCountInfo : IExtensible
    {
        /// <summary>
        /// The backing fields hold plain values and the properties add no checks, so a negative
        /// value or any other int passes through unchanged.
        /// </summary>
        private int _sevenDay;
        private int _totalCharge;
        private int _firstCharge;
        private int _monthCard;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="sevenDay", DataFormat=DataFormat.TwosComplement)]
        public int sevenDay
        {
            get
            {
                return this._sevenDay;
            }
            set
            {
                this._sevenDay = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="totalCharge", DataFormat=DataFormat.TwosComplement)]
        public int totalCharge
        {
            get
            {
                return this._totalCharge;
            }
            set
            {
                this._totalCharge = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="firstCharge", DataFormat=DataFormat.TwosComplement)]
        public int firstCharge
        {
            get
            {
                return this._firstCharge;
            }
            set
            {
                this._firstCharge = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="monthCard", DataFormat=DataFormat.TwosComplement)]
        public int monthCard
        {
            get
            {
                return this._monthCard;
            }
            set
            {
                this._monthCard = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
