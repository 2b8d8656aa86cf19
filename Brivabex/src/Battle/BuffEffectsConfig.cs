/*
 * Holds a designer-edited list of buff entries, each pairing an Id with an icon and a
 * CharacterEffectConfig. GetBuffConfig scans Buffs in array order and returns the first entry
 * whose Id equals buffId, or null when no entry matches.
 */
using System;
using UnityEngine;

namespace Brivabex.Battle
{
    [Serializable]
    public class BuffEffectConfig
    {
        public string Id;
        public Sprite Icon;
        public CharacterEffectConfig Effect;
    }

    [CreateAssetMenu]
    public class BuffEffectsConfig : ScriptableObject
    {
        public BuffEffectConfig[] Buffs;

        public BuffEffectConfig GetBuffConfig(string buffId)
        {
            foreach (var buff in Buffs)
            {
                if (buff.Id == buffId)
                    return buff;
            }

            return null;
        }
    }
}
