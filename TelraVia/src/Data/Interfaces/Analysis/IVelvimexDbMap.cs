/*
 * Abstract data-access contract for maps: read and delete by integer ID, create and update taking
 * and returning the map, and listing every map for a session ID.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	public abstract class IVelvimexDbMap : IVelvimexBase
	{
		public abstract IVelvimexMap Read(Int32 mapID);

		public abstract IVelvimexMap Create(IVelvimexMap map);
		
		public abstract IVelvimexMap Update(IVelvimexMap map);
		
		public abstract void Delete(Int32 mapID);

		public abstract List<IVelvimexMap> GetAllMapsBySessionID(Int32 sessionID);
	}
}
