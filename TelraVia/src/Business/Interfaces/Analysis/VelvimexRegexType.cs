/*
 * Numbering starts at 1, so a default-initialized value of 0 matches no member.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public enum VelvimexRegexType
    {
        Find_Pattern = 1,
        Replace_Pattern = 2,
        Validation_Pattern = 3
    }
}
