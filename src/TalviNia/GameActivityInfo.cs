/*
 * Carries a current number, a remaining time and a repeated list of GameActivityItemInfo entries
 * as one protobuf-net message. The two scalars are required and are written even at zero. The list
 * is written as one nested entry per item and is left out when it is empty.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GameActivityInfo")]
    [Serializable]
    public class GameActivityInfo : IExtensible
    {
        private int _nowNum;
        private long _leftTime;
        /// <summary>
        /// Starts as an empty list so callers can add items without a null check; reading a message
        /// appends to whatever the list already holds.
        /// </summary>
        private List<GameActivityItemInfo> _activityItems = new List<GameActivityItemInfo>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nowNum", DataFormat=DataFormat.TwosComplement)]
        public int nowNum
        {
            get
            {
                return this._nowNum;
            }
            set
            {
                this._nowNum = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="leftTime", DataFormat=DataFormat.TwosComplement)]
        public long leftTime
        {
            get
            {
                return this._leftTime;
            }
            set
            {
                this._leftTime = value;
            }
        }

        [ProtoMember(3, Name="activityItems", DataFormat=DataFormat.Default)]
        public List<GameActivityItemInfo> activityItems
        {
            get
            {
                return this._activityItems;
            }
            set
            {
                this._activityItems = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
