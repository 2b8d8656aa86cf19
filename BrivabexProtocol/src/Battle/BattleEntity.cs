/*
 * Gives battle entities typed access to their battle scene and its game manager.
 */
namespace Brivabex.Protocol.Battle
{
    public class BattleEntity : Entity
    {
        public new BattleScene Scene => (BattleScene)base.Scene;

        public GameManager GameManager => Scene.GameManager;
    }
}
