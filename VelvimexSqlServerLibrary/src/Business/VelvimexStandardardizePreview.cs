/*
 * Persists a standardize preview through a new VelvimexDbStandardizePreview per call. Read, Save
 * and Delete keep this object in step with the stored row by copying the returned record or
 * clearing values. The two map column action methods find or remove the preview tied to that
 * action.
 */
using System.Data.OleDb;

using TelraVia.Data;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Business
{
    public class VelvimexStandardardizePreview:IVelvimexStandardizePreview
    {
        public override void Delete(int previewID)
        {
            VelvimexDbStandardizePreview dbStdzPreview = new VelvimexDbStandardizePreview();
            dbStdzPreview.Delete(previewID);

            // Values are cleared after the delete so this object stops describing a preview that
            // is no longer stored.
            ClearPropertyValues();
        }

        public override void Read(int previewID)
        {
            VelvimexDbStandardizePreview dbStdzPreview = new VelvimexDbStandardizePreview();
            this.CopyValues(dbStdzPreview.Read(previewID));
        }

        public override void Save()
        {
            IVelvimexStandardizePreview stdzPreview = null;
            VelvimexDbStandardizePreview dbStdzPreview = new VelvimexDbStandardizePreview();

            // PreviewID zero means unsaved, so Create inserts the row; otherwise Update writes
            // over it. The returned record is then copied back, which gives a new preview its ID.
            if (this.PreviewID == 0)
            {
                stdzPreview = dbStdzPreview.Create(this);
            }
            else
            {
                stdzPreview = dbStdzPreview.Update(this);
            }
            this.CopyValues(stdzPreview);
        }

        public override IVelvimexStandardizePreview GetByMapColumnActionID(int mapColumnActionID)
        {
            VelvimexDbStandardizePreview dbStdzPreview = new VelvimexDbStandardizePreview();

            // The data layer's object is returned directly rather than loaded into this instance,
            // so this object's own values stay unchanged.
            return dbStdzPreview.GetByMapColumnActionID(mapColumnActionID);
        }

        public override void DeleteByMapColumnActionID(int mapColumnActionID)
        {
            new VelvimexDbStandardizePreview().DeleteByMapColumnActionID(mapColumnActionID);
        }
    }
}
