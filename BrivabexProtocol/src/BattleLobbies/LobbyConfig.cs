/*
 * Defines lobby settings read from XML attributes and protobuf fields: global timings, plus
 * per-room-size templates with player counts, allowed scenes and room limits. Each Validate
 * rejects null, zero or undefined values that the wait estimate and the random scene choice depend
 * on.
 */
using static Brivabex.Protocol.DataConfig;
using ProtoSharp;
using Brivabex.Protocol.Utils;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivabex.Protocol.BattleLobbies
{
    [ProtoMessage]
    public partial class LobbyConfig : IConfg
    {
        [ProtoField(1)]
        public LobbyRoomTemplateList Rooms;

        void IConfg.Validate()
        {
            Rooms.ValidateNotNull("房间");
            GameResultExpirationMinutes.ValidateNotZero("房间结束游戏后保存的时间间隔（分钟）");
            ApplicationExpirationSeconds.ValidateNotZero("报名过期时间（秒）");
            AISubstitutionIntervalSeconds.ValidateNotZero("AI 替补间隔时间（秒）");
            CreateBattleRoomIntervalSeconds.ValidateNotZero("创建房间的间隔时间（秒）");
            CreateBattleRoomTimeoutSeconds.ValidateNotZero("创建房间的超时时间（秒）");
        }
    }

    partial class LobbyConfig
    {
        [XmlAttribute]
        [ProtoField(2)]
        public uint GameResultExpirationMinutes = 60;

        [XmlAttribute]
        [ProtoField(3)]
        public uint ApplicationExpirationSeconds = 30;

        [XmlAttribute]
        [ProtoField(4)]
        public uint AISubstitutionIntervalSeconds = 10;

        [XmlAttribute]
        [ProtoField(5)]
        public uint CreateBattleRoomIntervalSeconds = 5;

        [XmlAttribute]
        [ProtoField(6)]
        public uint CreateBattleRoomTimeoutSeconds = 30;

        public uint CalculateEstimatedWaitTime(BattleRoomSize roomSize)
        {
            var templte = Rooms.FindElement(roomSize);
            // Multiplies every seat but one by the AI substitution interval. With 1 cat, 4 mice
            // and the default 10 seconds, this gives (1 + 4 - 1) * 10 = 40. Both counts are
            // validated non-zero, so the unsigned subtraction cannot wrap.
            return (templte.CatCount + templte.MouseCount - 1) * AISubstitutionIntervalSeconds;
        }
    }

    [ProtoMessage]
    public partial class LobbyRoomTemplate : IConfigElement<BattleRoomSize>, IConfg
    {
        [XmlAttribute]
        [ProtoField(2)]
        public uint CatCount;

        [XmlAttribute]
        [ProtoField(3)]
        public uint MouseCount;

        void IConfg.Validate()
        {
            Id.ValidateIsDefined("房间大小");
            CatCount.ValidateNotZero("猫数量");
            MouseCount.ValidateNotZero("数数量");
            AvailableScenes.ValidateNotEmpty("可用场景");
            MaxRoomCount.ValidateNotZero("最大房间数");
        }
    }

    partial class LobbyRoomTemplate
    {
        [XmlAttribute]
        [ProtoField(1)]
        public BattleRoomSize Id { get; set; }

        /// <summary>
        /// Defaults to a single scene, so a template without this attribute still passes the
        /// non-empty check.
        /// </summary>
        [XmlAttribute]
        [ProtoField(4)]
        public string[] AvailableScenes = new string[] 
        { 
            "CentralGarden", 
        };

        [XmlAttribute]
        [ProtoField(5)]
        public uint MaxRoomCount = 15;

        internal string GetRandomScene(System.Random random)
        {
            // Next excludes its upper bound, so any scene may be chosen. An empty array would make
            // Next return 0 and the indexing throw, which Validate's non-empty check prevents.
            return AvailableScenes[random.Next(0, AvailableScenes.Length)];
        }
    }

    [ProtoMessage]
    public partial class LobbyRoomTemplateList : DataConfigContainer<BattleRoomSize, LobbyRoomTemplate>
    {
        [ProtoField(1)]
        [XmlElement("Room")]
        public LobbyRoomTemplate[] Rooms;

        /// <summary>
        /// The container's element access, such as FindElement in CalculateEstimatedWaitTime, works
        /// over this Room array.
        /// </summary>
        public override IEnumerable<LobbyRoomTemplate> GetElements()
        {
            return Rooms;
        }
    }
}
