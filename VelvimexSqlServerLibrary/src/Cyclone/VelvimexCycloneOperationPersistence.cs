/*
 * Persists cyclone operation records by handing each call to a new
 * VelvimexDbCycloneOperationPersistence and copying any returned values back into this object.
 */
using System.Collections.Generic;
using TelraVia.Data;
using System.Data.SqlClient;

namespace TelraVia.Cyclone
{
    public class VelvimexCycloneOperationPersistence : IVelvimexCycloneOperationPersistence
    {
        /// <summary>
        /// Deletes the stored row, then clears this object's values.
        /// </summary>
        public override void Delete(int cycloneOperationID)
        {
            new VelvimexDbCycloneOperationPersistence().Delete(cycloneOperationID);
            ClearPropertyValues();
        }

        public override void DeleteAllByMCAID(int mapColumnActionID)
        {
            new VelvimexDbCycloneOperationPersistence().DeleteAllByMCAID(mapColumnActionID);
            ClearPropertyValues();
        }

        public override void Read(int cycloneOperationID)
        {
            this.CopyValues(new VelvimexDbCycloneOperationPersistence().Read(cycloneOperationID));
        }

        /// <summary>
        /// Required fields are checked first. An ID of 0 means a new record, so Create runs;
        /// otherwise Update runs. The returned values are copied back into this object.
        /// </summary>
        public override void Save()
        {
            this.VerifyRequiredFields();
            if (this.CycloneOperationID == 0)
                this.CopyValues(new VelvimexDbCycloneOperationPersistence().Create(this));
            else
                this.CopyValues(new VelvimexDbCycloneOperationPersistence().Update(this));

        }

        /// <summary>
        /// Returns the stored list directly; this instance's values are left unchanged.
        /// </summary>
        public override List<IVelvimexCycloneOperationPersistence> GetAllOperationsByMCAID(int mapColumnActionID, int ColumnActionID)
        {
            return new VelvimexDbCycloneOperationPersistence().GetAllByMCAID(mapColumnActionID, ColumnActionID);
        }
    }
}
