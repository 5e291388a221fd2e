/*
 * Describes one entry as a protobuf-net message: two required integers and a repeated list of
 * GameItem values. It is nested inside GameActivityInfo through its activityItems list.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GameActivityItemInfo")]
    [Serializable]
    public class GameActivityItemInfo : IExtensible
    {
        private int _fetchFlag;
        private int _showNum;
        /// <summary>
        /// Starts empty, so a message with no rewards yields an empty list rather than null. The
        /// public setter lets callers swap the whole list, unlike the get-only lists in
        /// GameExchangeInfo and GameMonthCardInfo.
        /// </summary>
        private List<GameItem> _rewardList = new List<GameItem>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="fetchFlag", DataFormat=DataFormat.TwosComplement)]
        public int fetchFlag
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

        [ProtoMember(2, IsRequired=true, Name="showNum", DataFormat=DataFormat.TwosComplement)]
        public int showNum
        {
            get
            {
                return this._showNum;
            }
            set
            {
                this._showNum = value;
            }
        }

        [ProtoMember(3, Name="rewardList", DataFormat=DataFormat.Default)]
        public List<GameItem> rewardList
        {
            get
            {
                return this._rewardList;
            }
            set
            {
                this._rewardList = value;
            }
        }

        /// <summary>
        /// Lets protobuf-net store fields it does not recognise; the holder is created only when
        /// the library asks with createIfMissing set.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
