namespace UnityEngine.AI
{
    /// <summary>
    /// Defines which geometry is considered when baking a NavMesh.
    /// </summary>
    public enum CollectObjects
    {
        /// <summary>
        /// All items in scene are used.
        /// </summary>
        All = 0,
        /// <summary>
        /// Items are discarded if they are not inside given volume.
        /// </summary>
        Volume = 1,
        /// <summary>
        /// Items are discarded if outside volume, and if they do not have at least static child.
        /// </summary>
        Children = 2
    }
}
