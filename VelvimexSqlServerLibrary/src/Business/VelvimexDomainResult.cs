using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Represents the persisted data for a Domain Analysis performed on a repository entity.
    /// </summary>
    public class VelvimexDomainResult : IVelvimexDomainResult
    {
        /// <summary>
        /// Reads the stored domain result with the specified domain result id.
        /// </summary>
        /// <param name="domainResultID">The id of the specific domain result to retrieve from the repository.</param>
        public override void Read(int domainResultID)
        {
            // Replaces this instance's values with the stored record.
            this.CopyValues(new VelvimexDbDomainResult().Read(domainResultID));
        }

        /// <summary>
        /// Saves this instance of data to the repository.
        /// </summary>
        public override void Save()
        {
            base.VerifyRequiredFields();

            IVelvimexDomainResult result = null;

            // An id of 0 marks an unsaved result. After Create, CopyValues stores the assigned id,
            // so the next Save calls Update.
            if (_domainResultID == 0)
            {
                //  The domain result ID was not specified, so this is a completely new result,
                //  so we create a new result in the repository.
                result = new VelvimexDbDomainResult().Create(this);
            }
            else
            {
                //  We found the result in the repository and updated it, returning te updated instance.
                result = new VelvimexDbDomainResult().Update(this);
            }

            //  Copy the values to our own instance.
            this.CopyValues(result);
        }

        /// <summary>
        /// Delete this instance from the repository.
        /// </summary>
        public override void Delete()
        {
            // The delete uses the current id. After that, ClearPropertyValues resets this
            // instance.
            new VelvimexDbDomainResult().Delete(_domainResultID);
            //  Clear our own values now.
            base.ClearPropertyValues();
        }

        /// <summary>
        /// Loads the domain result by column id into this instance, not by domain result id.
        /// </summary>
        public override void ReadDomainInfoByColID(int columnID)
        {
            this.CopyValues(new VelvimexDbDomainResult().ReadDomainInfoByColID(columnID));
        }
        /// <summary>
        /// Returns the ids of the columns in the domain analysis for the given job.
        /// </summary>
        public override List<int> ReadColumnIDsinDomain(int jobID)
        {
            return new VelvimexDbDomainResult().ReadColumnIDsinDomain(jobID);
        }

        public override List<IVelvimexDomainResult> GetLastDomainResultByColumnID(int columnID)
        {
            return new VelvimexDbDomainResult().GetLastDomainResultByColumnID(columnID);
        }

        /// <summary>
        /// upperBound is passed to the data layer unchanged to limit the pattern values read.
        /// </summary>
        public override List<VelvimexDomainPatternValue> GetDomainPatternValuesByColumnID(int columnID, int upperBound)
        {
            return new VelvimexDbDomainResult().GetDomainPatternValuesByColumnID(columnID, upperBound);
        }

        public override bool HasSpecialCharacters(int columnID)
        {
            return new VelvimexDbDomainResult().HasSpecialCharacters(columnID);
        }
    }
}
