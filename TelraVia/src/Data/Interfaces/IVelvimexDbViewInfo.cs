/*
 * Abstract data-access contract for view info: integer-keyed Read and Delete, Create and Update
 * returning the object, and a listing under a schema info object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbViewInfo : IVelvimexBase
	{
		public abstract IVelvimexViewInfo Read(Int32 tableInfoID);

		public abstract IVelvimexViewInfo Create(IVelvimexViewInfo tableInfo);
		
		public abstract IVelvimexViewInfo Update(IVelvimexViewInfo tableInfo);
		
		public abstract void Delete(Int32 tableInfoID);

		public abstract List<IVelvimexViewInfo> GetAllViewInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo);
	}
}
