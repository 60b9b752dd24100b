/*
 * Abstract base for a standardization preview record keyed by PreviewID and MapColumnActionID,
 * with a run time, a run flag and a lazily obtained count of new entries. Subclasses implement
 * reading, saving and deleting. Whenever the count has not been set, it falls back to a query on
 * the preview results.
 */
using System;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexStandardizePreview : Base.IVelvimexBase
    {
        /// <summary>
        /// -1 means the count is unknown and must be queried; any other value is returned directly.
        /// </summary>
        private long _newEntryCount = -1;

        public int PreviewID = 0;
        public int MapColumnActionID = 0;
        public DateTime TimeRun = DateTime.Now;
        public bool RunStandardize = false;

        public abstract void Read(int previewID);

        public abstract void Delete(int previewID);

        public abstract void Save();

        public abstract IVelvimexStandardizePreview GetByMapColumnActionID(int mapColumnActionID);

        public abstract void DeleteByMapColumnActionID(int mapColumnActionID);

        public long NewEntryCount
        {
            get
            {
                long Count = this._newEntryCount;

                // The queried value is not stored back, so each get repeats the query until the
                // setter assigns a count; with PreviewID 7 and nothing set, every read asks the
                // result store for preview 7.
                if (this._newEntryCount == -1)
                {
                    IVelvimexStandardizePreviewResult result = Business.Common.VelvimexRepository.Instance.Factory.CreateStandardizePreviewResult();
                    Count = result.GetPreviewResultsCount(PreviewID);
                }

                return Count;
            }
            set
            {
                this._newEntryCount = value;
            }
        }

        protected void CopyValues(IVelvimexStandardizePreview preview)
        {
            // Reading preview.NewEntryCount may run the query on the other instance, so the copy
            // ends up holding a fixed count rather than -1.
            this.NewEntryCount = preview.NewEntryCount;
            this.PreviewID = preview.PreviewID;
            this.MapColumnActionID = preview.MapColumnActionID;
            this.TimeRun = preview.TimeRun;
            this.RunStandardize = preview.RunStandardize;
        }

        protected void VerifyRequiredFields()
        {
            if (this.MapColumnActionID == 0)
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexStandardizePreview::Missing MapColumnActionID");
            }

            // Both IDs must be nonzero; MapColumnActionID is checked first, so its message wins
            // when both are 0.
            if (this.PreviewID == 0)
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexStandardizePreview::Missing PreviewID");
            }
        }

        protected void ClearPropertyValues()
        {
            this.PreviewID = 0;
            this.MapColumnActionID = 0;
            this.TimeRun = System.DateTime.Now;
            this.RunStandardize = false;
            this._newEntryCount = -1;
        }
    }
}
