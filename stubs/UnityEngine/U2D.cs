// Stand-in for the Unity engine (not in the repository): sprite atlases, and the event that asks
// the game for an atlas a sprite needs (nothing renders here, so the engine never raises it).
using System;

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
    }

    public static class SpriteAtlasManager
    {
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;
    }
}
