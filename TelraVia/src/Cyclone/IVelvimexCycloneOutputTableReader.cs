/*
 * Abstract reader that returns a map's output table, or the rows matching one column value, as
 * DataSets.
 */
using System.Data;
using TelraVia.Base;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexCycloneOutputTableReader : IVelvimexBase
    {
        public abstract DataSet ReadTable(int mapID);
        public abstract DataSet ReadColumn(string schemaName, string tableName, string columnName, string columnValue, int sourceID);
    }
}
