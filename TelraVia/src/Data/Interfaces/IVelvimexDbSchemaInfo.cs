/*
 * Abstract data-access contract for schema info: integer-keyed Read and Delete, Create and Update
 * returning the object, and a listing under a session survey object.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	public abstract class IVelvimexDbSchemaInfo : IVelvimexBase
	{
		public abstract IVelvimexSchemaInfo Read(Int32 schemaInfoID);

		public abstract IVelvimexSchemaInfo Create(IVelvimexSchemaInfo schemaInfo);
		
		public abstract IVelvimexSchemaInfo Update(IVelvimexSchemaInfo schemaInfo);
		
		public abstract void Delete(Int32 schemaInfoID);

		public abstract List<IVelvimexSchemaInfo> GetAllSchemaInfoBySessionSurveyID(IVelvimexSessionSurvey sessionSurvey);
	}
}
