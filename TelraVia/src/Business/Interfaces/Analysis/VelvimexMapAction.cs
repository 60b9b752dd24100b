/*
 * Names sixteen actions, numbered implicitly from None at 0 to StandardizePreview at 15. Inserting
 * or reordering a member shifts the integer of every member after it.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public enum VelvimexMapAction
    {
        None,
        Profile,
        Relationship,
        Domain,
        Pattern,
        UserStat,
        StandardizeRecommendation,
        VelvimexCyclone,
        DQGlobal,
        DomainStat,
        VELVIMEXAddressCorrection,
        VelvimexDupingSingleColumn,
        FuzzyRelationship,
        VelvimexDupingConcatenated,
        ProcessMapUserStat,
        StandardizePreview
    }
}
