/*
 * Tracks the one character a player controls and creates it on the server. A spawn can be started
 * by a validated ChooseCharacterCommand, by game start on the server, or by the player connecting,
 * which applies only to a remote, non-test-AI player in a standalone simulation. Each path goes
 * through CanChooseCharacter and then SpawnCharacter. SpawnCharacter creates the entity through
 * the scene, then applies a CharacterSpawnedEvent whose handler stores the entity id in the
 * snapshot. CurrentCharacter turns that stored id back into the scene entity, and an id of 0 means
 * no character.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using ProtoSharp;

using Brivabex.Physics;
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.DataAdapters;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
  public sealed class CharacterManager : PlayerComponent
  {
    /// <summary>
    /// Cache behind CurrentCharacter. Of the two delegates below, the first says whether a held
    /// value still agrees with the snapshot id, and the second fetches the entity again by that id.
    /// </summary>
    private CachedProperty<Character> m_character;

    protected override void OnInitialize()
    {
      base.OnInitialize();

      m_character = new CachedProperty<Character>(v =>
      {
        // A held value agrees with a positive stored id when its own id equals it, and with a
        // stored id of 0 only when it is null.
        if (TheState.CharacterEntityId > 0)
          return v != null && v.Id.Value == TheState.CharacterEntityId;
        else
          return v == null;
      },
      () =>
      {
        if (TheState.CharacterEntityId > 0)
          return Scene.FindEntity<Character>(TheState.CharacterEntityId);
        else
          return null;
      });

      // The new snapshot starts with CharacterEntityId 0, which is the value CanChooseCharacter
      // needs to allow a spawn.
      State = new CharacterManagerSnapshot();
    }

    protected override void OnStart()
    {
      base.OnStart();

      // This uses the same condition as OnDestroy, so the handler is removed by the same rule.
      // ConnectionManager's standalone auto-connect also fires in this case, so the default
      // character spawns when that event reaches this handler.
      if (Simulator is StandaloneSimulator && !IsLocalPlayer && !Scene.TheSettings.TestAI)
        ConnectionManager.OnConnected += OnConnected;

      if (IsServer)
        GameManager.ProcessController.OnGamedStarted += ProcessController_OnGamedStarted;
    }

    protected override void OnDestroy()
    {
      // Removing a handler that a one-shot handler has already removed does nothing for a C#
      // event.
      if (Simulator is StandaloneSimulator && !IsLocalPlayer && !Scene.TheSettings.TestAI)
        ConnectionManager.OnConnected -= OnConnected;

      if (IsServer)
        GameManager.ProcessController.OnGamedStarted -= ProcessController_OnGamedStarted;

      base.OnDestroy();
    }

    private void OnConnected(ConnectionManager sender)
    {
      // One-shot: the handler unsubscribes before spawning, so a later connection event does not
      // call it again.
      ConnectionManager.OnConnected -= OnConnected;

      SpawnDefaultCharacter();
    }

    private void ProcessController_OnGamedStarted()
    {
      GameManager.ProcessController.OnGamedStarted -= ProcessController_OnGamedStarted;

      SpawnDefaultCharacter();
    }

    protected override void OnCommandReceived(Command.IArgs args)
    {
      base.OnCommandReceived(args);

      if (IsServer)
      {
        switch (args)
        {
          // Only the server acts on this command, and only after validation. An invalid choice is
          // dropped without any reply.
          case ChooseCharacterCommand command:
            if (CanChooseCharacter(command.CharacterTemplateId, command.PlayerSkillTemplateId))
              SpawnCharacter(command.CharacterTemplateId, command.PlayerSkillTemplateId);
            break;
        }
      }
    }

    private void SpawnDefaultCharacter()
    {
      var settings = (PlayerSettings)Player.Settings;
      // First throws if the default template is not among the available characters. The skill
      // passed on is that character's own default skill.
      var character = settings.AvailableCharacters.First(c => c.TemplateId == settings.DefaultCharacterTemplateId);
      // The guard also stops a second spawn when both game start and connection reach this point,
      // once the first CharacterSpawnedEvent has set a nonzero id.
      if (CanChooseCharacter(settings.DefaultCharacterTemplateId, character.DefaultPlayerSkillTemplateId))
        SpawnCharacter(settings.DefaultCharacterTemplateId, character.DefaultPlayerSkillTemplateId);
    }

    private void SpawnCharacter(string characterTemplateId, string playerSkillTemplateId)
    {
      var characterTemplate = DataConfig.Characters.FindElement(characterTemplateId);
      if (characterTemplate == null)
        throw new InvalidOperationException($"Character '{characterTemplateId}' not exist");
      
      CharacterSpawner spawner;
      // The role picks the spawner: Cat uses a cat spawner, and every other role uses a mouse
      // spawner.
      if (characterTemplate.Role == Protocol.Characters.CharacterRole.Cat)
        spawner = CatSpawner.SelectDefaultSpawner(Player);
      else
        spawner = MouseSpawner.SelectDefaultSpawner(Player);
      spawner.SelectRandomPosition(characterTemplate, out var position, out var rotationAngle);

      // The skin comes from the player's own entry for this template. First throws if the template
      // is not in the player's list, which CanChooseCharacter checks on every caller path.
      var entityCreated = Scene.CreateEntityCreatedEvent(new CharacterSettings
      {
        PlayerEntityId = Player.Id.Value,
        TemplateId = characterTemplate.Id,
        PlayerSkillTemplateId = playerSkillTemplateId,
        CurrentSkin = Player.AvailableCharacters.First(c => c.TemplateId == characterTemplate.Id).CurrentSkin,
        Position = position,
        RotationAngle = rotationAngle,
        SpawnerEntityId = spawner.Entity.Id.Value,
      });
      // The entity is applied first, so the id recorded next already names a created entity.
      Scene.ApplyEvent(entityCreated);

      ApplyEvent(new CharacterSpawnedEvent { CharacterEntityId = entityCreated.EntityId });
    }

    protected override void OnEventApplied(Event.IArgs args)
    {
      base.OnEventApplied(args);

      switch (args)
      {
        case CharacterSpawnedEvent evt:
          TheState.CharacterEntityId = evt.CharacterEntityId;
          break;
        default:
          // Any other event type throws, so a new event for this component needs its own case
          // here.
          throw new NotSupportedException(args.ToString());
      }
    }

    /// <summary>
    /// Returns false when the game is over, when a character already exists, when the template is
    /// not in the player's list, or when the skill is not listed for that character. Example: with
    /// "a" available and skills ["s1","s2"], ("a","s1") passes and ("a","s3") fails the skill
    /// check. A null skill id never passes, because a match and a miss both give null.
    /// </summary>
    public bool CanChooseCharacter(string characterTemplateId, string playerSkillTemplateId)
    {
      if (GameManager.ProcessController.IsGameOver)
        return false;
      
      if (TheState.CharacterEntityId != 0)
        return false;

      var characterConfig = Player.AvailableCharacters.FirstOrDefault(c => c.TemplateId == characterTemplateId);
      if (characterConfig == null)
        return false;

      var playerSkill = characterConfig.PlayerSkillTemplateIds.FirstOrDefault(s => s == playerSkillTemplateId);
      if (playerSkill == null)
        return false;

      return true;
    }

    /// <summary>
    /// Typed view of the state set in OnInitialize. The cast throws if State holds another type.
    /// </summary>
    private CharacterManagerSnapshot TheState => (CharacterManagerSnapshot)State;

    public Character CurrentCharacter => m_character.GetValue();
  }
}
