/*
 * Declares the abstract base an analyzer derives from, with two ways to run a job over a list of
 * column map actions.
 */
using System.Collections.Generic;

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// An interface for Analyzers for this framework.
    /// </summary>
    public abstract class IVelvimexAnalyzer : Base.IVelvimexBase
    {
        /// <summary>
        /// Takes the unique-percent threshold and each fast or stat option as separate arguments.
        /// </summary>
        public abstract void RunJob(IVelvimexJob job, List<IVelvimexMapColumnAction> mapColumnActions, int UniquePercentThreshold,
                                    bool useFastDomain, bool useFastRelationship, bool useFastFuzzyRelationship, bool useDomainStat);

        /// <summary>
        /// Takes one user profile setting in place of the threshold and the four flags.
        /// </summary>
        public abstract void RunJob(IVelvimexJob job, List<IVelvimexMapColumnAction> mapColumnActions,  UserProfile.IVelvimexUserProfileSetting userProfileSetting);
    }
}
