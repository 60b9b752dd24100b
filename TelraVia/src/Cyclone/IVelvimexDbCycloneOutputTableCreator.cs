/*
 * Abstract data-access layer for output table creator records. It offers read and delete by ID,
 * create and update by record, and lookup by map ID, and every method that returns a value returns
 * a creator object.
 */
using TelraVia.Base;
using TelraVia.Exceptions;
using System.Data.Common;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDbCycloneOutputTableCreator : IVelvimexBase
    {
        public abstract IVelvimexCycloneOutputTableCreator Read(int cycloneOutputTableCreatorID);
        public abstract void Delete(int cycloneOutputTableCreatorID);
        public abstract IVelvimexCycloneOutputTableCreator Create(IVelvimexCycloneOutputTableCreator outputTableCreator);
        public abstract IVelvimexCycloneOutputTableCreator Update(IVelvimexCycloneOutputTableCreator outputTableCreator);

        public abstract IVelvimexCycloneOutputTableCreator GetCreatorByMapID(int mapID);
    }
}
