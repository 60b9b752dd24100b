/*
 * Scores how alike two strings are with the Jaro-Winkler measure, as a value from 0 to 1. GetScore
 * can upper-case both inputs first. It then has GetCommonCharacters collect, in each direction,
 * the characters that match within a window, and GetTranspositionCount compare the two matched
 * sequences. Finally GetCommonPrefixLength supplies a boost for a shared prefix. The class keeps
 * no state between calls.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace TelraVia.StringComparisons
{
	public class VELVIMEXSingleColumnFuzzy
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
            if (ignoreCase)
            {
                value1 = value1.ToUpper();
                value2 = value2.ToUpper();
            }

            // The window is half the shorter length plus one; for lengths 6 and 4 halflen is 3, so
            // value1[i] may match value2 positions i-3 through i+2.
            int halflen = 0;
            if (value1.Length > value2.Length)
            {
                halflen = (value2.Length/2) + 1;
            }
            else
            {
                halflen = (value1.Length/2) + 1;
            }
            
            string common1 = GetCommonCharacters(value1, value2, halflen);
            string common2 = GetCommonCharacters(value2, value1, halflen);

            // An empty match set would make the division below by common1.Length divide by zero,
            // so it scores 0 instead.
            if (common1.Length == 0 || value2.Length == 0)
            {
                return 0.0;
            }

            // The two passes can find different counts, because each takes the first free match it
            // meets; unequal counts score 0 rather than being compared position by position.
            if (common1.Length != common2.Length)
            {
                return 0.0;
            }
            int transpositions = GetTranspositionCount(common1, common2);

            // For MARTHA and MARHTA: 6 matches each way and 1 transposition give (1 + 1 + 5/6) / 3
            // = 0.9444; a prefix of 3 then adds 0.3 * 0.0556, for 0.9611.
            double jaro = ((common1.Length/(double) value1.Length)+
                          (common2.Length/(double) value2.Length) +
                          ((common1.Length - transpositions)/(double) common1.Length))/3.0;
            if (jaro < 0.0 || jaro > 1.0)
            {
                throw new Exception("scores should be between 0 and 1");
            }
            int prefix = GetCommonPrefixLength(4, value1, value2);
            jaro += (prefix*0.1)*(1.0 - jaro);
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
            // Matched positions in this copy of value2 become '*', so no character of value2 is
            // matched twice.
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


            for (int i = 0; i < value1.Length; i++)
            {
                if (value1[i] != value2[i])
                {
                    returnValue++;
                }
            }
            // A swapped pair shows up as two mismatched positions, so halving counts pairs;
            // integer division drops an odd leftover.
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
            // The prefix is capped at four, so the boost closes at most 40% of the gap to 1.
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
