/*
 * When the animator leaves the state this behaviour is attached to, it calls the
 * CharacterAnimationPawn's OnStateExit callback with the configured state name. It reaches that
 * pawn through the AvatarPawn's EntityPawn.
 */
using UnityEngine;
namespace Brivabex.Battle
{
    public class AnimatorStateChange : StateMachineBehaviour
    {
        [SerializeField]
        string m_state;

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var avatarPawn = animator.GetComponent<AvatarPawn>();
            var characterAniPawn = avatarPawn.EntityPawn.GetComponent<CharacterAnimationPawn>();
            // The callback may be unset, in which case only the base handler runs.
            if (null != characterAniPawn.OnStateExit)
                characterAniPawn.OnStateExit(m_state);
            base.OnStateExit(animator, stateInfo, layerIndex);
        }
    }
}
