/*
 * Forwards each standardization from/to operation to a new VelvimexDbDeDupingStandardizeTypeFromTo
 * made for that call, so no data-layer object is kept between calls. Read and SaveSqlDataSet pass
 * the data layer's returned record to the base CopyValues, so this instance takes on those values.
 * Delete and DeleteAllByDupingStandTypeID clear this instance's properties once the data-layer
 * call returns. Save and SaveDupingColumn choose their data-layer call from FromToID, where 0
 * marks a row not yet stored.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using System.Data;
using System.Data.Common;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Business wrapper for standardization from/to pairs, delegating to
    /// VelvimexDbDeDupingStandardizeTypeFromTo.
    /// </summary>
    public class VelvimexDeDupingStandardizeTypeFromTo : IVelvimexDeDupingStandardizeTypeFromTo
    {
        #region ctors
        /// <summary>
        /// Internal, so only code inside this assembly can construct the wrapper.
        /// </summary>
        internal VelvimexDeDupingStandardizeTypeFromTo() { }
        #endregion
        #region overrides
        /// <summary>
        /// The reader is handed back open and is not closed here, so the caller is left to dispose
        /// of it.
        /// </summary>
        public override IDataReader GetAllDupingStandFromToReader(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            return objVelvimexDupingStandFromTo.GetAllDupingStandFromToReader(dupingStandTypeID);
        }

        /// <summary>
        /// Calls the data layer's Oracle reader method and passes its DbDataReader back unchanged.
        /// </summary>
        public override DbDataReader GetAllDupingStandToReaderOracle(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            return objVelvimexDupingStandFromTo.GetAllDupingStandFromToReaderOracle(dupingStandTypeID);
        }

        public override List<IVelvimexDeDupingStandardizeTypeFromTo> GetAllDupingStandFromToByTypeID(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            return objVelvimexDupingStandFromTo.GetAllDupingStandFromToByTypeID(dupingStandTypeID);
        }

        public override void Read(int dupingStandTypeFromToID)
        {

            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            // The record read by ID goes to CopyValues, so this instance is loaded in place rather
            // than a new object being returned.
            base.CopyValues((IVelvimexDeDupingStandardizeTypeFromTo)objVelvimexDupingStandFromTo.Read(dupingStandTypeFromToID));
        }

        public override void Delete(int dupingStandTypeFromToID)
        {
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            objVelvimexDupingStandFromTo.Delete(dupingStandTypeFromToID);
            // Clearing comes after the delete, so if the data-layer call throws, this instance
            // keeps its values.
            base.ClearPropertyValues();
        }

        /// <summary>
        /// Creates when FromToID is 0, otherwise updates. Create writes the new FromToID into this
        /// instance, the object it is given.
        /// </summary>
        public override void Save()
        {
            // Runs before either branch, so create and update both go through the same
            // required-field check.
            base.VerifyRequiredFields();
            IVelvimexDeDupingStandardizeTypeFromTo velvimexReturn = null;
            // Example: a new pair still holding FromToID 0 goes to Create, while one with FromToID
            // 12 goes to Update.
            if (FromToID == 0)
            {
                velvimexReturn = new VelvimexDbDeDupingStandardizeTypeFromTo().Create(this);
            }
            else
            {
                velvimexReturn = new VelvimexDbDeDupingStandardizeTypeFromTo().Update(this);
            }
        }

        /// <summary>
        /// Acts only on unsaved items with FromToID 0; items that already have an ID are left as
        /// they are.
        /// </summary>
        public override void SaveDupingColumn()
        {
            // Unlike Save, no required-field check runs before the create.
            IVelvimexDeDupingStandardizeTypeFromTo velvimexReturn = null;
            if (FromToID == 0)
            {
                velvimexReturn = new VelvimexDbDeDupingStandardizeTypeFromTo().CreateDupingColumn(this);

            }

        }


        /// <summary>
        /// Saves the DataSet in one call, then copies the returned values into this instance.
        /// </summary>
        public override void SaveSqlDataSet(DataSet datavalue)
        {
            // ds2 refers to the same DataSet object as datavalue, not to a copy.
            DataSet ds2 = datavalue;
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            base.CopyValues(objVelvimexDupingStandFromTo.DataSetSave(ds2));
        }


        public override void DeleteAllByDupingStandTypeID(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandardizeTypeFromTo objVelvimexDupingStandFromTo = new VelvimexDbDeDupingStandardizeTypeFromTo();
            objVelvimexDupingStandFromTo.DeleteAllByDupingStandTypeID(dupingStandTypeID);
            // Clearing happens whatever pair this instance held before the call, and only after
            // the bulk delete returns.
            base.ClearPropertyValues();
        }

      
        /// <summary>
        /// Returns the data layer's count or flag for the column as is.
        /// </summary>
        public override int IsDataExistInDmnRslt(int ColumnID)
        {
            IVelvimexDeDupingStandardizeTypeFromTo velvimexReturn = null;
            // ColumnID is passed straight through, with no check on its value here.
            int lnk = new VelvimexDbDeDupingStandardizeTypeFromTo().IsDataExistInDmnRslt(ColumnID);
            return lnk;

        }
        #endregion

    }
}
