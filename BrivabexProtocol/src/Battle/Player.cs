/*
 * Battle entity for one user. It reads its PlayerSettings, decides whether the player is on the
 * cat side from the first available character, and attaches four components. Most properties
 * forward to the settings. PlayerComponent reaches sibling components through the properties set
 * here.
 */
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.Physics;

namespace Brivabex.Protocol.Battle
{
public sealed class Player : BattleEntity
{
	private PlayerSettings m_settings;
  private bool m_isCat;

	protected override void OnInitialize()
	{
		base.OnInitialize();

    m_settings = (PlayerSettings)Settings;

    // Index 0 throws on an empty list. The first character's role stands for the whole player.
    var character = m_settings.AvailableCharacters[0];
    var characterTemplate = DataConfig.Characters.FindElement(character.TemplateId);
    m_isCat = characterTemplate.Role == Protocol.Characters.CharacterRole.Cat;

    CharacterManager = AddComponent<CharacterManager>();
    ScoreManager = AddComponent<ScoreManager>();
    ConnectionManager = AddComponent<ConnectionManager>();
    AI = AddComponent<Brivabex.Protocol.Battle.AI.StatedAI>();
	}

  public ulong UserId => m_settings.UserId;
  public string UserDisplayName => m_settings.UserDisplayName;
  /// <summary>
  /// False outside a client. On a client, it is true only when the user id matches the simulator's
  /// local user.
  /// </summary>
  public bool IsLocalPlayer => IsClient && UserId == Simulator.LocalUserId;
  public bool IsCat => m_isCat;
  public System.Collections.Generic.IList<PlayerSettings.Character> AvailableCharacters => m_settings.AvailableCharacters;
  public string DefaultCharacterTemplateId => m_settings.DefaultCharacterTemplateId;
  public bool IsAI => m_settings.IsAI;

  public CharacterManager CharacterManager { get; private set; }
  public ScoreManager ScoreManager { get; private set; }
  public ConnectionManager ConnectionManager { get; private set; }

  public Brivabex.Protocol.Battle.AI.StatedAI AI { get; private set; }
}

}
