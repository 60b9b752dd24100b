/*
 * Abstract data-access contract for table info: integer-keyed Read and Delete, Create and Update
 * returning the object, and a listing under a schema info object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbTableInfo : IVelvimexBase
	{
		public abstract IVelvimexTableInfo Read(Int32 tableInfoID);

		public abstract IVelvimexTableInfo Create(IVelvimexTableInfo tableInfo);
		
		public abstract IVelvimexTableInfo Update(IVelvimexTableInfo tableInfo);
		
		public abstract void Delete(Int32 tableInfoID);

		public abstract List<IVelvimexTableInfo> GetAllTableInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo);
	}
}
