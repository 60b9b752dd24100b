/*
 * Abstract data-access contract for standardize preview results. It counts results for a preview
 * as a long, and creates, updates and deletes single results. It inserts unmatched results for a
 * map column action ID and answers IsDataExistInDmnRslt for a column and map ID pair.
 */
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbStandardizePreviewResult:IVelvimexBase
    {

        #region Public Methods
        public abstract long GetPreviewResultsCount(int previewID);
        public abstract void Delete(int previewResultID);
        public abstract IVelvimexStandardizePreviewResult Create(IVelvimexStandardizePreviewResult result);
        public abstract IVelvimexStandardizePreviewResult CreatePreviewResult(IVelvimexStandardizePreviewResult result);
        public abstract IVelvimexStandardizePreviewResult Update(IVelvimexStandardizePreviewResult result);
        public abstract void InsertUnmatchedResults(int mapColumnActionID);
        public abstract int IsDataExistInDmnRslt(int ColumnID, int MapID);
        #endregion
    }
}
