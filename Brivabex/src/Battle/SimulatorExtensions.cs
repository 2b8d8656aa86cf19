/*
 * Extension helpers for battle rendering. They place dynamic objects in 3D using the scene
 * template's depth settings and a signed offset of up to MaxOffset, and they parse "address:port"
 * strings. The named offset constants order sprites that share one map position, from the passage
 * overlay down to effects.
 */
using System;
using System.Net;
using Brivabex.Protocol.Battle;
using UnityEngine;

namespace Brivabex.Battle
{
    static class SimulatorExtensions
    {
        public const int MaxOffset = 10;
        public const int OneWayPassageOffset = 6;
        public const int UnderFootprintOffset = 5;
        public const int FootprintOffset = 4;
        public const int AboveFootprintOffset = 3;
        public const int ShadowOffset = 2;
        public const int AureoleOffset = 1;
        public const int TunnelAureoleOffset = -1;
        public const int BuffIconOffset = -2;
        public const int EffectOffset = -3;

        /// <summary>
        /// Uses the transform's predictive position with offset 0.
        /// </summary>
        public static Vector3 GetDynamicStuffPosition(this Brivabex.Protocol.Battle.Transform t)
        {
            return GetDynamicStuffPosition(t, t.GetPredictivePosition());
        }

        public static Vector3 GetDynamicStuffPosition(this BattleComponent c, Brivabex.Physics.Vector2D position, int offset = 0)
        {
            return GetDynamicStuffPosition(c, position.AsUnity(), offset);
        }

        public static Vector3 GetDynamicStuffPosition(this BattleComponent c, Vector2 position, int offset = 0)
        {
            return GetDynamicStuffPosition(c.Scene.Template, position, offset);
        }

        public static Vector3 GetDynamicStuffPosition(this SceneTemplate s, Vector2 position, int offset = 0)
        {
            // The offset must lie in [-10, 10]; anything outside throws
            // ArgumentOutOfRangeException.
            if (offset > MaxOffset || offset < -MaxOffset)
                throw new ArgumentOutOfRangeException("order");

            var pos = position;

            var depth = MapStuffDepth.GetZ(pos.y, s.UnitSize, s.Height, s.DynamicStuffsLayerIndex, s.DepthInterval);
            // The offset shifts z by offset/11 of the full map depth span. With Height 10,
            // UnitSize 1 and DepthInterval 0.1 the span is 1, so FootprintOffset 4 adds about
            // 0.364 and EffectOffset -3 subtracts about 0.273.
            var z = depth + s.Height * s.UnitSize * s.DepthInterval * offset / (MaxOffset + 1f);

            return new Vector3(pos.x, pos.y, z);
        }

        public static IPEndPoint ParseIPEndPoint(this string endPointString)
        {
            var parts = endPointString.Split(':');
            if (parts.Length != 2)
                throw new FormatException();

            var address = IPAddress.Parse(parts[0]);
            var port = int.Parse(parts[1]);
            return new IPEndPoint(address, port);
        }

        public static Vector2 GetPawnPosition(this Brivabex.Protocol.Battle.Transform t)
        {
            // Prefers the pawn's rendered transform position, dropping z, and falls back to the
            // simulated predictive position when no TransformPawn is attached.
            var pawn = t.Context as TransformPawn;
            if (pawn != null)
                return pawn.transform.position;

            return t.GetPredictivePosition().AsUnity();
        }
    }
}
