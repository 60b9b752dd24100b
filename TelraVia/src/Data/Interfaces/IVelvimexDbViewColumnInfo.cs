/*
 * Abstract data-access contract for view column info: integer-keyed Read and Delete, Create and
 * Update returning the object, and a listing under a view info object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbViewColumnInfo : IVelvimexBase
	{
		public abstract IVelvimexViewColumnInfo Read(Int32 columnInfoID);

		public abstract IVelvimexViewColumnInfo Create(IVelvimexViewColumnInfo columnInfo);

		public abstract IVelvimexViewColumnInfo Update(IVelvimexViewColumnInfo columnInfo);
		
		public abstract void Delete(Int32 columnInfoID);

		public abstract List<IVelvimexViewColumnInfo> GetAllColumnInfoByViewInfoID(IVelvimexViewInfo tableInfo);
		/// <summary>
		/// Looks up by column ID, separate from Read, which takes the view column info's own ID.
		/// </summary>
		public abstract IVelvimexViewColumnInfo GetByColumnID(Int32 columnID);
	}
}
