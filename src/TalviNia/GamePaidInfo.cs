/*
 * Carries an integer amount, a required order id string, a required status integer and two
 * optional strings as one protobuf-net message. The constructor sets the two optional strings to
 * empty, matching their declared defaults, so they are left off the wire until given text. orderId
 * has no initializer and starts as null.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="GamePaidInfo")]
    [Serializable]
    public class GamePaidInfo : IExtensible
    {
        private int _money;
        private string _orderId;
        private int _orderStatus;
        private string _orderDesc;
        private string _serverId;
        private IExtension extensionObject;

        public GamePaidInfo()
        {
            this._orderDesc = string.Empty;
            this._serverId = string.Empty;
        }

        /// <summary>
        /// The amount and the status use plain varint encoding, so a negative value takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="money", DataFormat=DataFormat.TwosComplement)]
        public int money
        {
            get
            {
                return this._money;
            }
            set
            {
                this._money = value;
            }
        }

        /// <summary>
        /// Required, yet it is set only by assignment or by reading a message; a new instance holds
        /// null here.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="orderId", DataFormat=DataFormat.Default)]
        public string orderId
        {
            get
            {
                return this._orderId;
            }
            set
            {
                this._orderId = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="orderStatus", DataFormat=DataFormat.TwosComplement)]
        public int orderStatus
        {
            get
            {
                return this._orderStatus;
            }
            set
            {
                this._orderStatus = value;
            }
        }

        /// <summary>
        /// An empty orderDesc equals the default and is not written. A reader that finds tag 4
        /// absent keeps the empty string set by the constructor.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="orderDesc", DataFormat=DataFormat.Default), DefaultValue("")]
        public string orderDesc
        {
            get
            {
                return this._orderDesc;
            }
            set
            {
                this._orderDesc = value;
            }
        }

        [DefaultValue("")]
        [ProtoMember(5, IsRequired=false, Name="serverId", DataFormat=DataFormat.Default)]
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
