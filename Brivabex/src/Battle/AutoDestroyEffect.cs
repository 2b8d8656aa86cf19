/*
 * Returns an effect to the scene's object pool once the main duration of the first particle system
 * found on it or its children has passed; without a particle system, no release is scheduled here.
 */
using UnityEngine;


namespace Brivabex.Battle
{
	internal class AutoDestroyEffect : EffectPawn
	{
        public override void Initialize(ScenePawn scenePawn)
        {
            base.Initialize(scenePawn);

            ParticleSystem particleSystem = GetComponentInChildren<ParticleSystem>();
            if (particleSystem != null)
            {
                Invoke("ReleaseAfterCompleted", particleSystem.main.duration);
            }
        }

        void ReleaseAfterCompleted()
        {
            ScenePawn.GameObjectPool.ReleaseInstance(gameObject);
        }
    }
}
