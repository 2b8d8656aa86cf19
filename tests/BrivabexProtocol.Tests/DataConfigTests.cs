/*
 * Checks that the global DataConfig loads from the shipped XML and from ProtoSharp bytes written
 * from those same objects, and that a table failing validation stops Initialize. Both tests
 * replace the global tables, so each one reloads the shipped XML in its finally block. That way
 * later tests in the GameData collection, which run one at a time, see the shipped data again.
 */
using System;
using System.IO;
using System.Linq;
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.Utils;
using ProtoSharp;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    [Collection(GameDataCollection.Name)]
    public class DataConfigTests
    {
        /// <summary>
        /// Each call gets its own empty directory named by a fresh GUID under the temp path. The
        /// caller deletes it.
        /// </summary>
        static string NewDirectory()
        {
            var dir = Path.Combine(Path.GetTempPath(), "brivabex-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Returns the written bytes so the test can compare them with the same table serialized
        /// again after the reload.
        /// </summary>
        static byte[] Write<T>(string dir, string name, T table)
        {
            var bytes = ProtoSerializer<T>.Serialize(table);
            File.WriteAllBytes(Path.Combine(dir, name + ".bytes"), bytes);
            return bytes;
        }

        [Fact]
        public void TablesLoadFromXmlAndFromTheirProtoSharpBytes()
        {
            GameData.Load();
            Assert.True(DataConfig.IsInitialized);
            Assert.Equal(CharacterRole.Cat, DataConfig.Characters.FindElement("BoMao").Role);
            Assert.Equal(1u, DataConfig.Battle.Lobby.Rooms.FindElement(BattleRoomSize.Small).MouseCount);
            Assert.True(DataConfig.ForbiddenKeywords.Match("you IDIOT"));

            // The binary form the client ships is written from the objects the XML gave.
            var dir = NewDirectory();
            try
            {
                var written = new[]
                {
                    Write(dir, "Battle", DataConfig.Battle),
                    Write(dir, "Characters", DataConfig.Characters),
                    Write(dir, "PlayerSkills", DataConfig.PlayerSkills),
                    Write(dir, "CharacterSkills", DataConfig.CharacterSkills),
                    Write(dir, "Items", DataConfig.Items),
                    Write(dir, "Buffs", DataConfig.Buffs),
                    Write(dir, "User", DataConfig.User),
                    Write(dir, "RandomAINames", DataConfig.RandomAINames),
                };
                // The keyword table has its own Serialize and is left out of the byte comparison.
                // After the reload it is checked only by a Match call.
                File.WriteAllBytes(Path.Combine(dir, "ForbiddenKeywords.bytes"), DataConfig.ForbiddenKeywords.Serialize());

                // Replaces every table with the one read from these .bytes files, so everything
                // asserted below comes from the binary form.
                DataConfig.Initialize(new DataConfigProtoSharpLoader(dir), new KeywordsProtoSharpLoader(dir));

                var reread = new[]
                {
                    ProtoSerializer<Battle.BattleConfig>.Serialize(DataConfig.Battle),
                    ProtoSerializer<CharacterTemplateList>.Serialize(DataConfig.Characters),
                    ProtoSerializer<Skills.PlayerSkillTemplateList>.Serialize(DataConfig.PlayerSkills),
                    ProtoSerializer<Skills.CharacterSkillTemplateList>.Serialize(DataConfig.CharacterSkills),
                    ProtoSerializer<Battle.ItemTemplateList>.Serialize(DataConfig.Items),
                    ProtoSerializer<Battle.BuffTemplateList>.Serialize(DataConfig.Buffs),
                    ProtoSerializer<Users.UserConfig>.Serialize(DataConfig.User),
                    ProtoSerializer<Users.RandomAINames>.Serialize(DataConfig.RandomAINames),
                };
                // The arrays hold the tables in the same order, so equal bytes per table show that
                // the file round trip lost nothing the serializer writes.
                Assert.Equal(written, reread);
                // Validate ran on the loaded lists: their lookups answer.
                Assert.Equal(CharacterRole.Mouse, DataConfig.Characters.FindElement("HuiShu").Role);
                Assert.NotNull(DataConfig.PlayerSkills.FindElement("Dash"));
                Assert.NotNull(DataConfig.CharacterSkills.FindElement("CatTrap"));
                Assert.True(DataConfig.ForbiddenKeywords.Match("you IDIOT"));
            }
            finally
            {
                // The directory goes first. The XML reload then restores the global tables that
                // Initialize swapped for the binary ones.
                Directory.Delete(dir, true);
                GameData.Load();
            }
        }

        [Fact]
        public void TableThatFailsValidateStopsInitializeAndNamesTheValue()
        {
            var dir = NewDirectory();
            try
            {
                // Copies every shipped data file, so User.xml is the only table that differs.
                foreach (var file in Directory.GetFiles(GameData.Directory))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
                var user = Path.Combine(dir, "User.xml");
                // Replace needs the attribute text exactly as written here. If the shipped file
                // spells it otherwise nothing changes and no exception is thrown. A zero maximum
                // name length is what validation must reject.
                File.WriteAllText(user, File.ReadAllText(user).Replace("MaxPlayerNameLength=\"12\"", "MaxPlayerNameLength=\"0\""));

                // ThrowsAny also accepts types derived from ValidationException. The message must
                // carry the label of the offending value as the data gives it.
                var e = Assert.ThrowsAny<ValidationException>(() => DataConfig.Initialize(new DataConfigXmlLoader(dir), new KeywordsTxtLoader(dir)));
                Assert.Contains("玩家名称最大长度", e.Message);

            }
            finally
            {
                Directory.Delete(dir, true);
                GameData.Load();
            }
        }
    }
}
