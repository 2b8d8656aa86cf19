/*
 * Draws custom skin colours for 40 parameter names from a fixed-seed Random and checks that each
 * colour is fully opaque, bright enough and saturated enough.
 */
using System;
using System.Linq;
using Brivabex.Protocol.Characters;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    public class CharacterSkinTests
    {
        [Fact]
        public void CustomSkinColoursAreOpaqueAndKeepTheSaturationAndBrightnessFloors()
        {
            var skin = new SkinTemplate { Id = "skin", CustomParameterNames = Enumerable.Range(0, 40).Select(i => "p" + i).ToArray() };

            foreach (var p in skin.CreateCustomParameters(new Random(7), 0.5f, 0.5f))
            {
                var c = p.Color;
                float max = Math.Max(c.R, Math.Max(c.G, c.B)), min = Math.Min(c.R, Math.Min(c.G, c.B));
                Assert.Equal(1f, c.A);
                Assert.True(max >= 0.5f - 1e-5f, p.Name + " brightness " + max);
                // The check min <= max * 0.5 is saturation 1 - min/max >= 0.5. For example, a max
                // of 0.8 allows a min of at most 0.4. The 1e-5 slack absorbs float rounding, and
                // both bounds match the two 0.5 arguments.
                Assert.True(min <= max * 0.5f + 1e-5f, p.Name + " saturation " + (1 - min / max));
            }
        }
    }
}
