/*
 * Abstract data-access contract for admin user results. Create and Update take and return the
 * result object, and lookup is by string user ID or by email rather than by an integer key.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
	using System;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	// IVelvimexDbAdminUserResult
	public abstract class IVelvimexDbAdminUserResult : IVelvimexBase
	{
		public abstract IVelvimexAdminUserResult Create(IVelvimexAdminUserResult adminResult);
		public abstract IVelvimexAdminUserResult Update(IVelvimexAdminUserResult adminResult);
		public abstract IVelvimexAdminUserResult Read(String userID);
		public abstract IVelvimexAdminUserResult ReadByEmail(String email);
	}
}
