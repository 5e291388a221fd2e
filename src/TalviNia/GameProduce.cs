/*
 * Carries a required reason id string and a repeated GameItem list as one protobuf-net message.
 */
namespace TalviNia
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GameProduce")]
    [Serializable]
    public class GameProduce : IExtensible
    {
        /// <summary>
        /// Has no initializer, so reasonId is null on a new instance until it is set or read.
        /// </summary>
        private string _reasonId;
        /// <summary>
        /// Readonly with a get-only property, so protobuf-net adds the items it reads to this list;
        /// an empty list writes nothing for tag 2.
        /// </summary>
        private readonly List<GameItem> _produceList = new List<GameItem>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="reasonId", DataFormat=DataFormat.Default)]
        public string reasonId
        {
            get
            {
                return this._reasonId;
            }
            set
            {
                this._reasonId = value;
            }
        }

        [ProtoMember(2, Name="produceList", DataFormat=DataFormat.Default)]
        public List<GameItem> produceList
        {
            get
            {
                return this._produceList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
