/*
 * Takes the AI player through character selection. On entry it picks the default character if none
 * is set yet. Each update waits until selection is over and a character exists, then hands off to
 * a runner with a cat or mouse agent.
 */
using Brivabex.Protocol.Battle;
using Brivabex.Protocol.Battle.AI;
using System.Linq;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 选择角色的状态。
    /// </summary>
    class ChooseCharacterState : StateMachine.State
    {
        protected internal override void OnEnter()
        {
            base.OnEnter();

            if (Owner.Player.CharacterManager.CurrentCharacter == null)
            {
                // First throws InvalidOperationException when no available character has the
                // default template id; the match supplies the default player skill sent with the
                // command.
                var character = Owner.Player.AvailableCharacters.First(c => c.TemplateId == Owner.Player.DefaultCharacterTemplateId);
                Owner.Simulator.DispatchCommand(Owner.Player.CharacterManager,
                    new ChooseCharacterCommand
                    {
                        CharacterTemplateId = Owner.Player.DefaultCharacterTemplateId,
                        PlayerSkillTemplateId = character.DefaultPlayerSkillTemplateId
                    });
            }
        }

        protected internal override StateMachine.State OnUpdate()
        {
            // Tested before the selection check, so a game that ends during selection yields null
            // rather than this state.
            if (Owner.GameManager.ProcessController.IsGameOver)
            {
                // 对局已经结束，AI 不需要创建状态来继续执行。
                return null;
            }
            else if (Owner.GameManager.ProcessController.IsChoosingCharacters || Owner.Player.CharacterManager.CurrentCharacter == null)
            {
                return this;
            }
            else
            {
                // 角色选定之后，可以创建对应的 AI。
                if (Owner.Player.IsCat)
                {
                    return new Agent.Runner(new SimpleEnv(Owner.Player), new SimpleCatAgent(Owner.Player.CharacterManager.CurrentCharacter.Cat));
                }
                else
                {
                    return new Agent.Runner(new SimpleEnv(Owner.Player), new SimpleMouseAgent(Owner.Player.CharacterManager.CurrentCharacter.Mouse));
                }
            }
        }
    }
}
