/*
 * Alternates a selection animation between a base loop and a random extra loop each time the state
 * is entered. With SelectionLoopsCount 3 and index 0, the index becomes a random value from 1 to
 * 3; the next entry resets it to 0. A count of 0 keeps it at 0.
 */
using UnityEngine;

namespace Brivabex.Characters
{
    class SelectionAnimationState : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            var loopsCount = animator.GetInteger("SelectionLoopsCount");
            var loopIndex = animator.GetInteger("SelectionLoopIndex");

            int newLoopIndex;
            if (loopsCount == 0 || loopIndex != 0)
            {
                newLoopIndex = 0;
            }
            else
            {
                do
                {
                    // Random.Range with integer arguments excludes the upper bound, so loopsCount
                    // + 1 makes loopsCount reachable.
                    newLoopIndex = Random.Range(1, loopsCount + 1);
                } while (newLoopIndex == loopIndex);
            }

            animator.SetInteger("SelectionLoopIndex", newLoopIndex);
        }
    }
}
