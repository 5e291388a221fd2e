/*
 * Carries a point id and a play result, two required integers at tags 1 and 2, as one protobuf-net
 * message.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GamePointPlayResult")]
    [Serializable]
    public class GamePointPlayResult : IExtensible
    {
        private int _pointId;
        private int _playResult;
        private IExtension extensionObject;

        /// <summary>
        /// Both properties store the value exactly as given, with no range checked on the id or the
        /// result. Zero is written like any other value because the fields are required.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="pointId", DataFormat=DataFormat.TwosComplement)]
        public int pointId
        {
            get
            {
                return this._pointId;
            }
            set
            {
                this._pointId = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="playResult", DataFormat=DataFormat.TwosComplement)]
        public int playResult
        {
            get
            {
                return this._playResult;
            }
            set
            {
                this._playResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
