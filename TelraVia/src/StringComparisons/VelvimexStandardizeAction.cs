#region Using Directives
using System;
using System.Text;
#endregion

namespace TelraVia.StringComparisons
{
    /// <summary>
    /// Scores how alike two strings are as a Jaro similarity with a Winkler boost for a shared
    /// start, giving a value from 0 to 1.
    /// </summary>
    public class VelvimexStandardizeAction
    {
        #region Private Constants
        /// <summary>
        /// the adjustment applied per common prefix character
        /// </summary>
        private const double WINKER_PREFIXADJUST = 0.1;
        /// <summary>
        /// the symbol that marks a character as already matched
        /// </summary>
        private const char COMMON_SYMBOL = '*';
        #endregion
        #region Public Methods
        /// <summary>
        /// This method computes the score, as the number of common pairs
        /// </summary>
        /// <param name="value1">This is string 1</param>
        /// <param name="value2">This is string 2</param>
        /// <param name="ignoreCase">if true case insensitive</param>
        /// <returns>A double as a percentage</returns>
        public double GetScore(string value1, string value2, bool ignoreCase)
        {
            // Both strings are upper-cased here, so every later step, the prefix check included,
            // sees the same casing.
            if (ignoreCase)
            {
                value1 = value1.ToUpper();
                value2 = value2.ToUpper();
            }

            // The match window is half the shorter length plus one. For lengths 6 and 9 it is 6 /
            // 2 + 1 = 4, so a character at index i may match from i - 4 up to but not including i
            // + 4.
            int halfway = 0;
            if (value1.Length > value2.Length)
            {
                halfway = (value2.Length / 2) + 1;
            }
            else
            {
                halfway = (value1.Length / 2) + 1;
            }

            // Matching is run in both directions so each side keeps its matched characters in its
            // own order, which the transposition count relies on.
            string common1 = GetCommonCharacters(value1, value2, halfway);
            string common2 = GetCommonCharacters(value2, value1, halfway);

            // An empty value1 leaves common1 empty and returns here, which also avoids dividing by
            // a zero length below.
            if (common1.Length == 0 || value2.Length == 0)
            {
                return 0.0;
            }

            // Unequal match counts cannot be paired up position by position, so the score falls to
            // zero instead of counting transpositions.
            if (common1.Length != common2.Length)
            {
                return 0.0;
            }

            int transpositions = GetTranspositionCount(common1, common2);

            
			// Jaro is the mean of three ratios. For "MARTHA" and "MARHTA": (6/6 + 6/6 + (6 - 1)/6)
			// / 3 = 0.944.
			double jaroWinkler = ((double) common1.Length / (double)
			value1.Length + (double) common2.Length / (double) value2.Length
			+ (double) (common1.Length - transpositions) / (double)
			common1.Length) / 3.0;

			// Each of the three ratios lies between 0 and 1, so a value outside that range would
			// mean the matching counts are inconsistent.
			if(jaroWinkler < 0.0 || jaroWinkler > 1.0)
			{
				throw new Exception("scores should be between 0 and 1");
			}
			
			//check for the common start of strings since we expect them to have the same start.
			int prefixLength = GetCommonPrefixLength(4, value1, value2); 
			// Each shared leading character, up to four, closes 10% of the remaining gap. For
			// "MARTHA" and "MARHTA" the prefix is 3, giving 0.944 + 3 * 0.1 * 0.056 = 0.961. The
			// result stays at or below 1 because at most 0.4 of the gap is added.
			jaroWinkler = jaroWinkler + (prefixLength * WINKER_PREFIXADJUST * (1.0 - jaroWinkler));
			return jaroWinkler;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns a string buffer of characters from string1 within
        /// string2 if they are of a given distance seperation from the position
        /// in string1
        /// </summary>
        /// <param name="value1">The string to work over</param>
        /// <param name="value2">The string to check for common characters</param>
        /// <param name="halfway">The halfway point of the string</param>
        /// <returns>A string buffer of characters that are common</returns>
        private string GetCommonCharacters(string value1, string value2, int halfway)
        {
            StringBuilder commonCharacters = new StringBuilder();
            // A copy is worked on so each character of value2 is matched at most once; a matched
            // slot is overwritten with the marker.
            StringBuilder copy = new StringBuilder(value2);

            for (int i = 0; i < value1.Length; i++)
            {
                char characterValue = value1[i];
                bool currentFound = false;
                // The window is clipped to the bounds of value2, and the loop stops at the first
                // match so a repeated letter takes only the nearest free slot.
                for (int j = Math.Max(0, i - halfway);
                    (!currentFound && (j < Math.Min(i + halfway, value2.Length)));
                    j++)
                {
                    if (copy[j] == characterValue)
                    {
                        currentFound = true;
                        commonCharacters.Append(characterValue);
                        // If the compared text itself contains this marker character, it can match
                        // a slot that has already been used.
                        copy[j] = COMMON_SYMBOL;
                    }
                }
            }
            return commonCharacters.ToString();
        }

        /// <summary>
        /// Determines the number of transpositions between value1 and value2.
        /// In other words, gets a count of how many number of symbols are in different
        /// positions.
        /// </summary>
        /// <param name="value1">Value1, is a</param>
        /// <param name="value2">Value 2, the comparison string</param>
        /// <returns>The number of differences in words</returns>
        private int GetTranspositionCount(string value1, string value2)
        {
            int totalTranspositions = 0;
            
            for (int i = 0; i < value1.Length; i++)
            {
                // Both strings have equal length here, as GetScore checks this before calling.
                if (value1[i] != value2[i])
                {
                    totalTranspositions++;
                }
            }
            // Each swapped pair shows up as two mismatched positions, so halving gives the pair
            // count. Integer division drops an odd leftover: 3 mismatches count as 1.
            totalTranspositions = totalTranspositions / 2;
            return totalTranspositions;
        }

        /// <summary>
        /// Determines the length of the common prefix length or the point at which the strings differ.
        /// </summary>
        /// <param name="maximumLength">The maximum length you were interested in.  Default is four</param>
        /// <param name="value1">value1</param>
        /// <param name="value2">value2</param>
        /// <returns>The prefix length up to max length, determines if the words have a common beginning</returns>
        private int GetCommonPrefixLength(int maximumLength, string value1, string value2)
        {
             // The limit is the smaller of the cap and both lengths, so indexing never runs past
             // the shorter string.
             int maximumIteration = Math.Min(maximumLength, Math.Min(value1.Length, value2.Length));
             for (int i = 0; i < maximumIteration; i++)
             {
                 if (value1[i] != value2[i])
                 {
                     return i;
                 }
             }
             return maximumIteration;
        }
        #endregion
    }
}
