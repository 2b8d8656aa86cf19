/*
 * Maps a world-space y coordinate and a layer index to a z depth for a tile map.
 */
using UnityEngine;

namespace Brivabex.Battle
{
    public static class MapStuffDepth
    {
        public static float GetZ(float yInWorldSpace, float unitHeight, int mapHeight, int layer, float depthInterval)
        {
            // Each layer occupies a slice of depth of mapHeight * depthInterval. For example,
            // mapHeight 10, unitHeight 1, depthInterval 0.1, layer 2 and y 3 gives -(2 + (10 - 3)
            // * 0.1) = -2.7, so a larger y or a lower layer gives a larger z.
            var layerOffset = mapHeight * depthInterval * layer;
            return -(layerOffset + (mapHeight * unitHeight - yInWorldSpace) * depthInterval);
        }
    }
}
