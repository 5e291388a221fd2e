/*
 * Carries two required integers, an optional URL string and a repeated list of GameUpdateList
 * entries as one protobuf-net message. Each list entry holds a file URL and its MD5 string. The
 * list is get-only and is filled in place during reading. The URL starts empty and is left out of
 * the output while it stays empty.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="GameUpdate")]
    [Serializable]
    public class GameUpdate : IExtensible
    {
        private int _playable;
        private int _latest;
        private string _latestAppUrl = string.Empty;
        private readonly List<GameUpdateList> _downloadList = new List<GameUpdateList>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="playable", DataFormat=DataFormat.TwosComplement)]
        public int playable
        {
            get
            {
                return this._playable;
            }
            set
            {
                this._playable = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="latest", DataFormat=DataFormat.TwosComplement)]
        public int latest
        {
            get
            {
                return this._latest;
            }
            set
            {
                this._latest = value;
            }
        }

        /// <summary>
        /// Tags, not declaration order, identify the fields, so this is field 4 on the wire even
        /// though it is declared before downloadList.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(4, IsRequired=false, Name="latestAppUrl", DataFormat=DataFormat.Default)]
        public string latestAppUrl
        {
            get
            {
                return this._latestAppUrl;
            }
            set
            {
                this._latestAppUrl = value;
            }
        }

        /// <summary>
        /// Each element is written under tag 3 as a length-prefixed nested GameUpdateList message.
        /// </summary>
        [ProtoMember(3, Name="downloadList", DataFormat=DataFormat.Default)]
        public List<GameUpdateList> downloadList
        {
            get
            {
                return this._downloadList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
