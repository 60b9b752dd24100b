/*
 * Abstract record that links a cyclone operation to a map column action, with an overwrite flag, a
 * column ID and a run time, plus shared string constants. Subclasses supply reading, listing by
 * map column action, deleting and saving. CompareTo orders records by the SequenceNumber of their
 * attached operations, so lists of them can be sorted. The protected helpers copy, validate and
 * reset the fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexCycloneOperationPersistence : IVelvimexBase,  IComparable
    {
        /// <summary>
        /// Public const strings are compiled into every assembly that uses them, so changing a
        /// value means rebuilding those assemblies. STANDARDIZE_GROUP_NAME and MATCH_VALUE hold the
        /// same text.
        /// </summary>
        public const string CLEAN_SFX = "_clean";
        public const string STATUS_SFX = "_status";
        public const string STANDARDIZE_GROUP_INDEX = "_group_id";
        public const string STANDARDIZE_GROUP_NAME = "_match_value";
        public const string FUZZY_GROUP_NAME = "_group_name";
        public const string MATCH_VALUE = "_match_value";
        public const string SCORE = "_score";
        public const string PRIMARY_METAPHONE = "_prim_metaph";
        public const string SECONDARY_METAPHONE = "_sec_metaph";

        public const string MODIFIED_VALUE = "_replace_value";

        public const string ADDRESS_ERRORCODE = "AddressCorrection_Status_Code";

        public const string ADDRESS_LATITUDE = "Latitude_value";
        public const string ADDRESS_LONGITUDE = "Longitude_value";

        public const string SINGLE_COLUMN_MATCH = "_DupCnt";

        public int CycloneOperationID = 0;
        public int MapColumnActionID = 0;
        public Boolean OverwriteOriginalValue = false;
        public int ColumnID = 0;
        /// <summary>
        /// Has no initializer, so it stays DateTime.MinValue until it is assigned, copied, or set
        /// to the current time by ClearPropertyValues.
        /// </summary>
        public DateTime TimeRun;

        public VelvimexCycloneOperation CycloneOperation = null;

        public abstract void Read(int cycloneOperationID);
        public abstract List<IVelvimexCycloneOperationPersistence> GetAllOperationsByMCAID(int mapColumnActionID, int ColumnActionID);
        public abstract void Delete(int cycloneOperationID);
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
            // A null obj fails the is test and throws the ArgumentException below, as does an
            // object of any other type.
            if (obj is IVelvimexCycloneOperationPersistence)
            {
                IVelvimexCycloneOperationPersistence pers = (IVelvimexCycloneOperationPersistence)obj;
                VelvimexCycloneOperation velvimexCycloneOperation = pers.CycloneOperation;
                // When either side has no operation, the pair counts as equal, whatever the other
                // side's sequence number.
                if (velvimexCycloneOperation == null || CycloneOperation == null)
                {
                    return 0;
                }
                else
                {
                    // Gives whatever SequenceNumber's own CompareTo returns, so sorting is
                    // ascending. For numbers, 2 against 5 gives a negative result and this record
                    // sorts first.
                    return CycloneOperation.SequenceNumber.CompareTo(velvimexCycloneOperation.SequenceNumber);
                }
            }
            else
                throw new ArgumentException("Object is not an IVelvimexCycloneOperationPersistence");
        }

        #endregion

        /// <summary>
        /// Null input leaves this instance unchanged. CycloneOperation is copied by reference, so
        /// both records then share one operation object.
        /// </summary>
        protected void CopyValues(IVelvimexCycloneOperationPersistence cycloneOperationPersistence)
        {
            if (cycloneOperationPersistence != null)
            {
                this.CycloneOperationID = cycloneOperationPersistence.CycloneOperationID;
                this.MapColumnActionID = cycloneOperationPersistence.MapColumnActionID;
                this.OverwriteOriginalValue = cycloneOperationPersistence.OverwriteOriginalValue;
                this.CycloneOperation = cycloneOperationPersistence.CycloneOperation;
                this.TimeRun = cycloneOperationPersistence.TimeRun;
                this.ColumnID = cycloneOperationPersistence.ColumnID;
            }
        }

        /// <summary>
        /// Requires a non-zero MapColumnActionID, which is checked first, and an attached
        /// operation. CycloneOperationID and ColumnID may be zero.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (MapColumnActionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOperationPersistence::Missing MapColumnActionID value");
            }
            if (CycloneOperation == null)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOperationPersistence::Missing Cyclone Operation value");
            }
        }

        /// <summary>
        /// TimeRun gets the current time here, whereas on a new instance it stays at
        /// DateTime.MinValue.
        /// </summary>
        protected void ClearPropertyValues()
        {
            CycloneOperationID = 0;
            MapColumnActionID = 0;
            OverwriteOriginalValue = false;
            CycloneOperation = null;
            TimeRun = DateTime.Now;
            ColumnID = 0;
        }
    }
}
