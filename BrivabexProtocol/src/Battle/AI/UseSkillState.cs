/*
 * Uses the skill given at construction once: the command is dispatched on entry, and every update
 * returns null without checking the skill's outcome.
 */
using Brivabex.Protocol.Battle;

namespace Brivabex.Protocol.Battle.AI
{
    /// <summary>
    /// 使用角色技能的状态。
    /// </summary>
    class UseSkillState : StateMachine.State
    {
        #region fields

        private Skill m_skill;

        #endregion

        public UseSkillState(Skill skill)
        {
            m_skill = skill;
        }

        protected internal override void OnEnter()
        {
            base.OnEnter();

            Owner.Simulator.DispatchCommand(m_skill, new UseSkillCommand());
        }

        protected internal override StateMachine.State OnUpdate()
        {
            return null;
        }            
    }
}
