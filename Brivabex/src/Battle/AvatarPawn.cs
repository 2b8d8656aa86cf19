/*
 * Holds an avatar model's attachment transforms and its list of named skeleton nodes, and removes
 * IK limb components on Awake.
 */
namespace Brivabex.Battle
{
    using Anima2D;
    using Brivabex.Bundles;
    using Brivabex.Protocol.Battle;
    using Brivabex.Protocol.Messages;
    using DG.Tweening;
    using UnityEngine;
    using Transform = UnityEngine.Transform;
    using UnityEngine.Rendering;

    internal class AvatarPawn : EntityModelPawn
    {
        public Transform NameTransform;
        public Transform UITransform;
        public Transform HitTransform;
        public float BodyScale = 0.35f;
        public SkeletonNode[] SkeletonNodes;

        void Awake()
        {
            // Remove the IK in the prefab when initializing.
            foreach (IkLimb2D ikLimb in transform.GetComponentsInChildren<IkLimb2D>(true))
                Destroy(ikLimb);
        }

        public Transform GetSkeletonTransform(string name)
        {
            // Linear search that returns the first node with that name; an unknown name throws
            // ArgumentException rather than returning null.
            var node = System.Array.Find(SkeletonNodes, x => x.Name == name);
            if (node == null)
                throw new System.ArgumentException(nameof(name));
            return node.Transform;
        }
    }
}
