/*
 * Base for components on a Player, forwarding player data and sibling components. The Player cast
 * throws on any other entity type, and the siblings are null until Player.OnInitialize adds them.
 */
using Brivabex.Protocol.Battle.AI;
using Brivabex.Protocol.Utils;

namespace Brivabex.Protocol.Battle
{
public abstract class PlayerComponent : BattleComponent
{
  public new Player Player => (Player)Entity;
  public ulong UserId => Player.UserId;
  public string UserDisplayName => Player.UserDisplayName;

  public bool IsLocalPlayer => Player.IsLocalPlayer;
  public bool IsCat => Player.IsCat;
  public bool IsAI => Player.IsAI;

  public ConnectionManager ConnectionManager => Player.ConnectionManager;
  public CharacterManager CharacterManager => Player.CharacterManager;
  public ScoreManager ScoreManager => Player.ScoreManager;

  public StatedAI AI => Player.AI;
}

}
