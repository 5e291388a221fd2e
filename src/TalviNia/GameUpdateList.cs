/*
 * Carries one entry of a file URL and an MD5 string, both required, as a protobuf-net message
 * nested in the downloadList of GameUpdate.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GameUpdateList")]
    [Serializable]
    public class GameUpdateList : IExtensible
    {
        /// <summary>
        /// Neither string has an initializer, so both are null on a new instance; the MD5 value is
        /// kept as given and is never checked against any file here.
        /// </summary>
        private string _fileUrl;
        private string _fileMD5;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="fileUrl", DataFormat=DataFormat.Default)]
        public string fileUrl
        {
            get
            {
                return this._fileUrl;
            }
            set
            {
                this._fileUrl = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="fileMD5", DataFormat=DataFormat.Default)]
        public string fileMD5
        {
            get
            {
                return this._fileMD5;
            }
            set
            {
                this._fileMD5 = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
