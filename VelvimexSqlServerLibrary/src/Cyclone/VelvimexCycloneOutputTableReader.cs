using System.Data;

using TelraVia;
using TelraVia.Data;
using TelraVia.Business.Interfaces;

namespace TelraVia.Cyclone
{
    /// <summary>
    /// Thin adapter: each call builds a fresh VelvimexDbCycloneOutputTableReader and forwards its
    /// arguments unchanged, so no state is kept between calls.
    /// </summary>
    public class VelvimexCycloneOutputTableReader : IVelvimexCycloneOutputTableReader
    {
        public override DataSet ReadTable(int mapID)
        {
            return new VelvimexDbCycloneOutputTableReader().ReadTable(mapID);
        }

        public override DataSet ReadColumn(string schemaName, string tableName, string columnName,
            string columnValue, int sourceID)
        {
            return new VelvimexDbCycloneOutputTableReader().ReadColumn(schemaName, tableName,
                columnName, columnValue, sourceID);
        }
    }
}
