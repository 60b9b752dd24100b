using System;
using System.Text;
using System.Windows.Forms;

namespace TelraVia.StringComparisons
{
	/// <summary>
	/// Fuzzy string comparison scoring two values with the Jaro-Winkler measure.
	/// </summary>
	public class VELVIMEXConcatenatedFuzzy
	{
        /// <summary>
        /// Gets the score.
        /// </summary>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
        /// <returns></returns>
        public double GetScore(string value1, string value2, bool ignoreCase)
        {
            // Same algorithm as the single-column class. Null input throws.
            if (ignoreCase)
            {
                value1 = value1.ToUpper();
                value2 = value2.ToUpper();
            }


            // Window: half the length of the shorter string, plus one. For example, with lengths
            // 10 and 3 the window is 3/2+1 = 2.
            int halflen = 0;
            if (value1.Length > value2.Length)
            {
                halflen = (value2.Length / 2) + 1;
            }
            else
            {
                halflen = (value1.Length / 2) + 1;
            }

            string common1 = GetCommonCharacters(value1, value2, halflen);
            string common2 = GetCommonCharacters(value2, value1, halflen);

            // An empty string gives no common characters, so the result is 0 before any division
            // by zero.
            if (common1.Length == 0 || value2.Length == 0)
            {
                return 0.0;
            }


            // If the common counts differ between the two scan directions, the result is 0.
            if (common1.Length != common2.Length)
            {
                return 0.0;
            }
            int transpositions = GetTranspositionCount(common1, common2);

            // The average of the two match ratios and the ratio of matches that are not
            // transposed. For example, "DWAYNE" against "DUANE" gives 4 common characters and no
            // transpositions, so (4/6+4/5+1)/3 ≈ 0.822.
            double jaro = ((common1.Length / (double)value1.Length) +
                          (common2.Length / (double)value2.Length) +
                          ((common1.Length - transpositions) / (double)common1.Length)) / 3.0;

            if (jaro < 0.0 || jaro > 1.0)
            {
                throw new Exception("scores should be between 0 and 1");
            }

            int prefix = GetCommonPrefixLength(4, value1, value2);
            // With the shared prefix "D" the score becomes 0.822+0.1*0.178 ≈ 0.840.
            jaro += (prefix * 0.1) * (1.0 - jaro);
            return jaro;
        }
        /// <summary>
        /// Gets the common characters.
        /// </summary>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <param name="halfway">The halfway.</param>
        /// <returns></returns>
        private string GetCommonCharacters(string value1, string value2, int halfway)
         {
             System.Text.StringBuilder returnValue = new System.Text.StringBuilder();
             // Matched characters are masked with '*' so that none of them is counted twice.
             System.Text.StringBuilder copy1 = new System.Text.StringBuilder(value2);

             for (int i = 0; i < value1.Length; i++)
             {
                 char ch = value1[i];
                 bool foundIt = false;
                 for (int j = Math.Max(0, i - halfway);
                     !foundIt && j < Math.Min(i + halfway, value2.Length);
                     j++)
                 {
                     if (copy1[j] == ch)
                     {
                         foundIt = true;
                         returnValue.Append(ch);
                         copy1[j] = '*';
                     }
                 }
             }
             return returnValue.ToString();
         }
        /// <summary>
        /// Gets the transposition count.
        /// </summary>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <returns></returns>
        private int GetTranspositionCount(string value1, string value2)
        {
            int returnValue = 0;


			for (int i=0; i<value1.Length; i++) 
			{
				if (value1[i] != value2[i]) 
				{
					 returnValue++;
				}
			}
            // Mismatched positions are counted once from each side, so the count is halved, with
            // integer division rounding down.
            returnValue /= 2;

			return returnValue;
        }
        /// <summary>
        /// Gets the length of the common prefix.
        /// </summary>
        /// <param name="maximumLength">Length of the maximum.</param>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <returns></returns>
        private int GetCommonPrefixLength(int maximumLength, string value1, string value2)
         {
             // At most 4 leading characters are counted, as the caller passes 4, and never more
             // than the shorter string.
             int n = Math.Min(maximumLength, Math.Min(value1.Length, value2.Length));
             for (int i = 0; i < n; i++)
             {
                 if (value1[i] != value2[i])
                 {
                     return i;
                 }
             }
             return n;
         }
	}
}
