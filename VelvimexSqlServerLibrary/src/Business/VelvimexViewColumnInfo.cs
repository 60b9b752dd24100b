/*
 * Business object for one view column's stored metadata. It reads, saves and deletes the row
 * through VelvimexDbViewColumnInfo, and CopyValues copies the returned row into this object. Save
 * writes the column row first and then saves each linked RiXrefView under the column's ID.
 * ProfileResult loads the latest profile result for the column when it is read.
 */
namespace TelraVia.Business
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Utility;
    using TelraVia.Business.Interfaces;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexViewColumnInfo : IVelvimexViewColumnInfo
    {
        internal VelvimexViewColumnInfo()
            : base()
        {
        }       
        /// <summary>
        /// ExpandableObjectConverter and Category let a PropertyGrid show the result as an
        /// expandable node, grouped under Profile.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Category("Profile")]
        public override TelraVia.Business.Interfaces.Analysis.IBrariTixesult ProfileResult
        {
            get
            {
                try
                {
                    // When the column ID is above zero, every get reloads the latest result and
                    // replaces any value given through the setter. When it is zero or less, the
                    // stored value is returned as it is.
                    if (_columnID > 0)
                        _profileResult = new BrariTixesult().GetLastProfileResultByColumnID(_columnID);
                }
                catch (Exception ex)
                {
                    VelvimexLogger.LogError(ex);
                    throw;
                }                

                return _profileResult;
            }
            set
            {                
                _profileResult = value;
            }
        }

        public override void Read(int columnInfoID)
        {
            base.CopyValues(new VelvimexDbViewColumnInfo().Read(columnInfoID));
        }


        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexViewColumnInfo columnInfo = null;
            if (_viewcolumnInfoID == 0)
                columnInfo = new VelvimexDbViewColumnInfo().Create(this);
            else
                columnInfo = new VelvimexDbViewColumnInfo().Update(this);

            foreach (IVelvimexRiXrefView riXref in this.RiXrefList)
            {
                // Uses ViewColumnInfoID from the returned row, so the cross-references of a view
                // column that was just created receive its new ID.
                riXref.ColumnInfoID = columnInfo.ViewColumnInfoID;
                riXref.Save();
            }

            base.CopyValues(columnInfo);
        }

        public override void Delete()
        {
            new VelvimexDbViewColumnInfo().Delete(_viewcolumnInfoID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexViewColumnInfo> GetAllColumnInfoByViewInfoID(IVelvimexViewInfo tableInfo)
        {
            return new VelvimexDbViewColumnInfo().GetAllColumnInfoByViewInfoID(tableInfo);
        }

        public override void GetByColumnID(int columnID)
        {
            base.CopyValues(new VelvimexDbViewColumnInfo().GetByColumnID(columnID));
        }
    }
}
