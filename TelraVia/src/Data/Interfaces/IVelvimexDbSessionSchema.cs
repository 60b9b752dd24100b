/*
 * Abstract data-access contract for session schemas: read, create, update and delete by schema ID,
 * and list the schemas of an IVelvimexSessionSource passed as an object.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionSchema : IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionSchema Read(int schemaID);
        public abstract IVelvimexSessionSchema Create(IVelvimexSessionSchema schema);
        public abstract IVelvimexSessionSchema Update(IVelvimexSessionSchema schema);
        public abstract void Delete(int schemaID);
        public abstract List<IVelvimexSessionSchema> GetAllSchemasBySourceID(IVelvimexSessionSource source);

        #endregion
    }
}
