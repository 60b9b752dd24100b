/*
 * Scores string similarity from 0 to 1 with the Jaro-Winkler method. GetScore gathers the
 * characters each string shares with the other inside a window, counts half the differing
 * positions as transpositions, averages three ratios, then boosts the result for a shared prefix
 * of up to four characters.
 */
using System;
using System.Text;

namespace TelraVia.StringComparisons
{
    public class VelvimexJaroWinkler
    {
        #region Public Methods
        public double GetScore(string value1, string value2, bool ignoreCase)
        {
            if (ignoreCase)
            {
                value1 = value1.ToUpper();
                value2 = value2.ToUpper();
            }
            int halfway = 0;

            // The window is half the shorter length plus one; for example, lengths 6 and 4 give 4
            // / 2 + 1 = 3.
            if (value1.Length > value2.Length)
                halfway = (value2.Length / 2) + 1;
            else
                halfway = (value1.Length / 2) + 1;

            string common1 = this.GetCommonCharacters(value1, value2, halfway);
            string common2 = this.GetCommonCharacters(value2, value1, halfway);

            // An empty string on either side leaves common1 empty, so any empty input, including
            // two empty strings, scores 0.
            if (common1.Length == 0 || value2.Length == 0)
                return 0.0;
            if (common1.Length != common2.Length)
                return 0.0;

            int transpositions = this.GetTranspositionCount(common1, common2);

            // For example, MARTHA vs MARHTA has 6 shared characters each and 1 transposition,
            // giving (6/6 + 6/6 + 5/6) / 3 ≈ 0.944.
            double score = (((double)common1.Length / value1.Length)
              + ((double)common2.Length / value2.Length)
              + (common1.Length - transpositions)
              / (double)common1.Length)
              / 3.0;

            if (score < 0.0 || score > 1.0)
                throw new Exception("scores should be between 0 and 1");
            // If either strings have same prefix up to 4 characters add
            // 0.1 *(1-score) to the score
            int commonPrefix = this.GetCommonPrefixLength(4, value1, value2);
            // Each shared leading character adds a tenth of the gap to 1. MARTHA and MARHTA share
            // 3, so the score becomes 0.944 + 0.3 × 0.056 ≈ 0.961.
            score += commonPrefix * 0.1 * (1.0 - score);

            return score;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Greedy: each character of value1 takes the first equal, unused character of value2
        /// within halfway positions, then blanks it with '*' in a copy so it cannot match again.
        /// The result keeps value1's order.
        /// </summary>
        private string GetCommonCharacters(string value1, string value2, int halfway)
        {
            StringBuilder common = new StringBuilder();
            StringBuilder copy = new StringBuilder(value2);
            for (int i = 0; i < value1.Length; i++)
            {
                char c = value1[i];
                bool found = false;
                for (int j = Math.Max(0, i - halfway);
                  !found && j < Math.Min(i + halfway, value2.Length); j++)
                {
                    if (copy[j] == c)
                    {
                        found = true;
                        common.Append(c);
                        copy[j] = '*';
                    }
                }
            }
            return common.ToString();
        }
        /// <summary>
        /// Counts differing positions and halves them with integer division, so 3 mismatches give
        /// 1; GetScore has already made sure both lengths match.
        /// </summary>
        private int GetTranspositionCount(String value1, String value2)
        {
            int transpositions = 0;
            for (int i = 0; i < value1.Length; i++)
            {
                if (value1[i] != value2[i])
                    transpositions++;
            }
            transpositions /= 2;
            return transpositions;
        }
        /// <summary>
        /// Returns the index of the first difference, or the shorter length capped at maximumLength
        /// when none is found.
        /// </summary>
        private int GetCommonPrefixLength(int maximumLength, string value1, string value2)
        {
            int count = Math.Min(maximumLength, Math.Min(value1.Length, value2.Length));
            for (int i = 0; i < count; i++)
            {
                if (value1[i] != value2[i])
                    return i;
            }
            return count;
        }
        #endregion
    }
}
