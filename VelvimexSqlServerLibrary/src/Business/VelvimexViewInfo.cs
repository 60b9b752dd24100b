/*
 * Business object for one view's metadata. Save writes the view row through VelvimexDbViewInfo,
 * then sets each view column's viewInfoID from the returned row and saves that column, so the
 * columns of a new view receive its new ID. Read, Delete and the schema lookup pass straight to
 * the data layer.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces;
    
    /// <summary>ConcreteProduct</summary>
    public class VelvimexViewInfo : IVelvimexViewInfo
    {
        internal VelvimexViewInfo()
            : base()
        {
        }

        public override void Read(int tableInfoID)
        {
            base.CopyValues(new VelvimexDbViewInfo().Read(tableInfoID));
        }


        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexViewInfo tableInfo = null;
            // An ID of zero means the view is not stored yet, so it is inserted; any other ID
            // updates the existing row.
            if (_viewInfoID == 0)
                tableInfo = new VelvimexDbViewInfo().Create(this);
            else
                tableInfo = new VelvimexDbViewInfo().Update(this);
            foreach (IVelvimexViewColumnInfo columnInfo in this.ViewColumnInfoList)
            {
                columnInfo.viewInfoID = tableInfo.ViewInfoID;
                columnInfo.Save();
            }

            base.CopyValues(tableInfo);
        }

        public override void Delete()
        {
            new VelvimexDbViewInfo().Delete(_viewInfoID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexViewInfo> GetAllViewInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo)
        {
            return new VelvimexDbViewInfo().GetAllViewInfoBySchemaInfoID(schemaInfo);
        }
    }
}
