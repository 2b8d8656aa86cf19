/*
 * Designer data for character visual effects. CharacterEffectConfig describes one effect prefab,
 * the skeleton node it attaches to, whether it loops and follows the skeleton, and a camera shake
 * whose strengths the inspector limits to 0..1. SkillEffectConfig groups animation names and
 * effect lists for the prepare, release, end and special phases of a skill. OnValidate runs in the
 * editor when the asset is loaded or edited and forces every EndEffects entry to not loop.
 */
using System;
using UnityEngine;

namespace Brivabex.Battle
{
    [Serializable]
    public class CharacterEffectConfig
    {
        public string SkeletonNodeName;
        public bool Loop;
        public bool FollowSkeleton = true;
        public GameObject Prefab;
        [Range(0f, 1f)]
        public float ShakeXStrength = 0.1f;
        [Range(0f, 1f)]
        public float ShakeYStrength = 0.1f;
        public float ShakeDuration;
    }

    [CreateAssetMenu]
    public class SkillEffectConfig : ScriptableObject
    {
        public string Id;
        public string PrepareAnimation;
        public string ReleaseAnimation;
        public string EndAnimation;
        public string SpecialAnimation;
        public CharacterEffectConfig[] PrepareEffects;
        public CharacterEffectConfig[] ReleaseEffects;
        public CharacterEffectConfig[] EndEffects;
        public CharacterEffectConfig[] SpecialEffects;

        [ExecuteInEditMode]
        void OnValidate()
        {
            if (EndEffects != null)
            {
                foreach (var effect in EndEffects)
                {
                    effect.Loop = false;
                }
            }
        }
    }
}
