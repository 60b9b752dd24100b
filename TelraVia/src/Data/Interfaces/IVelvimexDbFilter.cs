/*
 * Declares the abstract data-access contract for filter records: read, create, update and delete
 * by ID, plus lookups of filters and GetCheckColumnByTableID names by table ID.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbFilter : IVelvimexBase
    {
        public abstract TelraVia.Business.Interfaces.IVelvimexFilter Read(int filterID);
        public abstract TelraVia.Business.Interfaces.IVelvimexFilter Create(TelraVia.Business.Interfaces.IVelvimexFilter filter);
        public abstract TelraVia.Business.Interfaces.IVelvimexFilter Update(TelraVia.Business.Interfaces.IVelvimexFilter filter);
        public abstract void Delete(int filterID);
        public abstract System.Collections.Generic.List<IVelvimexFilter> GetFiltersByTableID(int tableID);
        public abstract List<string> GetCheckColumnByTableID(int tableID);

        #region Constructor
        /// <summary>
        /// Protected, so only derived data-access classes can create instances.
        /// </summary>
        protected IVelvimexDbFilter() { }
        #endregion
    }
}
