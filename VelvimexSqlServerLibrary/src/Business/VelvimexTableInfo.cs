/*
 * Business object for one table's metadata. Save writes the table row through VelvimexDbTableInfo,
 * then gives each column in ColumnInfoList the table ID from the returned row and saves that
 * column. This way the columns of a new table receive the newly created ID. The other methods pass
 * straight to the data layer and copy any returned row into this object.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces;
    
    /// <summary>ConcreteProduct</summary>
    public class VelvimexTableInfo : IVelvimexTableInfo
    {
        internal VelvimexTableInfo()
            : base()
        {
        }

        public override void Read(int tableInfoID)
        {
            base.CopyValues(new VelvimexDbTableInfo().Read(tableInfoID));
        }


        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexTableInfo tableInfo = null;
            // An ID of zero means insert; any other value updates the existing row.
            if (_tableInfoID == 0)
                tableInfo = new VelvimexDbTableInfo().Create(this);
            else
                tableInfo = new VelvimexDbTableInfo().Update(this);

            foreach (IVelvimexColumnInfo columnInfo in this.ColumnInfoList)
            {
                columnInfo.TableInfoID = tableInfo.TableInfoID;
                columnInfo.Save();
            }

            base.CopyValues(tableInfo);
        }

        public override void Delete()
        {
            new VelvimexDbTableInfo().Delete(_tableInfoID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexTableInfo> GetAllTableInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo)
        {
            return new VelvimexDbTableInfo().GetAllTableInfoBySchemaInfoID(schemaInfo);
        }
    }
}
