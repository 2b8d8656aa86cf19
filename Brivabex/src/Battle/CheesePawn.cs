/*
 * Displays a cheese item's model and keeps it in step with the cheese's state. If the cheese is
 * idle when the pawn starts, the icon grows from zero scale and the arrow stays hidden until
 * OnCompleteTween_Born shows it. Otherwise the icon starts at full scale and the arrow plays at
 * once. Each eating or transport event re-runs UpdateVisibility, and Update also re-runs it every
 * frame while an eater is set, because hiding depends on the eater's animation state. When a
 * transport completes, the pawn returns its own object to the pool, and OnRelease unsubscribes and
 * rewinds both tweens.
 */
namespace Brivabex.Battle
{
    using Brivabex.Protocol.Battle;
    using DG.Tweening;
    using UnityEngine;

    public class CheesePawn : EntityModelPawn
    {
        /// <summary>
        /// Set in Initialize from the owning Item; every handler and Update reads it.
        /// </summary>
        private Cheese m_cheese;

        private DOTweenAnimation m_born;

        private DOTweenAnimation m_arrow;

        private void Awake()
        {
            // The prefab needs children named "Icon" and "Arrow", each with a DOTweenAnimation, or
            // these lookups throw.
            this.m_born = this.transform.Find("Icon").GetComponent<DOTweenAnimation>();
            this.m_arrow = this.transform.Find("Arrow").GetComponent<DOTweenAnimation>();
        }

        public override void Initialize(EntityPawn entityPawn)
        {
            base.Initialize(entityPawn);
            m_cheese = ((Item) Entity).Cheese;
            // All three eating events share one handler, since each only needs a visibility
            // refresh.
            m_cheese.OnEatingStarted += this.OnEating;
            m_cheese.OnEatingAborted += this.OnEating;
            m_cheese.OnEatingCompleted += this.OnEating;
            m_cheese.OnTransportStarted += this.OnTransportStarted;
            m_cheese.OnTransportAborted += this.OnTransportAborted;
            m_cheese.OnTransportCompleted += this.OnTransportCompleted;
            // An idle cheese plays the birth tween from zero scale, and the arrow waits for
            // OnCompleteTween_Born; any other state skips straight to the arrow.
            if (this.m_cheese.IsIdle)
            {
                this.m_born.transform.localScale = Vector3.zero;
                this.m_born.DORestart();
                this.m_arrow.gameObject.SetActive(false);
            }
            else
            {
                this.m_born.transform.localScale = Vector3.one;
                this.m_arrow.gameObject.SetActive(true);
                this.m_arrow.DORestart();
            }
            // Applies visibility for the eater or transporter the cheese already has at creation.
            this.UpdateVisibility();
        }

        protected override void OnRelease()
        {
            this.m_cheese.OnEatingStarted -= this.OnEating;
            this.m_cheese.OnEatingAborted -= this.OnEating;
            this.m_cheese.OnEatingCompleted -= this.OnEating;
            this.m_cheese.OnTransportStarted -= this.OnTransportStarted;
            this.m_cheese.OnTransportAborted -= this.OnTransportAborted;
            this.m_cheese.OnTransportCompleted -= this.OnTransportCompleted;
            // Rewinding returns both tweens to their start values, so a pooled instance starts
            // clean on its next Initialize.
            this.m_born.DORewind();
            this.m_arrow.DORewind();
            base.OnRelease();
        }

        private void Update()
        {
            // Polling happens only while an eater exists; with no eater, visibility changes arrive
            // through the events.
            if (this.m_cheese.Eater != null)
            {
                this.UpdateVisibility();
            }
        }

        private void OnEating(Cheese sender, CheeseEater eater)
        {
            this.UpdateVisibility();
        }

        private void OnTransportStarted(Cheese sender, CheeseTransporter transporter)
        {
            this.UpdateVisibility();
        }

        private void OnTransportAborted(Cheese sender, CheeseTransporter transporter)
        {
            this.UpdateVisibility();
        }

        private void OnTransportCompleted(Cheese sender, CheeseTransporter transporter, CheeseStorageSpot storageSpot)
        {
            // A completed transport removes the whole cheese model by releasing this object to the
            // pool.
            base.ScenePawn.GameObjectPool.ReleaseInstance(base.gameObject);
        }

        private void UpdateVisibility()
        {
            // A set transporter always hides the cheese. With only an eater, the cheese hides just
            // while the eater's CharacterPawn plays the eat animation. If the eater's Context is
            // not a CharacterPawn, the cheese stays visible.
            bool visible = true;
            if (this.m_cheese.Transporter != null)
            {
                visible = false;
            }
            else if (this.m_cheese.Eater != null)
            {
                CharacterPawn pawn = this.m_cheese.Eater.Character.Context as CharacterPawn;
                if (pawn != null)
                {
                    // The character pawn must carry a CharacterAnimationPawn, or GetComponent
                    // returns null and this line throws.
                    visible = !pawn.GetComponent<CharacterAnimationPawn>().IsPlayingEatCheeseAnimation;
                }
            }
            // Renderers are toggled instead of the object so Update keeps polling while hidden.
            foreach (Renderer renderer in base.GetComponentsInChildren<Renderer>(true))
            {
                renderer.enabled = visible;
            }
        }

        /// <summary>
        /// Public with no caller here; it shows and restarts the arrow, the step Initialize leaves
        /// out for an idle cheese.
        /// </summary>
        public void OnCompleteTween_Born()
        {
            this.m_arrow.gameObject.SetActive(true);
            this.m_arrow.DORestart();
        }
    }
}
