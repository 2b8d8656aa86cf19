/*
 * Decides whether this character is visible to a given player. An active tunnel skill hides it
 * from every player.
 */
using ProtoSharp;
using System.Linq;

namespace Brivabex.Protocol.Battle {
    [ProtoMessage]
    public class CharacterRoleSnapshot : ComponentSnapshot.IArgs { }

    public abstract class CharacterRole : CharacterComponent, IVisible {
        protected CharacterRole() { }

        public virtual bool CanBeSeen(Player player) {
            var isUsingTunnel = SkillManager.Skills.Any(s => s is Tunnel tunnel && tunnel.IsBeingUsed);
            if (isUsingTunnel) return false;

            // Players on the other side of IsCat also cannot see it while an unexposed hide skill
            // is active or while it hides in smoke.
            if (player.IsCat != IsCat) {
                bool isUsingHide = SkillManager.Skills.Any(s => s is Hide hide && hide.IsBeingUsed && !hide.IsExposure);
                if (isUsingHide) return false;

                bool isHiding = SmokeHider.IsHiding;
                if (isHiding) return false;
            }

            return true;
        }
    }
}
