/*
 * Tests check Tokenizer.Tokenize by rendering its tokens in brackets and comparing against
 * expected strings, and check that Remove works on TokenCollection and UnmatchedTokens.
 */
using System.Linq;
using IxtaVan;
using Xunit;

namespace IxtaVan.Tests
{
    public class TokenizerTests
    {
        /// <summary>
        /// Wraps each token as "[token]" and joins them, so token boundaries stay visible and an
        /// empty collection gives "".
        /// </summary>
        private static string Brackets(TokenCollection tokens)
        {
            return string.Concat(tokens.Cast<string>().Select(sToken => "[" + sToken + "]"));
        }

        [Fact]
        public void Tokenize_SplitsTypicalCommandLine()
        {
            Assert.Equal("[copy][my file.txt][/v]", Brackets(new Tokenizer().Tokenize("copy \"my file.txt\" /v")));
        }

        [Theory]
        [InlineData("say \"it's 'here'\"", "[say][it's 'here']")]
        [InlineData("\"ab\"cd", "[ab][cd]")]
        [InlineData("a \"\" '' b", "[a][b]")]
        [InlineData("a  \t\t b\t", "[a][b]")]
        [InlineData("a \"b  c", "[a][b  c]")]
        [InlineData(" \t ", "")]
        public void Tokenize_FollowsQuoteAndSeparatorRules(string s, string sExpected)
        {
            Assert.Equal(sExpected, Brackets(new Tokenizer().Tokenize(s)));
        }

        [Fact]
        public void TokenCollectionRemove_DropsFirstMatchAndIgnoresAbsent()
        {
            TokenCollection tokens = new Tokenizer().Tokenize("a b a");
            // Only the first "a" goes; removing the absent "zzz" changes nothing.
            tokens.Remove("a");
            tokens.Remove("zzz");
            Assert.Equal("[b][a]", Brackets(tokens));
        }

        [Fact]
        public void UnmatchedTokens_RemoveLeavesOther()
        {
            UnmatchedTokens unmatched = new UnmatchedTokens();
            unmatched.Add("-x");
            unmatched.Add("/y");
            unmatched.Remove("-x");
            Assert.Equal(1, unmatched.Count);
            Assert.Equal("/y", unmatched[0]);
        }
    }
}
