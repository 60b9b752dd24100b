/*
 * Same shape as the RiXref contract but over RiXrefView objects; its list query takes view column
 * info rather than column info.
 */
namespace TelraVia.Data.Interfaces
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces;
	using TelraVia.Base;

	public abstract class IVelvimexDbRiXrefView : IVelvimexBase
	{
		public abstract IVelvimexRiXrefView Read(Int32 riXrefID);

		public abstract IVelvimexRiXrefView Create(IVelvimexRiXrefView riXref);
		
		public abstract IVelvimexRiXrefView Update(IVelvimexRiXrefView riXref);
		
		public abstract void Delete(Int32 riXrefID);

		public abstract List<IVelvimexRiXrefView> GetAllRiXrefByColumnInfoID(IVelvimexViewColumnInfo columnInfo);
	}
}
