/*
 * Checks that the validation extension methods throw ValidationNullException for a null value, a
 * null or empty string, or an empty element inside an array, and the plain ValidationException for
 * an empty array, bad ranges, wrong lengths and undefined enum values. It also checks that
 * ValidateNotNull and ValidateNotEmpty run a config's own Validate. The last checks show that
 * in-range and defined values pass silently.
 */
using Brivabex.Protocol.BattleLobbies;
using Brivabex.Protocol.Utils;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    public class ValidationExtensionsTests
    {
        /// <summary>
        /// Its Validate always throws with the message "inner", so a test can tell whether
        /// validating a config calls into the config itself.
        /// </summary>
        sealed class FailingConfig : DataConfig.IConfg
        {
            public void Validate() { throw new ValidationException("inner"); }
        }

        [Fact]
        public void NullOrEmptyValuesThrowTheNullException()
        {
            var e = Assert.Throws<ValidationNullException>(() => ((string)null).ValidateNotEmpty("Name"));
            Assert.Equal("Name 为空", e.Message);
            Assert.Throws<ValidationNullException>(() => ((DataConfig.IConfg)null).ValidateNotNull());
            // One empty string inside an otherwise non-empty array is enough to raise the Null
            // subtype.
            Assert.Throws<ValidationNullException>(() => new[] { "a", "" }.ValidateNotEmpty());
            // An empty array is the base exception, not the Null subtype.
            var empty = Assert.Throws<ValidationException>(() => new string[0].ValidateNotEmpty("Names"));
            Assert.IsNotType<ValidationNullException>(empty);
        }

        [Fact]
        public void ConfigValidateRunsThroughValidateNotNull()
        {
            var e = Assert.Throws<ValidationException>(() => new FailingConfig().ValidateNotNull());
            Assert.Equal("inner", e.Message);
            // Arrays of configs validate each element, so the single failing element makes the
            // whole call throw.
            Assert.Throws<ValidationException>(() => new[] { new FailingConfig() }.ValidateNotEmpty());
        }

        [Fact]
        public void RangeLengthAndEnumChecksFail()
        {
            Assert.Throws<ValidationException>(() => 0u.ValidateNotZero());
            Assert.Throws<ValidationException>(() => 0.ValidateGreaterThanZero());
            Assert.Throws<ValidationException>(() => (-1f).ValidateGreaterThanOrEqualToZero());
            Assert.Throws<ValidationException>(() => 1.5f.ValidateInRange(0f, 1f));
            // Values on either side of 0..1 fail, while the call below with exactly 1f passes, so
            // the upper bound is inclusive.
            Assert.Throws<ValidationException>(() => (-0.5f).ValidateInRange(0f, 1f));
            var e = Assert.Throws<ValidationException>(() => new uint[] { 1, 2 }.ValidateLength(3, "Costs"));
            Assert.Equal("Length of 'Costs' must be 3", e.Message);
            // The test expects 7 to be outside the values declared by BattleRoomSize.
            Assert.Throws<ValidationException>(() => ((BattleRoomSize)7).ValidateIsDefined());
            Assert.Throws<ValidationException>(() => new[] { BattleRoomSize.Small, (BattleRoomSize)9 }.ValidateIsDefined());

            1f.ValidateInRange(0f, 1f);
            BattleRoomSize.Medium.ValidateIsDefined();
        }
    }
}
