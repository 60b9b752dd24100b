/*
 * Abstract data-access contract for jobs: read and delete by integer ID, create and update taking
 * and returning the job, and listing every job for a map ID.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	public abstract class IVelvimexDbJob : IVelvimexBase
	{
		public abstract IVelvimexJob Read(Int32 jobID);

		public abstract IVelvimexJob Create(IVelvimexJob job);
		
		public abstract IVelvimexJob Update(IVelvimexJob job);
		
		public abstract void Delete(Int32 jobID);

		public abstract List<IVelvimexJob> GetAllJobsByMapID(Int32 mapID);
	}
}
