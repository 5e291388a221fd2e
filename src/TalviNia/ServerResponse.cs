/*
 * Holds one server reply as a protobuf-net message whose properties bind to numbered wire fields,
 * so the numbers, not the names, must match the sender. Optional scalars have defaults that are
 * left off the wire, and nested info objects stay null when absent. Decoding goes through the
 * setters, adds field-7 entries to the list made at construction, and keeps undeclared fields in
 * an extension store so re-encoding writes them back.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="ServerResponse")]
    [Serializable]
    public class ServerResponse : IExtensible
    {
        private string _cmdid;
        private string _errorMsg;
        private int _resultcode;
        private int _signday;
        private int _periodday;
        private bool _isSignFlag;
        /// <summary>
        /// Has to exist before decoding because itemList has no setter; decoding into an existing
        /// reply therefore appends to the entries it already holds.
        /// </summary>
        private readonly List<GameItem> _itemList = new List<GameItem>();
        private GameExchangeInfo _exchangeInfo;
        private GameLotteryInfo _lotteryInfo;
        private GameStrengthInfo _strengthInfo;
        private GameSignInfo _signInfo;
        private GameActivityCountInfo _activityCountInfo;
        private GameUpdate _updateCheck;
        private string _versionNo;
        private GameActivityInfo _activityInfo;
        /// <summary>
        /// Store for fields whose numbers this contract does not declare; it stays null until the
        /// serializer asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        public ServerResponse()
        {
            // Matches DefaultValue("") on errorMsg: a value equal to the default is not written,
            // so a reply without field 2 must still read as an empty string rather than null.
            this._errorMsg = string.Empty;
            this._versionNo = string.Empty;
        }

        /// <summary>
        /// Field 1 is the one member marked IsRequired, so it is written even when its value would
        /// otherwise count as a default.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="cmdid", DataFormat=DataFormat.Default)]
        public string cmdid
        {
            get
            {
                return this._cmdid;
            }
            set
            {
                this._cmdid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="errorMsg", DataFormat=DataFormat.Default), DefaultValue("")]
        public string errorMsg
        {
            get
            {
                return this._errorMsg;
            }
            set
            {
                this._errorMsg = value;
            }
        }

        /// <summary>
        /// TwosComplement is plain varint encoding: a code such as 3 takes one byte, but a negative
        /// one such as -1 takes ten.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="resultcode", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int resultcode
        {
            get
            {
                return this._resultcode;
            }
            set
            {
                this._resultcode = value;
            }
        }

        /// <summary>
        /// A 0 here, like false in isSignFlag, equals the default and is left off the wire, so the
        /// receiver cannot tell it from an absent field.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="signday", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int signday
        {
            get
            {
                return this._signday;
            }
            set
            {
                this._signday = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="periodday", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int periodday
        {
            get
            {
                return this._periodday;
            }
            set
            {
                this._periodday = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="isSignFlag", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool isSignFlag
        {
            get
            {
                return this._isSignFlag;
            }
            set
            {
                this._isSignFlag = value;
            }
        }

        [ProtoMember(7, Name="itemList", DataFormat=DataFormat.Default)]
        public List<GameItem> itemList
        {
            get
            {
                return this._itemList;
            }
        }

        /// <summary>
        /// An absent field 8 leaves this null, and a null value is not written; fields 9 to 13 and
        /// 15 behave the same, so readers must check for null.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="exchangeInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameExchangeInfo exchangeInfo
        {
            get
            {
                return this._exchangeInfo;
            }
            set
            {
                this._exchangeInfo = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="lotteryInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameLotteryInfo lotteryInfo
        {
            get
            {
                return this._lotteryInfo;
            }
            set
            {
                this._lotteryInfo = value;
            }
        }

        [ProtoMember(10, IsRequired=false, Name="strengthInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameStrengthInfo strengthInfo
        {
            get
            {
                return this._strengthInfo;
            }
            set
            {
                this._strengthInfo = value;
            }
        }

        [ProtoMember(11, IsRequired=false, Name="signInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameSignInfo signInfo
        {
            get
            {
                return this._signInfo;
            }
            set
            {
                this._signInfo = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="activityCountInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameActivityCountInfo activityCountInfo
        {
            get
            {
                return this._activityCountInfo;
            }
            set
            {
                this._activityCountInfo = value;
            }
        }

        [ProtoMember(13, IsRequired=false, Name="updateCheck", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameUpdate updateCheck
        {
            get
            {
                return this._updateCheck;
            }
            set
            {
                this._updateCheck = value;
            }
        }

        [ProtoMember(14, IsRequired=false, Name="versionNo", DataFormat=DataFormat.Default), DefaultValue("")]
        public string versionNo
        {
            get
            {
                return this._versionNo;
            }
            set
            {
                this._versionNo = value;
            }
        }

        [ProtoMember(15, IsRequired=false, Name="activityInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameActivityInfo activityInfo
        {
            get
            {
                return this._activityInfo;
            }
            set
            {
                this._activityInfo = value;
            }
        }

        /// <summary>
        /// Called by protobuf-net: it may return null when no undeclared fields were read and
        /// createIfMissing is false, and otherwise creates the store through the ref to
        /// extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
