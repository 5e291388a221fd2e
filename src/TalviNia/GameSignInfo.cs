/*
 * Carries one required boolean, signResult at tag 1, as a protobuf-net message. It is encoded as a
 * varint of 0 or 1 and is written even when false.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameSignInfo")]
    [Serializable]
    public class GameSignInfo : IExtensible
    {
        private bool _signResult;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="signResult", DataFormat=DataFormat.Default)]
        public bool signResult
        {
            get
            {
                return this._signResult;
            }
            set
            {
                this._signResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
