using System;

namespace Brivabex.Physics
{
    /// <summary>
    /// Collision layer filter between two actros.
    /// </summary>
    public sealed class CollisionLayerMask
    {
        /// <summary>
        /// 31 keeps every layer bit below the sign bit of an int.
        /// </summary>
        internal const int MaxLayers = 31;
        private int[] m_masks = new int[MaxLayers];

        internal CollisionLayerMask()
        {
        }

        /// <summary>
        /// Make a combined layer mask.
        /// </summary>
        /// <param name="layers">Layers to be combined.</param>
        /// <returns>Combined mask.</returns>
        /// <example>
        /// // Make a mask combining layers 2, 3, and 5.
        /// int mask = CollisionLayerMask.ToMasks(2, 3, 5);
        /// </example>
        public static int ToMasks(params int[] layers)
        {
            int m = 0;
            if (layers != null)
            {
                // There is no range check here; a layer outside 0 to 30 sets the sign bit or wraps
                // the shift count.
                foreach (int layer in layers) m |= 1 << layer;
            }
            return m;
        }

        /// <summary>
        /// Set mask flag.
        /// </summary>
        /// <param name="layer0">The layer 0 to be filtered with layer 1.</param>
        /// <param name="layer1">The layer 1 to be filtered with layer 0.</param>
        /// <param name="value">The conviction flag.</param>
        public void SetMask(int layer0, int layer1, bool value)
        {
            if (layer0 < 0 || layer0 >= MaxLayers) throw new ArgumentOutOfRangeException("layer0");
            if (layer1 < 0 || layer1 >= MaxLayers) throw new ArgumentOutOfRangeException("layer1");

            // The matrix is kept symmetric, so GetMask(a, b) always equals GetMask(b, a).
            if (value)
            {
                m_masks[layer0] |= 1 << layer1;
                m_masks[layer1] |= 1 << layer0;
            }
            else
            {
                m_masks[layer0] &= ~(1 << layer1);
                m_masks[layer1] &= ~(1 << layer0);
            }
        }

        public bool GetMask(int layer0, int layer1)
        {
            if (layer0 < 0 || layer0 >= MaxLayers) throw new ArgumentOutOfRangeException("layer0");
            if (layer1 < 0 || layer1 >= MaxLayers) throw new ArgumentOutOfRangeException("layer1");

            // Shift binds tighter than &, so this reads m_masks[layer0] & (1 << layer1).
            return (m_masks[layer0] & 1 << layer1) != 0;
        }

        public int GetMasks(int layer)
        {
            if (layer < 0 || layer >= MaxLayers) throw new ArgumentOutOfRangeException("layer");
            return m_masks[layer];
        }
    }
}
