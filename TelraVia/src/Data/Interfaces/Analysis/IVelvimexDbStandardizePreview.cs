/*
 * Abstract data-access contract for standardize previews: read, create, update and delete by
 * preview ID, plus lookup and deletion keyed by a map column action ID instead.
 */
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbStandardizePreview:IVelvimexBase
    {
        #region Public Methods
        public abstract IVelvimexStandardizePreview Read(int previewID);
        public abstract void Delete(int previewID);
        public abstract IVelvimexStandardizePreview Create(IVelvimexStandardizePreview preview);
        public abstract IVelvimexStandardizePreview Update(IVelvimexStandardizePreview preview);
        public abstract IVelvimexStandardizePreview GetByMapColumnActionID(int mapColumnActionID);
        public abstract void DeleteByMapColumnActionID(int mapColumnActionID);
        #endregion
    }
}
