/*
 * Abstract data-access contract for column info: integer-keyed Read and Delete, Create and Update
 * returning the object, and a listing under a table info object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbColumnInfo : IVelvimexBase
	{
		public abstract IVelvimexColumnInfo Read(Int32 columnInfoID);

		public abstract IVelvimexColumnInfo Create(IVelvimexColumnInfo columnInfo);
		
		public abstract IVelvimexColumnInfo Update(IVelvimexColumnInfo columnInfo);
		
		public abstract void Delete(Int32 columnInfoID);

		public abstract List<IVelvimexColumnInfo> GetAllColumnInfoByTableInfoID(IVelvimexTableInfo tableInfo);
		/// <summary>
		/// Looks up by column ID, separate from Read, which takes the column info's own ID.
		/// </summary>
		public abstract IVelvimexColumnInfo GetByColumnID(Int32 columnID);
	}
}
