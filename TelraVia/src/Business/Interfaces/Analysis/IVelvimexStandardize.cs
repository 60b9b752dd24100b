/*
 * Abstract contract for producing standardization previews. One method works from a map column
 * action. The duping variants take a session table, view, column or view column plus a final
 * column name, source ID and duping standardization ID, and the last takes a source connection
 * string and SQL statement.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexStandardize : Base.IVelvimexBase
    {
        public abstract IVelvimexStandardizePreview PreviewStandardization(IVelvimexMapColumnAction mapColumnAction);
        public abstract IVelvimexStandardizePreview PreviewDupingStandardizeTable(IVelvimexSessionTable table, string finalColName, int SourceID, int dupingStandID);
        public abstract IVelvimexStandardizePreview PreviewDupingStandardizeView(IVelvimexSessionView table, string finalColName, int SourceID, int dupingStandID);
        public abstract IVelvimexStandardizePreview PreviewDupingStandardizeColumn(IVelvimexSessionColumn column, string finalColName, int SourceID, int dupingStandID);
        public abstract IVelvimexStandardizePreview PreviewDupingStandardizeViewColumn(IVelvimexSessionViewColumn column, string finalColName, int SourceID, int dupingStandID);
        public abstract IVelvimexStandardizePreview PreviewSSISDupingStandardizeColumn(string SourceConn, int dupingStandID, string sqlStatement);
    }
}
