/*
 * Abstract data-access layer for DeDupingConcat operation records, with the same shape as the
 * cyclone operation one. It reads and deletes by ID, lists or deletes by map column action, and
 * creates and updates records. Its list method takes a table action ID as the second argument.
 */
using System.Collections.Generic;
using TelraVia.Base;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDbDeDupingConcatOperationPersistence : IVelvimexBase
    {
        public abstract IVelvimexDeDupingConcatOperationPersistence Read(int DeDupConcatOprID);
        public abstract List<IVelvimexDeDupingConcatOperationPersistence> GetAllByMCAID(int mapColumnActionID, int TableActionID);
        public abstract void Delete(int DeDupConcatOprID);
        public abstract void DeleteAllByMCAID(int mapColumnActionID);
        public abstract IVelvimexDeDupingConcatOperationPersistence Create(IVelvimexDeDupingConcatOperationPersistence DeDupingConcatOperationPersistence);
        public abstract IVelvimexDeDupingConcatOperationPersistence Update(IVelvimexDeDupingConcatOperationPersistence DeDupingConcatOperationPersistence);
    }
}
