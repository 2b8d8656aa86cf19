/*
 * Serializable name and transform pair that AvatarPawn searches by name; Name defaults to "Root".
 */
namespace Brivabex.Battle
{
    using UnityEngine;

    [System.Serializable]
    internal class SkeletonNode
    {
        public Transform Transform;
        public string Name = "Root";
    }
}
