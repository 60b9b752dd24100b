/*
 * Encodes a word into two phonetic codes of up to four characters each, a primary and a secondary.
 * Encode resets the per-call fields and walks the word left to right, one switch case per letter.
 * Each case appends to both codes through Add and advances the index past every letter it
 * consumed. C, G and S are handled in EncodeC, EncodeG and EncodeS, which return the next index.
 * Is, At and Vowel read the padded word for look-behind and look-ahead. Because the word and both
 * builders are instance fields rebuilt on each call, one instance must not encode two words at the
 * same time.
 */
using System;
using System.Text;

namespace TelraVia.StringComparisons
{
    /// <summary>
    /// Double Metaphone (Lawrence Philips, 2000): a primary and an alternate phonetic code of at
    /// most four characters for a word, so that names that sound alike get a code in common, e.g.
    /// Smith gives SM0/XMT and Schmidt XMT/SMT. '0' stands for "th", 'X' for "sh"/"ch".
    /// </summary>
    public class VelvimexDoubleMetaphone
    {
        private const int MAX_LENGTH = 4;

        // The word in upper case, padded with spaces so look-ahead past the end reads ' '.
        private string _word;
        /// <summary>
        /// Index of the last real letter, before the padding; -1 for an empty word. Rules that test
        /// for the end of the word compare against this rather than the padded length.
        /// </summary>
        private int _last;
        /// <summary>
        /// Both builders grow together, and an empty string on one side lets the two codes diverge.
        /// </summary>
        private StringBuilder _primary;
        private StringBuilder _secondary;

        public VelvimexDoubleMetaphoneResult Encode(string word)
        {
            VelvimexDoubleMetaphoneResult result = new VelvimexDoubleMetaphoneResult();
            result.Word = word ?? string.Empty;
            // Trimming before upper-casing means surrounding spaces neither count toward length
            // nor shift positions that rules test, such as i == 0.
            _word = result.Word.Trim().ToUpperInvariant();
            int length = _word.Length;
            _last = length - 1;
            // Five spaces cover the longest look-ahead from the last letter, so Is(i + 2, "ER") or
            // At(i + 4) near the end compares against spaces instead of failing.
            _word += "     ";
            _primary = new StringBuilder();
            _secondary = new StringBuilder();
            // Decided once for the whole word, even a multi-word one, and passed to the G and S
            // helpers. Any W or K, or CZ, turns off several Romance-language alternatives further
            // down.
            bool slavoGermanic = _word.IndexOfAny(new char[] { 'W', 'K' }) >= 0 || _word.Contains("CZ");

            // For an empty or all-space word the loop never runs and both codes come back empty.
            int i = 0;
            // Silent first letter: GNOME, KNIGHT, PNEUMA, WRIGHT, PSALM.
            if (Is(0, "GN", "KN", "PN", "WR", "PS"))
                i = 1;
            // An initial X sounds as S (Xavier).
            if (At(0) == 'X')
            {
                Add("S");
                i = 1;
            }

            // Stops when both codes have at least four characters or the letters run out. A
            // two-letter Add such as "KS" can push a code past four, and Cut trims it afterward.
            while (i < length && (_primary.Length < MAX_LENGTH || _secondary.Length < MAX_LENGTH))
            {
                // Every case must move i forward, or the loop never ends. Spaces, digits and
                // unlisted letters fall to the default case and are skipped.
                switch (At(i))
                {
                    case 'A': case 'E': case 'I': case 'O': case 'U': case 'Y':
                        // Vowels only count at the start of the word.
                        if (i == 0)
                            Add("A");
                        i++;
                        break;
                    case 'B':
                        Add("P");
                        // A doubled letter is one sound, so ABBOT yields a single P.
                        i += At(i + 1) == 'B' ? 2 : 1;
                        break;
                    case '\u00C7':
                        Add("S");
                        i++;
                        break;
                    case 'C':
                        i = EncodeC(i);
                        break;
                    case 'D':
                        // EDGE: at i = 1 DG is followed by E, so J is added and i jumps to 4.
                        // EDGAR has A after DG, giving TK.
                        if (Is(i, "DG"))
                        {
                            // EDGE gives J, EDGAR gives TK.
                            if (Is(i + 2, "I", "E", "Y")) { Add("J"); i += 3; }
                            else { Add("TK"); i += 2; }
                        }
                        else
                        {
                            // DT and DD are consumed together as one T.
                            Add("T");
                            i += Is(i, "DT", "DD") ? 2 : 1;
                        }
                        break;
                    case 'F':
                        Add("F");
                        i += At(i + 1) == 'F' ? 2 : 1;
                        break;
                    case 'G':
                        i = EncodeG(i, slavoGermanic);
                        break;
                    case 'H':
                        // H sounds only between vowels or at the start before a vowel.
                        if ((i == 0 || Vowel(i - 1)) && Vowel(i + 1)) { Add("H"); i += 2; }
                        else i++;
                        break;
                    case 'J':
                        // The SAN test looks at the start of the word, so every J in SAN JACINTO
                        // is coded H.
                        if (Is(i, "JOSE") || Is(0, "SAN "))
                        {
                            // Spanish JOSE, SAN JACINTO.
                            if ((i == 0 && At(i + 4) == ' ') || Is(0, "SAN ")) Add("H");
                            else Add("J", "H");
                            i++;
                            break;
                        }
                        // An initial J that is not JOSE gives J in the primary and A in the
                        // secondary, as in JOHN.
                        if (i == 0) Add("J", "A");
                        else if (Vowel(i - 1) && !slavoGermanic && (At(i + 1) == 'A' || At(i + 1) == 'O')) Add("J", "H");
                        else if (i == _last) Add("J", "");
                        else if (!Is(i + 1, "L", "T", "K", "S", "N", "M", "B", "Z") && !Is(i - 1, "S", "K", "L")) Add("J");
                        // A doubled J is skipped together with this one, whichever branch above
                        // added a code.
                        i += At(i + 1) == 'J' ? 2 : 1;
                        break;
                    case 'K':
                        Add("K");
                        i += At(i + 1) == 'K' ? 2 : 1;
                        break;
                    case 'L':
                        if (At(i + 1) == 'L')
                        {
                            // Spanish -ILLO, -ILLA, -ALLE: the L may be silent.
                            if ((i == _last - 2 && Is(i - 1, "ILLO", "ILLA", "ALLE"))
                                || ((Is(_last - 1, "AS", "OS") || Is(_last, "A", "O")) && Is(i - 1, "ALLE")))
                                Add("L", "");
                            else
                                Add("L");
                            i += 2;
                        }
                        else
                        {
                            Add("L");
                            i++;
                        }
                        break;
                    case 'M':
                        // DUMB: M at i = 2, Is(1, "UMB") holds and i + 1 equals _last, so i += 2
                        // skips the B, giving TM.
                        Add("M");
                        // DUMB, THUMB, DUMBER: the B after M is silent.
                        i += ((Is(i - 1, "UMB") && (i + 1 == _last || Is(i + 2, "ER"))) || At(i + 1) == 'M') ? 2 : 1;
                        break;
                    case 'N':
                        Add("N");
                        i += At(i + 1) == 'N' ? 2 : 1;
                        break;
                    case '\u00D1':
                        Add("N");
                        i++;
                        break;
                    case 'P':
                        if (At(i + 1) == 'H') { Add("F"); i += 2; }
                        else { Add("P"); i += Is(i + 1, "P", "B") ? 2 : 1; }
                        break;
                    case 'Q':
                        Add("K");
                        i += At(i + 1) == 'Q' ? 2 : 1;
                        break;
                    case 'R':
                        // French final -IER (ROGIER) may drop the R.
                        if (i == _last && !slavoGermanic && Is(i - 2, "IE") && !Is(i - 4, "ME", "MA")) Add("", "R");
                        else Add("R");
                        i += At(i + 1) == 'R' ? 2 : 1;
                        break;
                    case 'S':
                        i = EncodeS(i, slavoGermanic);
                        break;
                    case 'T':
                        // TION, TIA and TCH move three places, so in NATION the N after TIO is
                        // still coded.
                        if (Is(i, "TION") || Is(i, "TIA", "TCH")) { Add("X"); i += 3; }
                        else if (Is(i, "TH") || Is(i, "TTH"))
                        {
                            // THOMAS, THAMES and Germanic names keep a hard T.
                            if (Is(i + 2, "OM", "AM") || Is(0, "VAN ", "VON ") || Is(0, "SCH")) Add("T");
                            else Add("0", "T");
                            i += 2;
                        }
                        else
                        {
                            Add("T");
                            i += Is(i + 1, "T", "D") ? 2 : 1;
                        }
                        break;
                    case 'V':
                        Add("F");
                        i += At(i + 1) == 'V' ? 2 : 1;
                        break;
                    case 'W':
                        if (Is(i, "WR")) { Add("R"); i += 2; break; }
                        // This branch does not advance i or break, so the ending tests below still
                        // run for an initial W.
                        if (i == 0 && (Vowel(i + 1) || Is(i, "WH")))
                        {
                            if (Vowel(i + 1)) Add("A", "F");
                            else Add("A");
                        }
                        // Final W after a vowel, Polish -SKI/-SKY endings and SCH words add F to
                        // the secondary code only.
                        if ((i == _last && Vowel(i - 1)) || Is(i - 1, "EWSKI", "EWSKY", "OWSKI", "OWSKY") || Is(0, "SCH"))
                        {
                            Add("", "F");
                            i++;
                        }
                        else if (Is(i, "WICZ", "WITZ"))
                        {
                            Add("TS", "FX");
                            i += 4;
                        }
                        else
                            i++;
                        break;
                    case 'X':
                        // French final -IAU, -EAU, -AU, -OU: the X is silent.
                        if (!(i == _last && (Is(i - 3, "IAU", "EAU") || Is(i - 2, "AU", "OU"))))
                            Add("KS");
                        // XC and XX are consumed as one KS sound.
                        i += Is(i + 1, "C", "X") ? 2 : 1;
                        break;
                    case 'Z':
                        if (At(i + 1) == 'H') { Add("J"); i += 2; break; }
                        // Italian ZZO/ZZI/ZZA, or a Z inside a Slavic or Germanic word not after
                        // T, may be TS.
                        if (Is(i + 1, "ZO", "ZI", "ZA") || (slavoGermanic && i > 0 && At(i - 1) != 'T')) Add("S", "TS");
                        else Add("S");
                        i += At(i + 1) == 'Z' ? 2 : 1;
                        break;
                    default:
                        i++;
                        break;
                }
            }

            // Codes longer than four characters are cut; shorter ones are returned as they are.
            result.PrimaryMetaphone = Cut(_primary);
            result.SecondaryMetaphone = Cut(_secondary);
            return result;
        }

        /// <summary>
        /// Returns the index just past the letters this C consumed; Encode assigns it straight to
        /// i.
        /// </summary>
        private int EncodeC(int i)
        {
            // Germanic -ACH- (BACHER, MACHER) is K, but not in BACHI or MACHE.
            if (i > 1 && !Vowel(i - 2) && Is(i - 1, "ACH") && At(i + 2) != 'I' && (At(i + 2) != 'E' || Is(i - 2, "BACHER", "MACHER")))
            {
                Add("K");
                return i + 2;
            }
            // CAESAR skips the A as well, so AE is not read separately.
            if (i == 0 && Is(i, "CAESAR")) { Add("S"); return i + 2; }
            if (Is(i, "CHIA")) { Add("K"); return i + 2; }
            if (Is(i, "CH"))
            {
                if (i > 0 && Is(i, "CHAE"))
                    Add("K", "X");
                // Greek roots at the start: CHARACTER, CHARISMA, CHORUS, CHYMIST, CHEMISTRY.
                else if (i == 0 && (Is(i + 1, "HARAC", "HARIS") || Is(i + 1, "HOR", "HYM", "HIA", "HEM")) && !Is(0, "CHORE"))
                    Add("K");
                else if (Is(0, "VAN ", "VON ") || Is(0, "SCH") || Is(i - 2, "ORCHES", "ARCHIT", "ORCHID") || Is(i + 2, "T", "S")
                    || ((Is(i - 1, "A", "O", "U", "E") || i == 0) && Is(i + 2, "L", "R", "N", "M", "B", "H", "F", "V", "W", " ")))
                    Add("K");
                else if (i > 0)
                {
                    if (Is(0, "MC")) Add("K");
                    else Add("X", "K");
                }
                else
                    Add("X");
                // Every CH branch consumes both letters, so the H never reaches the H case.
                return i + 2;
            }
            if (Is(i, "CZ") && !Is(i - 2, "WICZ")) { Add("S", "X"); return i + 2; }
            if (Is(i + 1, "CIA")) { Add("X"); return i + 3; }
            // Double C, but not in MCCLELLAN.
            if (Is(i, "CC") && !(i == 1 && At(0) == 'M'))
            {
                if (Is(i + 2, "I", "E", "H") && !Is(i + 2, "HU"))
                {
                    // ACCIDENT, SUCCEED give KS; Italian BACCI gives X.
                    if ((i == 1 && At(i - 1) == 'A') || Is(i - 1, "UCCEE", "UCCES")) Add("KS");
                    else Add("X");
                    return i + 3;
                }
                Add("K");
                return i + 2;
            }
            // The following K, G or Q is silent after C.
            if (Is(i, "CK", "CG", "CQ")) { Add("K"); return i + 2; }
            if (Is(i, "CI", "CE", "CY"))
            {
                // CIO, CIE and CIA let the secondary code use X.
                if (Is(i, "CIO", "CIE", "CIA")) Add("S", "X");
                else Add("S");
                return i + 2;
            }
            Add("K");
            // MAC CAFFREY, MAC GREGOR: the second word's C, Q or G goes with this K.
            if (Is(i + 1, " C", " Q", " G")) return i + 3;
            // CE and CI are excluded so the next C can still be coded soft, as in a following CE.
            if (Is(i + 1, "C", "K", "Q") && !Is(i + 1, "CE", "CI")) return i + 2;
            return i + 1;
        }

        /// <summary>
        /// Returns the index just past the letters this G consumed.
        /// </summary>
        private int EncodeG(int i, bool slavoGermanic)
        {
            if (At(i + 1) == 'H')
            {
                // After a consonant, GH is a hard K.
                if (i > 0 && !Vowel(i - 1)) { Add("K"); return i + 2; }
                if (i == 0)
                {
                    // GHISLANE gives J, GHENT gives K.
                    Add(At(i + 2) == 'I' ? "J" : "K");
                    return i + 2;
                }
                // Parker's rule: HUGH, BOUGH, BROUGHTON have a silent GH.
                if ((i > 1 && Is(i - 2, "B", "H", "D")) || (i > 2 && Is(i - 3, "B", "H", "D")) || (i > 3 && Is(i - 4, "B", "H")))
                    return i + 2;
                // LAUGH, COUGH, TOUGH give F.
                if (i > 2 && At(i - 1) == 'U' && Is(i - 3, "C", "G", "L", "R", "T")) Add("F");
                else if (At(i - 1) != 'I') Add("K");
                return i + 2;
            }
            if (At(i + 1) == 'N')
            {
                // AGNES: GN at i = 1 after a vowel gives KN in the primary and N in the secondary.
                if (i == 1 && Vowel(0) && !slavoGermanic) Add("KN", "N");
                else if (!Is(i + 2, "EY") && !slavoGermanic) Add("N", "KN");
                else Add("KN");
                return i + 2;
            }
            // TAGLIARO.
            if (Is(i + 1, "LI") && !slavoGermanic) { Add("KL", "L"); return i + 2; }
            // GY, GE-, GI- at the start.
            if (i == 0 && (At(i + 1) == 'Y' || Is(i + 1, "ES", "EP", "EB", "EL", "EY", "IB", "IL", "IN", "IE", "EI", "ER")))
            {
                Add("K", "J");
                return i + 2;
            }
            // -GER-, -GY-, but not DANGER, RANGER, MANGER, nor after E or I, nor RGY, OGY.
            if ((Is(i + 1, "ER") || At(i + 1) == 'Y') && !Is(0, "DANGER", "RANGER", "MANGER") && !Is(i - 1, "E", "I") && !Is(i - 1, "RGY", "OGY"))
            {
                Add("K", "J");
                return i + 2;
            }
            // Italian BIAGGI and soft G before E, I, Y.
            if (Is(i + 1, "E", "I", "Y") || Is(i - 1, "AGGI", "OGGI"))
            {
                // Germanic names and GET keep a hard G.
                if (Is(0, "VAN ", "VON ") || Is(0, "SCH") || Is(i + 1, "ET")) Add("K");
                else if (Is(i + 1, "IER ")) Add("J");
                else Add("J", "K");
                return i + 2;
            }
            Add("K");
            // A doubled G is consumed as one K.
            return At(i + 1) == 'G' ? i + 2 : i + 1;
        }

        /// <summary>
        /// Returns the index just past the letters this S consumed.
        /// </summary>
        private int EncodeS(int i, bool slavoGermanic)
        {
            // ISLAND, CARLYSLE: silent S.
            if (Is(i - 1, "ISL", "YSL")) return i + 1;
            // Only the S is consumed; the U, G, A and R are coded by their own cases.
            if (i == 0 && Is(i, "SUGAR")) { Add("X", "S"); return i + 1; }
            if (Is(i, "SH"))
            {
                // Germanic -HEIM, -HOEK, -HOLM, -HOLZ.
                Add(Is(i + 1, "HEIM", "HOEK", "HOLM", "HOLZ") ? "S" : "X");
                return i + 2;
            }
            if (Is(i, "SIO", "SIA"))
            {
                if (slavoGermanic) Add("S");
                else Add("S", "X");
                return i + 3;
            }
            // SMITH and SCHMIDT share X; SNIDER and SCHNEIDER share S.
            if ((i == 0 && Is(i + 1, "M", "N", "L", "W")) || Is(i + 1, "Z"))
            {
                Add("S", "X");
                // SZ consumes the Z too; SM, SN, SL and SW consume only the S.
                return Is(i + 1, "Z") ? i + 2 : i + 1;
            }
            if (Is(i, "SC"))
            {
                if (At(i + 2) == 'H')
                {
                    // Dutch SCHOOL, SCHOOLER, SCHENKER.
                    if (Is(i + 3, "OO", "ER", "EN", "UY", "ED", "EM"))
                    {
                        if (Is(i + 3, "ER", "EN")) Add("X", "SK");
                        else Add("SK");
                    }
                    else if (i == 0 && !Vowel(3) && At(3) != 'W') Add("X", "S");
                    else Add("X");
                }
                else if (Is(i + 2, "I", "E", "Y")) Add("S");
                else Add("SK");
                // Every SC branch consumes three letters, including SCI, SCE and SCY, which are
                // coded as S alone.
                return i + 3;
            }
            // French final -AIS, -OIS.
            if (i == _last && Is(i - 2, "AI", "OI")) Add("", "S");
            else Add("S");
            // SS and SZ are consumed as one S.
            return Is(i + 1, "S", "Z") ? i + 2 : i + 1;
        }

        /// <summary>
        /// True when the text at start equals one of the options (all of one length). A start
        /// before the word never matches.
        /// </summary>
        private bool Is(int start, params string[] options)
        {
            // A negative start returns false, so look-behind such as Is(i - 1, ...) at i = 0 is
            // harmless. At least one option must be passed, because its length sets how much text
            // is compared.
            if (start < 0 || start + options[0].Length > _word.Length)
                return false;
            string part = _word.Substring(start, options[0].Length);
            return Array.IndexOf(options, part) >= 0;
        }

        private char At(int index)
        {
            // Beyond the padding or before the start this gives '\0', which no case or rule treats
            // as a letter.
            return index >= 0 && index < _word.Length ? _word[index] : '\0';
        }

        private bool Vowel(int index)
        {
            char c = At(index);
            // Padding spaces and out-of-range positions both count as non-vowels.
            return c != '\0' && "AEIOUY".IndexOf(c) >= 0;
        }

        private void Add(string both)
        {
            Add(both, both);
        }

        /// <summary>
        /// Passing "" for one side adds a sound to only the other code, as the R of ROGIER shows.
        /// </summary>
        private void Add(string primary, string secondary)
        {
            _primary.Append(primary);
            _secondary.Append(secondary);
        }

        private static string Cut(StringBuilder code)
        {
            // Keeps the first four characters, so a primary built as KMPKS becomes KMPK.
            return code.Length > MAX_LENGTH ? code.ToString(0, MAX_LENGTH) : code.ToString();
        }
    }
}
