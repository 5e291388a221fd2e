/*
 * Carries one required long, serverTime at tag 1, as a protobuf-net message.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameStrengthInfo")]
    [Serializable]
    public class GameStrengthInfo : IExtensible
    {
        private long _serverTime;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement encodes the long as a plain varint. The property stores whatever long it
        /// is given, and zero is still written because the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="serverTime", DataFormat=DataFormat.TwosComplement)]
        public long serverTime
        {
            get
            {
                return this._serverTime;
            }
            set
            {
                this._serverTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
