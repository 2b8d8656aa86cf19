/*
 * Extension methods convert, field by field, between Unity's Vector2, Vector3 and Color and the
 * protocol's Vector2D and ColorDesc. AsUnity goes from protocol to Unity types and AsCm goes back.
 */
using Brivabex.Physics;
using UnityEngine;

namespace Brivabex.Battle
{
    public static class ProtocolExtensions
    {
        #region Vector2D
        public static Vector2 AsUnity(this Vector2D v)
        {
            return new Vector2(v.X, v.Y);
        }

        public static Vector2D AsCm(this Vector2 v)
        {
            return new Vector2D(v.x, v.y);
        }

        /// <summary>
        /// The z component is dropped: a Vector3 (1, 2, 5) becomes Vector2D (1, 2).
        /// </summary>
        public static Vector2D AsCm(this Vector3 v)
        {
            return new Vector2D(v.x, v.y);
        }
        #endregion

        #region ColorDesc
        public static Color AsUnity(this Protocol.ColorDesc c)
        {
            return new Color(c.R, c.G, c.B, c.A);
        }

        public static Protocol.ColorDesc AsCm(this Color v)
        {
            // Channels are copied as they are, with no scaling in either direction.
            return new Protocol.ColorDesc()
            {
                R = v.r,
                G = v.g,
                B = v.b,
                A = v.a,
            };
        }
        #endregion
    }
}
