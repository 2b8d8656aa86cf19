/*
 * Action that uses a skill through a StateMachine starting in UseSkillState. Two such actions
 * match when they refer to the same skill, so choosing it again keeps the running runner.
 */
namespace Brivabex.Protocol.Battle.AI
{
    internal class UseSkillAction : Action
    {
        private Skill m_skill;
        public UseSkillAction(Skill skill)
        {
            m_skill = skill;
        }
        
        public override bool IsSameAction(Action other)
        {
            return other is UseSkillAction useSkillAction && useSkillAction.m_skill == m_skill;
        }
        
        public override Runner CreateRunner(Agent.Runner state)
        {
            return CreateStatedRunner(state, new StateMachine(state.Owner, new UseSkillState(m_skill)));
        }

        public override string ToString()
        {
            return $"{nameof(UseSkillAction)} -> {m_skill}";
        }
    }
}
