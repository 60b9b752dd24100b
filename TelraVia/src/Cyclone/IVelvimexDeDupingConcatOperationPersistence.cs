/*
 * Abstract record that links a DeDupingConcat operation, itself a VelvimexCycloneOperation, to a
 * map column action, with an overwrite flag, a table ID and a run time. It follows the same
 * pattern as the cyclone operation persistence record but holds TableID where that one holds
 * ColumnID. Subclasses supply persistence, CompareTo sorts by the operation's SequenceNumber, and
 * the protected helpers copy, validate and reset the fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDeDupingConcatOperationPersistence : IVelvimexBase, IComparable
    {
        public int DeDupConcatOprID = 0;
        public int MapColumnActionID = 0;
        public Boolean OverwriteOriginalValue = false;
        public int TableID = 0;
        /// <summary>
        /// Stays DateTime.MinValue until it is assigned, copied or reset, and ClearPropertyValues
        /// sets it to the current time.
        /// </summary>
        public DateTime TimeRun;

        public VelvimexCycloneOperation DeDupConcatOperation = null;

        public abstract void Read(int DeDupConcatOprID);
        public abstract List<IVelvimexDeDupingConcatOperationPersistence> GetAllOperationsByMCAID(int mapColumnActionID, int TableActionID);
        public abstract void Delete(int DeDupConcatOprID);
        public abstract void DeleteAllByMCAID(int mapColumnActionID);
        public abstract void Save();

        #region IComparable Members

        /// <summary>
        /// Return a value indicating where the object goes.
        /// returned value is:
        ///     greater than zero  if this should be placed after 'obj'
        ///     less than zero     if this should be before 'obj'
        ///     zero               if this should be placed anywhere with respect to 'obj'
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A null obj or any other type throws ArgumentException. Two records compare equal
            // when either one lacks DeDupConcatOperation.
            if (obj is IVelvimexDeDupingConcatOperationPersistence)
            {
                IVelvimexDeDupingConcatOperationPersistence pers = (IVelvimexDeDupingConcatOperationPersistence)obj;
                VelvimexCycloneOperation velvimexCycloneOperation = pers.DeDupConcatOperation;
                if (velvimexCycloneOperation == null || DeDupConcatOperation == null)
                {
                    return 0;
                }
                else
                {
                    // Sorting is ascending by sequence number, so after List.Sort the operation
                    // with the lowest sequence number comes first.
                    return DeDupConcatOperation.SequenceNumber.CompareTo(velvimexCycloneOperation.SequenceNumber);
                }
            }
            else
                throw new ArgumentException("Object is not an IVelvimexDeDupingConcatOperationPersistence");
        }

        #endregion

        /// <summary>
        /// Null input is ignored. Afterwards the operation object is shared by reference with the
        /// source record.
        /// </summary>
        protected void CopyValues(IVelvimexDeDupingConcatOperationPersistence DeDupingConcatOperationPersistence)
        {
            if (DeDupingConcatOperationPersistence != null)
            {
                this.DeDupConcatOprID = DeDupingConcatOperationPersistence.DeDupConcatOprID;
                this.MapColumnActionID = DeDupingConcatOperationPersistence.MapColumnActionID;
                this.OverwriteOriginalValue = DeDupingConcatOperationPersistence.OverwriteOriginalValue;
                this.DeDupConcatOperation = DeDupingConcatOperationPersistence.DeDupConcatOperation;
                this.TimeRun = DeDupingConcatOperationPersistence.TimeRun;
                this.TableID = DeDupingConcatOperationPersistence.TableID;
            }
        }

        /// <summary>
        /// MapColumnActionID is checked before the operation, so a record missing both reports the
        /// ID. DeDupConcatOprID and TableID may be zero.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (MapColumnActionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexDeDupingConcatOperationPersistence::Missing MapColumnActionID value");
            }
            if (DeDupConcatOperation == null)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexDeDupingConcatOperationPersistence::Missing DeDupConcat Operation value");
            }
        }

        /// <summary>
        /// Restores the initial values except TimeRun, which becomes the current time instead of
        /// DateTime.MinValue.
        /// </summary>
        protected void ClearPropertyValues()
        {
            DeDupConcatOprID = 0;
            MapColumnActionID = 0;
            OverwriteOriginalValue = false;
            DeDupConcatOperation = null;
            TimeRun = DateTime.Now;
            TableID = 0;
        }
    }
}
