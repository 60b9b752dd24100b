using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Model wrapper for a relationship finder result, stored through VelvimexDbRelFinderResult.
    /// </summary>
    public class VelvimexRelFinderResult : IVelvimexRelFinderResult
    {
        public override void Read(int relFinderResultID)
        {
            this.CopyValues(new VelvimexDbRelFinderResult().Read(relFinderResultID));
        }

        /// <summary>
        /// Saves this instance of data to the repository.
        /// </summary>
        public override void Save()
        {
            base.VerifyRequiredFields();

            IVelvimexRelFinderResult result = null;

            // An id of 0 means the record is new. Create assigns the id, and CopyValues stores it
            // on this instance.
            if (_relFinderResultID == 0)
            {
                //  The relFinder result ID was not specified, so this is a completely new result,
                //  so we create a new result in the repository.
                result = new VelvimexDbRelFinderResult().Create(this);
            }
            else
            {
                //  We found the result in the repository and updated it, returning te updated instance.
                result = new VelvimexDbRelFinderResult().Update(this);
            }

            //  Copy the values to our own instance.
            this.CopyValues(result);
        }

        /// <summary>
        /// Delete this instance from the repository.
        /// </summary>
        public override void Delete()
        {
            // The repository delete runs before the local values are cleared, so the id is still
            // set when it is passed.
            new VelvimexDbRelFinderResult().Delete(_relFinderResultID);
            //  Clear our own values now.
            base.ClearPropertyValues();
        }

        /// <summary>
        /// The results are limited both to the column and to the given map.
        /// </summary>
        public override List<IVelvimexRelFinderResult> GetLastRelFinderResultsByColumnID(int columnID, int MapID)
        {
            return new VelvimexDbRelFinderResult().GetLastRelFinderResultsByColumnID(columnID, MapID);
        }
    }
}
