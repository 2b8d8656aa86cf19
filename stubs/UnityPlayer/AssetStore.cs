// Stand-in for the Unity player (not in the repository): the files the client's asset bundles
// held, made at start from the data the repository ships, in a folder that AssetRegistry serves
// as TextAssets by path:
//   DataConfig/Data/<Name>.proto.bytes  the game tables (BrivabexProtocol/Data XML, as ProtoSharp bytes)
//   DataConfig/Data/ForbiddenKeywords.proto.bytes  KeywordFilter.Serialize of ForbiddenKeywords.txt
//   Localization/chs/StringTable.bytes  Brivabex/Data/StringTable.chs.txt in StringTable's form
//   Maps/Scenes/<name>.bytes            the shipped maps, as they are
// and the ClientConfig asset (Brivabex/Data/ClientConfig.json), registered as an object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brivabex.App;
using Brivabex.Protocol;
using Brivabex.Protocol.Messages;
using ProtoSharp;
using UnityEngine;

namespace UnityPlayer
{
    static class AssetStore
    {
        /// <summary>The characters' models (Characters/&lt;path&gt;.prefab) with the names of the cloth
        /// pieces their skins colour, from the table.</summary>
        public static Dictionary<string, string[]> CharacterModels { get; private set; }

        /// <summary>
        /// Writes the files into <paramref name="folder"/> from the data under
        /// <paramref name="dataDirectory"/> (Protocol/ and Client/), and registers the config.
        /// </summary>
        public static void Fill(string folder, string dataDirectory)
        {
            var protocolData = Path.Combine(dataDirectory, "Protocol");
            var clientData = Path.Combine(dataDirectory, "Client");

            // The client's loading thread skips this once it has run (ProtocolMessages.Initialized).
            if (!ProtocolMessages.Initialized)
                ProtocolMessages.InitializeSerializers();

            var tables = Path.Combine(folder, "DataConfig", "Data");
            Directory.CreateDirectory(tables);
            DataConfig.ILoader xml = new DataConfigXmlLoader(protocolData);
            WriteTable<Brivabex.Protocol.Battle.BattleConfig>(xml, tables, "Battle");
            var characters = WriteTable<Brivabex.Protocol.Characters.CharacterTemplateList>(xml, tables, "Characters");
            CharacterModels = characters.Characters.GroupBy(c => c.AssetPath).ToDictionary(g => g.Key, g => g.SelectMany(c => c.Skins.Skins).SelectMany(s => s.CustomParameterNames).Distinct().ToArray());
            WriteTable<Brivabex.Protocol.Skills.PlayerSkillTemplateList>(xml, tables, "PlayerSkills");
            WriteTable<Brivabex.Protocol.Skills.CharacterSkillTemplateList>(xml, tables, "CharacterSkills");
            WriteTable<Brivabex.Protocol.Battle.ItemTemplateList>(xml, tables, "Items");
            WriteTable<Brivabex.Protocol.Battle.BuffTemplateList>(xml, tables, "Buffs");
            WriteTable<Brivabex.Protocol.Users.UserConfig>(xml, tables, "User");
            DataConfig.IKeywordsLoader keywords = new KeywordsTxtLoader(protocolData);
            File.WriteAllBytes(Path.Combine(tables, "ForbiddenKeywords.proto.bytes"), keywords.Load("ForbiddenKeywords").Serialize());

            var language = Path.Combine(folder, "Localization", "chs");
            Directory.CreateDirectory(language);
            File.WriteAllBytes(Path.Combine(language, "StringTable.bytes"), StringTableBytes(File.ReadAllLines(Path.Combine(clientData, "StringTable.chs.txt"), Encoding.UTF8)));

            var maps = Path.Combine(folder, "Maps", "Scenes");
            Directory.CreateDirectory(maps);
            foreach (var map in Directory.GetFiles(Path.Combine(protocolData, "Maps", "Scenes"), "*.bytes"))
                File.Copy(map, Path.Combine(maps, Path.GetFileName(map)), true);

            var config = (ClientConfig)JsonUtility.FromJson(File.ReadAllText(Path.Combine(clientData, "ClientConfig.json")), typeof(ClientConfig));
            config.name = "ClientConfig";
            AssetRegistry.Register("DataConfig/ClientConfig.asset", config);

            AssetRegistry.folder = folder;
        }

        /// <summary>The map of that name in the store (a battle scene of that name exists), or null.</summary>
        public static Brivabex.Protocol.Battle.SceneTemplate Map(string sceneName)
        {
            var file = AssetRegistry.folder == null ? null : Path.Combine(AssetRegistry.folder, "Maps", "Scenes", sceneName + ".bytes");
            return file != null && File.Exists(file) ? ProtoSerializer<Brivabex.Protocol.Battle.SceneTemplate>.Deserialize(File.ReadAllBytes(file)) : null;
        }

        static T WriteTable<T>(DataConfig.ILoader loader, string directory, string name) where T : DataConfig.IConfg, new()
        {
            var table = loader.Load<T>(name);
            table.Validate();
            File.WriteAllBytes(Path.Combine(directory, name + ".proto.bytes"), ProtoSerializer<T>.Serialize(table));
            return table;
        }

        /// <summary>"key TAB text" lines ('#' starts a comment line; \n is a line break) as pairs of
        /// a 4-byte little-endian byte count and UTF-16 text.</summary>
        static byte[] StringTableBytes(IEnumerable<string> lines)
        {
            var stream = new MemoryStream();
            foreach (var line in lines)
            {
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                int tab = line.IndexOf('\t');
                if (tab < 0)
                    throw new FormatException(string.Format("No tab in string table line '{0}'", line));
                WriteString(stream, line.Substring(0, tab));
                WriteString(stream, line.Substring(tab + 1).Replace("\\n", "\n"));
            }
            return stream.ToArray();
        }

        static void WriteString(Stream stream, string text)
        {
            var bytes = Encoding.Unicode.GetBytes(text);
            stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
