using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Model wrapper for a fuzzy relationship finder result, stored through
    /// VelvimexDbFuzzyRelFinderResult.
    /// </summary>
    public class VelvimexFuzzyRelFinderResult : IVelvimexFuzzyRelFinderResult
    {
        public override void Read(int fuzzyRelFinderResultID)
        {
            this.CopyValues(new VelvimexDbFuzzyRelFinderResult().Read(fuzzyRelFinderResultID));
        }

        /// <summary>
        /// Saves this instance of data to the repository.
        /// </summary>
        public override void Save()
        {
            base.VerifyRequiredFields();

            IVelvimexFuzzyRelFinderResult result = null;

            // An id of 0 means the record was never stored. Create assigns an id, and CopyValues
            // copies it back, so a second Save updates the record.
            if (_fuzzyRelFinderResultID == 0)
            {
                //  The fuzzyRelFinder result ID was not specified, so this is a completely new result,
                //  so we create a new result in the repository.
                result = new VelvimexDbFuzzyRelFinderResult().Create(this);
            }
            else
            {
                //  We found the result in the repository and updated it, returning te updated instance.
                result = new VelvimexDbFuzzyRelFinderResult().Update(this);
            }

            //  Copy the values to our own instance.
            this.CopyValues(result);
        }

        /// <summary>
        /// Delete this instance from the repository.
        /// </summary>
        public override void Delete()
        {
            // Uses the current id before ClearPropertyValues resets it.
            new VelvimexDbFuzzyRelFinderResult().Delete(_fuzzyRelFinderResultID);
            //  Clear our own values now.
            base.ClearPropertyValues();        
        }

        /// <summary>
        /// Returns only the results for both the column and the map given.
        /// </summary>
        public override List<IVelvimexFuzzyRelFinderResult> GetLastFuzzyRelFinderResultsByColumnID(int columnID, int MapID)
        {
            return new VelvimexDbFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(columnID, MapID);
        }
    }
}
