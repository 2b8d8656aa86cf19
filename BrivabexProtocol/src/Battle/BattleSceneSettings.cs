/*
 * Protobuf- and XML-serializable battle scene configuration: a scene name, optional per-player
 * settings and three test switches, with a validation pass and a lookup of one player's settings
 * by user id.
 */
using System;
using System.Xml.Serialization;
using Brivabex.Protocol.Utils;
using ProtoSharp;

namespace Brivabex.Protocol.Battle
{
    [ProtoMessage]
    public class BattleSceneSettings : SimulatorObject.ISettings, DataConfig.IConfg
    {
        [ProtoField(1)]
        [XmlAttribute]
        public string SceneName;

        [ProtoField(2, Rule = ProtoFieldRule.Optional)]
        [XmlElement("Player")]
        public PlayerSettings[] Players;

        [ProtoField(3)]
        [XmlAttribute]
        public bool TestSkills;

        [ProtoField(4)]
        [XmlAttribute]
        public bool TestCharacters;

        [ProtoField(5)]
        [XmlAttribute]
        public bool TestAI;

        /// <summary>
        /// SceneName must be non-empty; Players may be left null, but an array that is present must
        /// not be empty.
        /// </summary>
        public void Validate()
        {
            SceneName.ValidateNotEmpty("场景名称");
            if (Players != null)
                Players.ValidateNotEmpty("玩家信息");
        }

        public PlayerSettings FindPlayerSettings(ulong userId)
        {
            return Array.Find(Players, p => p.UserId == userId);
        }
    }
}
