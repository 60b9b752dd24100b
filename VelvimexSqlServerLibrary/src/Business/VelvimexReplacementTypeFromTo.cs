/*
 * Handles replacement from/to pairs, each call creating a new VelvimexDbReplacementTypeFromTo.
 * Readers and lists for a replacement type pass straight through. Single-pair Read and Save load
 * results into this instance. SaveSqlDataSet sends a whole DataSet to the data layer and copies
 * back what it returns, and both delete methods clear this instance afterwards.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using System.Data;
using System.Data.Common;
using TelraVia.Utility;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Business wrapper for replacement from/to pairs; each call uses a new
    /// VelvimexDbReplacementTypeFromTo.
    /// </summary>
    public class VelvimexReplacementTypeFromTo : IVelvimexReplacementTypeFromTo
    {
        #region Ctors
        internal VelvimexReplacementTypeFromTo() { }
        #endregion
        #region Overrides
        /// <summary>
        /// The reader is returned as is; this wrapper neither reads nor closes it, so disposing it
        /// is left to the caller.
        /// </summary>
        public override IDataReader GetAllReplacementFromToReader(int replacementTypeID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();

            return replacementTypeFromTo.GetAllReplacementFromToReader(replacementTypeID);
        }

        /// <summary>
        /// Same pass-through as the reader above, but typed as DbDataReader for the Oracle path of
        /// the data layer.
        /// </summary>
        public override System.Data.Common.DbDataReader GetAllReplacementFromToReaderOracle(int replacementTypeID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();

            return replacementTypeFromTo.GetAllReplacementFromToReaderOracle(replacementTypeID);
        }

        public override List<IVelvimexReplacementTypeFromTo> GetAllReplacementFromToByTypeID(int replacementTypeID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();

            return replacementTypeFromTo.GetAllReplacementFromToByTypeID(replacementTypeID);
        }

        public override void Read(int replacementTypeFromToID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();
            // The Read result is cast to IVelvimexReplacementTypeFromTo before copying; an object
            // not implementing it throws InvalidCastException here.
            base.CopyValues((IVelvimexReplacementTypeFromTo)replacementTypeFromTo.Read(replacementTypeFromToID));

        }

        public override void Delete(int replacementTypeFromToID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();
            replacementTypeFromTo.Delete(replacementTypeFromToID);

            base.ClearPropertyValues();

        }

        /// <summary>
        /// Checks the required fields, then creates the pair when FromToID is 0 and updates it
        /// otherwise. Whole grids are saved through SaveSqlDataSet.
        /// </summary>
        public override void Save()
        {
            base.VerifyRequiredFields();
            if (FromToID == 0)
                base.CopyValues(new VelvimexDbReplacementTypeFromTo().Create(this));
            else
                base.CopyValues(new VelvimexDbReplacementTypeFromTo().Update(this));
        }

        public override void SaveSqlDataSet(DataSet datavalue)
        {
            // ds2 is another reference to the same DataSet, not a copy, so any changes the data
            // layer makes to it are visible to the caller.
            DataSet ds2 = datavalue;
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();
            base.CopyValues(replacementTypeFromTo.DataSetSave(ds2));
        }


        /// <summary>
        /// All pairs of the given replacement type are removed, and this instance is cleared
        /// afterwards whether or not it belonged to that type.
        /// </summary>
        public override void DeleteAllByReplacementTypeID(int replacementTypeID)
        {
            VelvimexDbReplacementTypeFromTo replacementTypeFromTo = new VelvimexDbReplacementTypeFromTo();
            replacementTypeFromTo.DeleteAllByReplacementTypeID(replacementTypeID);

            base.ClearPropertyValues();

        }
        #endregion

    }
}
