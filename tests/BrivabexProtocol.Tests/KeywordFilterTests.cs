/*
 * Checks one set of match and replace assertions against a keyword filter built two ways: from a
 * word list, and from that filter's own serialized bytes. A blank word must make construction
 * throw.
 */
using Brivabex.Protocol.Messages;
using Brivabex.Protocol.Utils;
using Xunit;

namespace Brivabex.Protocol.Tests
{
    public class KeywordFilterTests
    {
        /// <summary>
        /// The assertions expect " Bad " to match "BAD", so these words are trimmed and matched
        /// without case.
        /// </summary>
        static readonly string[] Words = { " Bad ", "badword", "evil" };

        static void AssertFilters(KeywordFilter filter)
        {
            Assert.True(filter.Match("so BAD here"));
            Assert.True(filter.Match("xxevilxx"));
            // "ba" is only a prefix of "bad", so it must not count as a match.
            Assert.False(filter.Match("a clean ba line"));

            Assert.Equal("a clean line", filter.Replace("a clean line"));
            // The longest word wins from each position: "badword" whole, not just "bad".
            Assert.Equal("a ******* and ****", filter.Replace("a badword and evil"));
            // The second argument sets the mask character, with one mask per matched letter, so
            // "bad" becomes "###".
            Assert.Equal("x###x", filter.Replace("xbadx", '#'));
            Assert.Equal("So *** Here", filter.Replace("So BAD Here"));
        }

        [Fact]
        public void MatchAndReplaceFromWords()
        {
            AssertFilters(new KeywordFilter(Words));
        }

        [Fact]
        public void MatchAndReplaceFromBinaryForm()
        {
            ProtocolMessages.InitializeSerializers();
            var bytes = new KeywordFilter(Words).Serialize();

            AssertFilters(new KeywordFilter(bytes));
        }

        [Fact]
        public void BlankWordIsRejected()
        {
            // A word made only of spaces is rejected even when a valid word comes before it.
            Assert.Throws<System.ArgumentException>(() => new KeywordFilter(new[] { "bad", "  " }));
        }
    }
}
