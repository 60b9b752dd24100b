/*
 * Abstract data-access contract for map column actions: integer-keyed Read and Delete, Create and
 * Update returning the action, and a listing by map ID.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
	using System;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	public abstract class IVelvimexDbMapColumnAction : IVelvimexBase
	{
		public abstract IVelvimexMapColumnAction Read(Int32 mapColumnActionID);
		/// <summary>
		/// Finds one action by a column ID paired with a map action ID, instead of by the action's
		/// own key.
		/// </summary>
		public abstract IVelvimexMapColumnAction ReadMapColActID(Int32 ColumnID, Int32 MapActionID);

		public abstract IVelvimexMapColumnAction Create(IVelvimexMapColumnAction mapColumnAction);
		
		public abstract IVelvimexMapColumnAction Update(IVelvimexMapColumnAction mapColumnAction);
		
		public abstract void Delete(Int32 mapColumnActionID);

		public abstract List<IVelvimexMapColumnAction> GetAllMapColumnActionsByMapID(Int32 mapID);
	}
}
