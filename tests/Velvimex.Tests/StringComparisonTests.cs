/*
 * Tests the name-matching algorithms on fixed inputs: Jaro-Winkler similarity scores and Double
 * Metaphone primary and alternate codes.
 */
using TelraVia.StringComparisons;
using Xunit;

namespace Velvimex.Tests
{
    public class StringComparisonTests
    {
        [Fact]
        public void JaroWinklerScoresTranspositionAndPrefix()
        {
            VelvimexJaroWinkler jaroWinkler = new VelvimexJaroWinkler();
            // The last argument of Assert.Equal is the precision, so the score is compared rounded
            // to three decimals.
            Assert.Equal(0.961, jaroWinkler.GetScore("MARTHA", "MARHTA", false), 3);
            // With the third argument true, names differing only in case score 1.0; with false,
            // below 0.5.
            Assert.Equal(1.0, jaroWinkler.GetScore("martha", "MARTHA", true), 3);
            Assert.True(jaroWinkler.GetScore("martha", "MARTHA", false) < 0.5);
            Assert.Equal(0.0, jaroWinkler.GetScore("", "MARTHA", false));
        }

        [Fact]
        public void DoubleMetaphoneGivesPrimaryAndAlternateCodes()
        {
            VelvimexDoubleMetaphoneResult smith = new VelvimexDoubleMetaphone().Encode("Smith");
            Assert.Equal("SM0", smith.PrimaryMetaphone);
            Assert.Equal("XMT", smith.SecondaryMetaphone);
            // Smith and Schmidt share XMT, but in swapped slots, so comparing both codes links
            // them.
            VelvimexDoubleMetaphoneResult schmidt = new VelvimexDoubleMetaphone().Encode("Schmidt");
            Assert.Equal("XMT", schmidt.PrimaryMetaphone);
            Assert.Equal("SMT", schmidt.SecondaryMetaphone);
        }
    }
}
