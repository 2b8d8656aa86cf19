/*
 * Gives battle components typed access to their battle scene and its game manager.
 */
namespace Brivabex.Protocol.Battle
{
    public class BattleComponent : Component
    {
        public new BattleScene Scene => (BattleScene)base.Scene;

        public GameManager GameManager => Scene.GameManager;
    }
}
