using System;
using System.Collections.Generic;

namespace TelraVia.Cyclone
{
    /// <summary>
    /// This class implements table-access methods for the DeDup Concat operation save in VELVIMEX_OPERATIONPARM table
    /// </summary>
    public class VelvimexDeDupingConcatOperationPersistence : IVelvimexDeDupingConcatOperationPersistence
    {
        /// <summary>
        /// Delete the instance of the Concat Operation from the database.
        /// </summary>
        public override void Delete(int DeDupConcatOprID)
        {
            //Call db assembly persistence method for delete
            new VelvimexDbDeDupingConcatOperationPersistence().Delete(DeDupConcatOprID);
            // The row is gone, so the instance is reset and no longer holds the deleted record's
            // values. A later Save then sees an ID of zero and creates a new record.
            this.ClearPropertyValues();
        }
        /// <summary>
        /// This method deletes all records by Map Column Action ID.
        /// </summary>
        /// <param name="mapColumnActionID">Unique ID of the Map Column Action</param>
        public override void DeleteAllByMCAID(int mapColumnActionID)
        {
            // This removes every operation under the map column action, not just this one, yet the
            // instance is still cleared afterwards.
            new VelvimexDbDeDupingConcatOperationPersistence().DeleteAllByMCAID(mapColumnActionID);
            this.ClearPropertyValues();
        }

        /// <summary>
        /// Read the record referred to by <paramref name="DeDupConcatOprID"/> and load its values into the instance.
        /// </summary>
        /// <param name="DeDupConcatOprID">Unique identifier of the record to be read.</param>
        public override void Read(int DeDupConcatOprID)
        {
            // The record returned by the database layer overwrites every value on this instance,
            // including unsaved edits.
            this.CopyValues(new VelvimexDbDeDupingConcatOperationPersistence().Read(DeDupConcatOprID));
        }

        /// <summary>
        /// Save this instance: if new, create; otherwise update existing.
        /// </summary>
        public override void Save()
        {
            // This check runs before any database call, so a failing check leaves the stored
            // record untouched.
            this.VerifyRequiredFields();

            // create or update the record
            if (DeDupConcatOprID == 0)
                this.CopyValues(new VelvimexDbDeDupingConcatOperationPersistence().Create(this));
            else
                this.CopyValues(new VelvimexDbDeDupingConcatOperationPersistence().Update(this));
        }
        /// <summary>
        /// This method return list of all operations for the specified map column action id
        /// </summary>
        /// <param name="mapColumnActionID">Map Column Action ID</param>
        /// <param name="TableActionID">Table Action ID</param>
        /// <returns>List of DeDup Concat Operation</returns>
        public override List<IVelvimexDeDupingConcatOperationPersistence> GetAllOperationsByMCAID(int mapColumnActionID, int TableActionID)
        {
            // The database layer builds and returns the list; this instance's own values are
            // neither used nor changed.
            return new VelvimexDbDeDupingConcatOperationPersistence().GetAllByMCAID(mapColumnActionID, TableActionID);
        }
    }
}
