/*
 * Abstract data-access layer for cyclone operation records. It reads or deletes a record by ID,
 * lists or deletes the records of a map column action, and creates or updates records, with Create
 * and Update each returning an IVelvimexCycloneOperationPersistence.
 */
using System.Collections.Generic;
using TelraVia.Base;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDbCycloneOperationPersistence : IVelvimexBase
    {
        public abstract IVelvimexCycloneOperationPersistence Read(int cycloneOperationID);
        public abstract List<IVelvimexCycloneOperationPersistence> GetAllByMCAID(int mapColumnActionID, int ColumnActionID);
        public abstract void Delete(int cycloneOperationID);
        public abstract void DeleteAllByMCAID(int mapColumnActionID);
        public abstract IVelvimexCycloneOperationPersistence Create(IVelvimexCycloneOperationPersistence cycloneOperationPersistence);
        public abstract IVelvimexCycloneOperationPersistence Update(IVelvimexCycloneOperationPersistence cycloneOperationPersistence);
    }
}
