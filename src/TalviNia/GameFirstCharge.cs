/*
 * Carries two required integer flags as one protobuf-net message at tags 1 and 2, both written
 * even when zero. The property setters accept any int without checking it.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameFirstCharge")]
    [Serializable]
    public class GameFirstCharge : IExtensible
    {
        private int _firstChargeFlag;
        private int _canFirstCharge;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="firstChargeFlag", DataFormat=DataFormat.TwosComplement)]
        public int firstChargeFlag
        {
            get
            {
                return this._firstChargeFlag;
            }
            set
            {
                this._firstChargeFlag = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="canFirstCharge", DataFormat=DataFormat.TwosComplement)]
        public int canFirstCharge
        {
            get
            {
                return this._canFirstCharge;
            }
            set
            {
                this._canFirstCharge = value;
            }
        }

        /// <summary>
        /// Returns the stored extension holder and creates it on demand when createIfMissing is
        /// true, so fields from unknown tags survive a read and write cycle.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
