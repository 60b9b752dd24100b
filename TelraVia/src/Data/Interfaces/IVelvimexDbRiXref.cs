/*
 * Abstract data-access contract for RiXref records: integer-keyed Read and Delete, Create and
 * Update returning the record, and a listing under a column info object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbRiXref : IVelvimexBase
	{
		public abstract IVelvimexRiXref Read(Int32 riXrefID);

		public abstract IVelvimexRiXref Create(IVelvimexRiXref riXref);
		
		public abstract IVelvimexRiXref Update(IVelvimexRiXref riXref);
		
		public abstract void Delete(Int32 riXrefID);

		public abstract List<IVelvimexRiXref> GetAllRiXrefByColumnInfoID(IVelvimexColumnInfo columnInfo);
	}
}
