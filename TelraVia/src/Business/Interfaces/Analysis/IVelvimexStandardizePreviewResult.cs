/*
 * Abstract base for one row of standardization preview results, with public fields for the IDs and
 * the preview value. Subclasses implement counting, saving and deleting, plus the insert and
 * existence check keyed by map column action, column and map.
 */
using System;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexStandardizePreviewResult : Base.IVelvimexBase
    {
        public int PreviewResultID = 0;
        public int PreviewID = 0;
        public string PreviewValue = string.Empty;
        public int ColumnID = 0;
        public int ReplacementTypeID = 0;
        public int MapID = 0;

        public abstract long GetPreviewResultsCount(int previewID);

        public abstract void Delete(int previewResultID);

        public abstract void Save();

        public abstract long SavePreviewResult();

        public abstract void InsertUnmatchedResults(int mapColumnActionID);

        public abstract int IsDataExistInDmnRslt(int ColumnID, int MapID);

        protected void CopyValues(IVelvimexStandardizePreviewResult result)
        {
            // Only PreviewResultID, PreviewID and PreviewValue are copied; ColumnID,
            // ReplacementTypeID and MapID keep their current values, and ClearPropertyValues
            // likewise resets just the first three.
            this.PreviewResultID = result.PreviewResultID;
            this.PreviewID = result.PreviewID;
            this.PreviewValue = result.PreviewValue;
        }

        protected void VerifyRequiredFields()
        {
            if (this.PreviewID == 0)
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexStandardizePreview::Missing PreviewID");
            }
        }

        protected void ClearPropertyValues()
        {
            this.PreviewResultID = 0;
            this.PreviewID = 0;
            this.PreviewValue = String.Empty;
        }
    }
}
