/*
 * Carries four optional strings as one protobuf-net message: a platform id, a server id, a
 * passport id and a player IP. The constructor sets each one to the empty string, which matches
 * the declared default. A freshly built instance therefore serializes to an empty message until a
 * field gets a non-empty value.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="GameLoginInfo")]
    [Serializable]
    public class GameLoginInfo : IExtensible
    {
        private string _platformId;
        private string _serverId;
        private string _passportId;
        private string _playerIp;
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net runs this constructor before filling the object, so any tag absent from the
        /// input leaves its field empty rather than null.
        /// </summary>
        public GameLoginInfo()
        {
            this._platformId = string.Empty;
            this._serverId = string.Empty;
            this._passportId = string.Empty;
            this._playerIp = string.Empty;
        }

        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="passportId", DataFormat=DataFormat.Default)]
        public string passportId
        {
            get
            {
                return this._passportId;
            }
            set
            {
                this._passportId = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(4, IsRequired=false, Name="playerIp", DataFormat=DataFormat.Default)]
        public string playerIp
        {
            get
            {
                return this._playerIp;
            }
            set
            {
                this._playerIp = value;
            }
        }

        /// <summary>
        /// The tags are numbered independently of declaration order: platformId is tag 1 even
        /// though it is declared third.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="platformId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platformId
        {
            get
            {
                return this._platformId;
            }
            set
            {
                this._platformId = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="serverId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string serverId
        {
            get
            {
                return this._serverId;
            }
            set
            {
                this._serverId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
