/*
 * Business object for one column's stored metadata. It reads, saves and deletes the column's row
 * through VelvimexDbColumnInfo, and CopyValues copies the returned row into this object. Save
 * writes the column row first and then saves each linked RiXref under the column's ID, so every
 * cross-reference points at a stored column. ProfileResult loads the latest profile result for the
 * column when it is read.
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
    public class VelvimexColumnInfo : IVelvimexColumnInfo
    {
        internal VelvimexColumnInfo()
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
            base.CopyValues(new VelvimexDbColumnInfo().Read(columnInfoID));
        }


        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexColumnInfo columnInfo = null;
            if (_columnInfoID == 0)
                columnInfo = new VelvimexDbColumnInfo().Create(this);
            else
                columnInfo = new VelvimexDbColumnInfo().Update(this);

            foreach (IVelvimexRiXref riXref in this.RiXrefList)
            {
                // Takes the ID from the returned row, so a column that was just created passes its
                // new ID to each cross-reference before that cross-reference is saved.
                riXref.ColumnInfoID = columnInfo.ColumnInfoID;
                riXref.Save();
            }

            base.CopyValues(columnInfo);
        }

        public override void Delete()
        {
            new VelvimexDbColumnInfo().Delete(_columnInfoID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexColumnInfo> GetAllColumnInfoByTableInfoID(IVelvimexTableInfo tableInfo)
        {
            return new VelvimexDbColumnInfo().GetAllColumnInfoByTableInfoID(tableInfo);
        }

        public override void GetByColumnID(int columnID)
        {
            base.CopyValues(new VelvimexDbColumnInfo().GetByColumnID(columnID));
        }
    }
}
