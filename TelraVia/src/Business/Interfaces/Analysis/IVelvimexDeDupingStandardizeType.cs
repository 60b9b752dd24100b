using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
	/// <summary>
	/// Business logic base class for VelvimexDeDupingStandardizeTypes
	/// </summary>
	public abstract class IVelvimexDeDupingStandardizeType : IVelvimexBase
	{
		#region Public Members

		/// <summary>
		/// Gets all DupingStandardize types available as a list of VelvimexDupingStandType objects
		/// </summary>
		/// <returns></returns>
		public abstract List<IVelvimexDeDupingStandardizeType> GetAllDupingStandTypes();

		/// <summary>
		/// Read a specified dupingStand type from the database
		/// </summary>
		/// <param name="dupingStandTypeID">The ID of the DupingStand to read</param>
		public abstract void Read(int dupingStandTypeID);

		/// <summary>
		/// Delete a dupingStandType from the database
		/// </summary>
		/// <param name="dupingStandTypeID">An ID to the dupingStand to delete</param>
		public abstract void Delete(int dupingStandTypeID);

		/// <summary>
		/// Saves the current DupingStandardizeType to the database.
		/// If TypeID &lt; 0 then new DupingStandardizeType is created otherwise existing 
		/// DupingStandardizeType is updated
		/// </summary>
		public abstract void Save();

		#endregion

		#region Protected Members

		/// <summary>
		/// New objects start with Active set to true. ClearPropertyValues sets it to false.
		/// </summary>
		protected int _typeID = 0;
		protected string _name = string.Empty;
		protected string _description = string.Empty;
		protected bool _active = true;

		#endregion

		public IVelvimexDeDupingStandardizeType()
		{
		}

		#region Public Properties

		public virtual int TypeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public virtual string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public bool Active
		{
			get { return _active; }
			set { _active = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Copy the property values of the passed-in dupingStandType object to "this" object
		/// </summary>
		/// <param name="DupingStandType"></param>
		protected void CopyValues(IVelvimexDeDupingStandardizeType DupingStandType)
		{
			// The argument is read without a null check, so it must not be null.
			_active = DupingStandType.Active;
			_description = DupingStandType.Description;
			_typeID = DupingStandType.TypeID;
			_name = DupingStandType.Name;
		}

		/// <summary>
		/// Verifies all required fields are valid before attempting database updates
		/// </summary>
		protected void VerifyRequiredFields()
		{
			// Only Name is required. A null name throws from Equals before the missing-value
			// exception can be raised.
			if (_name.Equals(string.Empty))
				throw new VelvimexMissingRequiredValueException("IVelvimexDeDupingStandType::Missing Name value");
		}

		/// <summary>
		/// Clear all of the property values in this object
		/// </summary>
		protected void ClearPropertyValues()
		{
			// Clearing sets Active to false, unlike a newly constructed object.
			_active = false;
			_typeID = 0;
			_name = string.Empty;
			_description = string.Empty;
		}
		#endregion
	}
}
