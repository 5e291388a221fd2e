/*
 * Carries three required integers, a required command string, an optional long and an optional
 * integer as one protobuf-net message. Tags 1 to 4 are written even at zero, while tags 5 and 6
 * are written only when non-zero. Unknown tags read from the stream are kept in the extension
 * object.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="GameLotteryInfo")]
    [Serializable]
    public class GameLotteryInfo : IExtensible
    {
        private int _type;
        private int _lotteryTime;
        private int _lotteryResult;
        /// <summary>
        /// Has no initializer, so it stays null on a new instance until it is assigned or read from
        /// a message, unlike the empty-string defaults in GameLoginInfo.
        /// </summary>
        private string _cmdCode;
        private long _leftTime;
        private int _money;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
        public int type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="lotteryTime", DataFormat=DataFormat.TwosComplement)]
        public int lotteryTime
        {
            get
            {
                return this._lotteryTime;
            }
            set
            {
                this._lotteryTime = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="lotteryResult", DataFormat=DataFormat.TwosComplement)]
        public int lotteryResult
        {
            get
            {
                return this._lotteryResult;
            }
            set
            {
                this._lotteryResult = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="cmdCode", DataFormat=DataFormat.Default)]
        public string cmdCode
        {
            get
            {
                return this._cmdCode;
            }
            set
            {
                this._cmdCode = value;
            }
        }

        /// <summary>
        /// The default is given as a long literal to match the property type; protobuf-net compares
        /// against it and leaves leftTime out when it is 0.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="leftTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        /// <summary>
        /// The order of the attributes on this line has no effect: money is tag 6, optional, and
        /// omitted when it is zero.
        /// </summary>
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="money", DataFormat=DataFormat.TwosComplement)]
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
