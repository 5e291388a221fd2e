/*
 * Carries a remaining day count, a boolean flag and a repeated GameItem list as one protobuf-net
 * message. The two scalars are required, and the list is read into the instance's own readonly
 * list.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GameMonthCardInfo")]
    [Serializable]
    public class GameMonthCardInfo : IExtensible
    {
        private int _leftDay;
        private bool _fetchFlag;
        /// <summary>
        /// Get-only, so the contents can change but the list itself cannot be replaced.
        /// </summary>
        private readonly List<GameItem> _itemList = new List<GameItem>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="leftDay", DataFormat=DataFormat.TwosComplement)]
        public int leftDay
        {
            get
            {
                return this._leftDay;
            }
            set
            {
                this._leftDay = value;
            }
        }

        /// <summary>
        /// A bool in Default format is written as a varint of 0 or 1; because it is required, it
        /// appears even when false.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="fetchFlag", DataFormat=DataFormat.Default)]
        public bool fetchFlag
        {
            get
            {
                return this._fetchFlag;
            }
            set
            {
                this._fetchFlag = value;
            }
        }

        [ProtoMember(3, Name="itemList", DataFormat=DataFormat.Default)]
        public List<GameItem> itemList
        {
            get
            {
                return this._itemList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
