/*
 * Sends a connect command once on entry. It then waits while the game awaits connections, moves on
 * to character selection afterwards, or returns null if the game has ended.
 */
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 玩家连接的状态。
    /// </summary>
    class PlayerConnectState : StateMachine.State
    {
        #region StateMachine.State

        protected internal override void OnEnter()
        {
            base.OnEnter();

            Owner.Simulator.DispatchCommand(Owner.Player.ConnectionManager, new PlayerConnectCommand());
        }

        protected internal override StateMachine.State OnUpdate()
        {
            // Tested before game over, so the waiting case takes priority.
            if (Owner.Player.GameManager.ProcessController.IsWaitingForConnections)
            {
                return base.OnUpdate();
            }
            else if (Owner.Player.GameManager.ProcessController.IsGameOver)
            {
                // 对局已经结束，AI 不需要创建状态来继续执行。
                return null;
            }
            else
            {
                return new ChooseCharacterState();
            }
        }

        #endregion
    }
}
