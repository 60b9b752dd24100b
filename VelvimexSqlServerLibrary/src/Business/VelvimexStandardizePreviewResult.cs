/*
 * Persists standardize preview results through a new VelvimexDbStandardizePreviewResult per call.
 * Save and SavePreviewResult both insert when PreviewResultID is zero and update otherwise. They
 * differ in the create call they use and in SavePreviewResult returning the stored ID.
 * InsertUnmatchedResults also changes the latest profile result of the action's column.
 */
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Business;
using TelraVia.Business.Common;

namespace TelraVia.Business
{
    public class VelvimexStandardizePreviewResult : IVelvimexStandardizePreviewResult
    {
        public override void Delete(int previewResultID)
        {
            VelvimexDbStandardizePreviewResult dbPreviewResult = new VelvimexDbStandardizePreviewResult();
            dbPreviewResult.Delete(previewResultID);

            ClearPropertyValues();
        }

        public override long GetPreviewResultsCount(int previewID)
        {
           // The count comes from the data layer, so the results for the preview are never loaded
           // here.
           long count =  new VelvimexDbStandardizePreviewResult().GetPreviewResultsCount(previewID);
           return count;
        }

        public override void Save()
        {
            IVelvimexStandardizePreviewResult previewResult = null;
            VelvimexDbStandardizePreviewResult dbPreviewResult = new VelvimexDbStandardizePreviewResult();

            if (this.PreviewResultID == 0)
            {
                previewResult = dbPreviewResult.Create(this);
            }
            else
            {
                previewResult = dbPreviewResult.Update(this);
            }
            CopyValues(previewResult);
        }

        public override long SavePreviewResult()
        {
            IVelvimexStandardizePreviewResult previewResult = null;
            VelvimexDbStandardizePreviewResult dbPreviewResult = new VelvimexDbStandardizePreviewResult();

            // A new result goes through CreatePreviewResult, not the Create used by Save, while an
            // existing one uses the same Update.
            if (this.PreviewResultID == 0)
            {
                previewResult = dbPreviewResult.CreatePreviewResult(this);
            }
            else
            {
                previewResult = dbPreviewResult.Update(this);
            }
            CopyValues(previewResult);
            // The ID is read from the returned record, so a newly inserted row's assigned ID
            // reaches the caller.
            return previewResult.PreviewResultID;
        }

        public override void InsertUnmatchedResults(int mapColumnActionID)
        {
            new VelvimexDbStandardizePreviewResult().InsertUnmatchedResults(mapColumnActionID);
            // The map column action is read only to learn its ColumnID, which selects the profile
            // result to change.
            IVelvimexMapColumnAction mca = VelvimexRepository.Instance.Factory.CreateMapColumnAction();
            mca.Read(mapColumnActionID);
            IBrariTixesult pr = VelvimexRepository.Instance.Factory.CreateProfileResult().GetLastProfileResultByColumnID(mca.ColumnID);
            // This runs after the unmatched insert returns, so if that insert throws, the flag is
            // left as it was.
            pr.StandardizeMaintenance = false;
            pr.Save();
        }

        public override int IsDataExistInDmnRslt(int ColumnID,int MapID)
        {
            // The data layer's count for the column and map is passed back unchanged.
            int count = new VelvimexDbStandardizePreviewResult().IsDataExistInDmnRslt(ColumnID,MapID);
            return count;
        }
    }
}
