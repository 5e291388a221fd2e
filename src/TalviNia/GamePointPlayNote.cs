/*
 * Carries a single required integer, noteResult at tag 1, as a protobuf-net message. It is written
 * even when zero, and unknown tags are kept in the extension object.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GamePointPlayNote")]
    [Serializable]
    public class GamePointPlayNote : IExtensible
    {
        private int _noteResult;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="noteResult", DataFormat=DataFormat.TwosComplement)]
        public int noteResult
        {
            get
            {
                return this._noteResult;
            }
            set
            {
                this._noteResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
