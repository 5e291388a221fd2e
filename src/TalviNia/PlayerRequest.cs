/*
 * Protobuf request message with a required command ID and optional fields for user, exchange code,
 * version, lottery type, platform, machine type and an activity index. It also carries nested
 * blocks for login, production, consumption, payment, level and point-play results. Each property
 * only reads or writes its backing field, the ProtoMember attributes fix wire numbers 1 to 14, and
 * unknown fields survive through the extension object.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="PlayerRequest")]
    [Serializable]
    public class PlayerRequest : IExtensible
    {
        /// <summary>
        /// Gets no value in the constructor, unlike the optional strings, so it stays null until
        /// cmdid is assigned.
        /// </summary>
        private string _cmdid;
        private string _userId;
        private string _exchangeCode;
        private string _versionNo;
        private int _lotteryReqType;
        private GamePointPlayResult _pointPlayResult;
        private string _platformid;
        private int _machineType;
        private GameLoginInfo _loginInfo;
        private GameProduce _produceInfo;
        private GameConsumeInfo _consumeInfo;
        private GamePaidInfo _paidInfo;
        private GameLevelInfo _levelInfo;
        private int _activityIndex;
        private IExtension extensionObject;

        /// <summary>
        /// Optional strings start empty to match their DefaultValue(""), so protobuf-net omits them
        /// unless they are set to something else.
        /// </summary>
        public PlayerRequest()
        {
            this._userId = string.Empty;
            this._exchangeCode = string.Empty;
            this._versionNo = string.Empty;
            this._platformid = string.Empty;
        }

        /// <summary>
        /// Field 1 is the only required member, so it is written every time.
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

        /// <summary>
        /// An empty user ID equals the default and is left off the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="userId", DataFormat=DataFormat.Default), DefaultValue("")]
        public string userId
        {
            get
            {
                return this._userId;
            }
            set
            {
                this._userId = value;
            }
        }

        /// <summary>
        /// Field 3; an empty code is omitted like the other optional strings.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="exchangeCode", DataFormat=DataFormat.Default), DefaultValue("")]
        public string exchangeCode
        {
            get
            {
                return this._exchangeCode;
            }
            set
            {
                this._exchangeCode = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="versionNo", DataFormat=DataFormat.Default), DefaultValue("")]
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

        /// <summary>
        /// A 0 here matches DefaultValue(0) and is omitted, so the receiver cannot tell 0 from
        /// unset.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="lotteryReqType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int lotteryReqType
        {
            get
            {
                return this._lotteryReqType;
            }
            set
            {
                this._lotteryReqType = value;
            }
        }

        /// <summary>
        /// Nested message whose default is null; it is written only when assigned.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="pointPlayResult", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GamePointPlayResult pointPlayResult
        {
            get
            {
                return this._pointPlayResult;
            }
            set
            {
                this._pointPlayResult = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="platformid", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platformid
        {
            get
            {
                return this._platformid;
            }
            set
            {
                this._platformid = value;
            }
        }

        /// <summary>
        /// Same int encoding as lotteryReqType; a negative value takes ten bytes as a varint.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="machineType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int machineType
        {
            get
            {
                return this._machineType;
            }
            set
            {
                this._machineType = value;
            }
        }

        /// <summary>
        /// Fields 9 to 13 are nested messages, each omitted while null.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="loginInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameLoginInfo loginInfo
        {
            get
            {
                return this._loginInfo;
            }
            set
            {
                this._loginInfo = value;
            }
        }

        [ProtoMember(10, IsRequired=false, Name="produceInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameProduce produceInfo
        {
            get
            {
                return this._produceInfo;
            }
            set
            {
                this._produceInfo = value;
            }
        }

        [ProtoMember(11, IsRequired=false, Name="consumeInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameConsumeInfo consumeInfo
        {
            get
            {
                return this._consumeInfo;
            }
            set
            {
                this._consumeInfo = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="paidInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GamePaidInfo paidInfo
        {
            get
            {
                return this._paidInfo;
            }
            set
            {
                this._paidInfo = value;
            }
        }

        [ProtoMember(13, IsRequired=false, Name="levelInfo", DataFormat=DataFormat.Default), DefaultValue(null)]
        public GameLevelInfo levelInfo
        {
            get
            {
                return this._levelInfo;
            }
            set
            {
                this._levelInfo = value;
            }
        }

        /// <summary>
        /// Field 14 is the highest number in use; a new member needs a number not used before to
        /// stay readable by both sides.
        /// </summary>
        [ProtoMember(14, IsRequired=false, Name="activityIndex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int activityIndex
        {
            get
            {
                return this._activityIndex;
            }
            set
            {
                this._activityIndex = value;
            }
        }

        /// <summary>
        /// Lets protobuf-net keep fields this class does not declare, so they survive a read and
        /// re-write; the object is created only when requested.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
