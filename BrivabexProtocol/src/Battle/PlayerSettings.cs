/*
 * Describes one player: user identity, the characters they may pick with their skills and skin, a
 * default character and an AI flag. It serves both as a protocol message and as XML config. The
 * factory methods fill AvailableCharacters from the data config with every character of one side,
 * cat or non-cat. Each character is offered all skills of that side and a randomly chosen skin.
 * The role filter accepts a null side as any role, but both factories pass a definite side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.AI;
using Brivabex.Protocol.Battle.Physics;
using Brivabex.Protocol.Characters;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{

[ProtoMessage]
public class PlayerSettings : SimulatorObject.ISettings, DataConfig.IConfg
{
  [ProtoField(1), XmlAttribute]
  public ulong UserId;

  [ProtoField(2), XmlAttribute]
  public string UserDisplayName;

  [ProtoField(3)]
  public Character[] AvailableCharacters;

  [ProtoField(4), XmlAttribute]
  public string DefaultCharacterTemplateId;

  [ProtoField(5), XmlAttribute]
  public bool IsAI;

	public void Validate()
	{
		UserDisplayName.ValidateNotEmpty("玩家名");
		AvailableCharacters.ValidateNotEmpty("可用角色");
		DefaultCharacterTemplateId.ValidateNotEmpty("默认角色模板 ID");
	}

  /// <summary>
  /// Returns the role of the first available character, the same rule Player uses for IsCat. Throws
  /// on an empty list.
  /// </summary>
  public Characters.CharacterRole GetAvailableCharacterRole()
  {
    var characterTemplateId = AvailableCharacters[0].TemplateId;
    var characterTemplate = DataConfig.Characters.FindElement(characterTemplateId);
    return characterTemplate.Role;
  }

  /// <summary>
  /// The side follows the default template's role, and every character gets the given skill as its
  /// default. Passing a seeded Random makes the skin choices repeatable.
  /// </summary>
  public static PlayerSettings CreateWithAllCharacters(ulong userId, string userDisplayName, string defaultCharacterTemplateId, string defaultPlayerSkillTemplateId, bool isAI = false,
      System.Random random = null)
  {
    if (random == null)
      random = new System.Random();

    var characterTemplate = DataConfig.Characters.FindElement(defaultCharacterTemplateId);
    var isCat = characterTemplate.Role == Characters.CharacterRole.Cat;

    var playerSkills = GetAllPlayerSkills(isCat);
    var characters = CreateAllCharacters(isCat, playerSkills, defaultPlayerSkillTemplateId, random);
    return new PlayerSettings
    {
      UserId = userId,
      UserDisplayName = userDisplayName,
      AvailableCharacters = characters,
      DefaultCharacterTemplateId = defaultCharacterTemplateId,
      IsAI = isAI
    };
  }

  /// <summary>
  /// The default skill is the side's first skill, and the default character is drawn at random.
  /// With no skills or no characters, the indexing below throws.
  /// </summary>
  public static PlayerSettings CreateWithAllCharacters(ulong userId, string userDisplayName, bool isCat, bool isAI = false, System.Random random = null)
  {
    if (random == null)
      random = new System.Random();

    var playerSkills = GetAllPlayerSkills(isCat);
    var characters = CreateAllCharacters(isCat, playerSkills, playerSkills[0], random);
    return new PlayerSettings
    {
      UserId = userId,
      UserDisplayName = userDisplayName,
      AvailableCharacters = characters,
      DefaultCharacterTemplateId = characters[random.Next(0, characters.Length)].TemplateId,
      IsAI = isAI
    };
  }

  private static string[] GetAllPlayerSkills(bool? isCat)
  {
    return DataConfig.PlayerSkills.GetElements()
        .Where(s => MatchCharacterRole(isCat, s.Role))
        .Select(s => s.Id)
        .ToArray();
  }

  private static Character[] CreateAllCharacters(bool? isCat, string[] playerSkills, string defaultPlayerSkillTemplateId, System.Random random)
  {
    return DataConfig.Characters.GetElements()
        .Where(c => MatchCharacterRole(isCat, c.Role))
        .Select(c => CreateCharacter(c, playerSkills, defaultPlayerSkillTemplateId, random))
        .ToArray();
  }

  /// <summary>
  /// Null matches every role, true matches only Cat, and false matches every role except Cat. For
  /// example, isCat false with role Cat gives false.
  /// </summary>
  private static bool MatchCharacterRole(bool? isCat, Characters.CharacterRole role)
  {
    return !isCat.HasValue ||
        (isCat.Value && role == Characters.CharacterRole.Cat) ||
        (!isCat.Value && role != Characters.CharacterRole.Cat);
  }

  private static Character CreateCharacter(CharacterTemplate characterTemplate, string[] playerSkills, string defaultPlayerSkillTemplateId, System.Random random)
  {
    // Next(0, n) yields 0 to n - 1, so any of the template's skins can be picked. An empty skin
    // list throws.
    var randomSkin = characterTemplate.Skins.Skins[random.Next(0, characterTemplate.Skins.Skins.Length)];
    // Every character created here shares the same playerSkills array instance, so changing it for
    // one character changes it for all.
    return new Character
    {
      TemplateId = characterTemplate.Id,
      PlayerSkillTemplateIds = playerSkills,
      DefaultPlayerSkillTemplateId = defaultPlayerSkillTemplateId,
      CurrentSkin = new CharacterProps.Skin
      {
        TemplateId = randomSkin.Id,
        CustomParameters = randomSkin.CreateCustomParameters(random,
            DataConfig.Characters.SkinColorMinSaturation, DataConfig.Characters.SkinColorMinBrightness)
      },
    };
  }

  /// <summary>
  /// Per-player entry for one character template: the skills allowed, the default skill and the
  /// current skin.
  /// </summary>
  [ProtoMessage]
  public class Character : DataConfig.IConfg, DataAdapters.ICharacter
  {
    [ProtoField(1), XmlAttribute]
    public string TemplateId { get; set; }

    [ProtoField(2, Rule = ProtoFieldRule.Optional), XmlAttribute]
    public string[] PlayerSkillTemplateIds;

    [ProtoField(3), XmlAttribute]
    public string DefaultPlayerSkillTemplateId { get; set; }

    [ProtoField(4)]
    public CharacterProps.Skin CurrentSkin { get; set; }

    public void Validate()
    {
      TemplateId.ValidateNotEmpty("角色模板 ID");
      DefaultPlayerSkillTemplateId.ValidateNotEmpty("默认技能模板 ID");
    }

    IEnumerable<string> DataAdapters.ICharacter.PlayerSkillTemplateIds => PlayerSkillTemplateIds;

    /// <summary>
    /// Looks the template up in the data config on every access.
    /// </summary>
    Characters.CharacterTemplate DataAdapters.ICharacter.Template => DataConfig.Characters.FindElement(TemplateId);
  }
}
}
