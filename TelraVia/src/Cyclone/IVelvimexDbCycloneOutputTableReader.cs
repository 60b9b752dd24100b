/*
 * Abstract data-access counterpart of the output table reader, with the same two DataSet-returning
 * methods.
 */
using System.Data;
using TelraVia.Base;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDbCycloneOutputTableReader : IVelvimexBase
    {
        abstract public DataSet ReadTable(int mapID);
        abstract public DataSet ReadColumn(string schemaName, string tableName, string columnName,string columnValue,int sourceID);
    }
}
