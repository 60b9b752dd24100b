using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
	/// <summary>
	/// Business logic base class for ReplacementTypes
	/// </summary>
	public abstract class IVelvimexReplacementType : IVelvimexBase
	{
		#region Public Members

		/// <summary>
		/// Gets all Replacements types available as a list of VelvimexReplacementType objects
		/// </summary>
		/// <returns></returns>
		public abstract List<IVelvimexReplacementType> GetAllReplacementTypes();

		/// <summary>
		/// Read a specified replacement type from the database
		/// </summary>
		/// <param name="replacementTypeID">The ID of the Replacement to read</param>
		public abstract void Read(int replacementTypeID);

		/// <summary>
		/// Delete a replacementType from the database
		/// </summary>
		/// <param name="replacementTypeID">An ID to the replacement to delete</param>
		public abstract void Delete(int replacementTypeID);

		/// <summary>
		/// Saves the current replacement to the database.
		/// If TypeID &lt; 0 then new replacement is created otherwise existing 
		/// replacement is updated
		/// </summary>
		public abstract void Save();

		#endregion

		#region Protected Members

		/// <summary>
		/// A new object starts with Active set to true. ClearPropertyValues sets it to false
		/// instead.
		/// </summary>
		protected int _typeID = 0;
		protected string _name = string.Empty;
		protected string _description = string.Empty;
		protected bool _active = true;

		#endregion

		public IVelvimexReplacementType()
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
		/// Copy the property values of the passed-in replacementType object to "this" object
		/// </summary>
		/// <param name="replacementType"></param>
		protected void CopyValues(IVelvimexReplacementType replacementType)
		{
			// The argument must not be null, because it is read without a check.
			_active = replacementType.Active;
			_description = replacementType.Description;
			_typeID = replacementType.TypeID;
			_name = replacementType.Name;
		}

		/// <summary>
		/// Verifies all required fields are valid before attempting database updates
		/// </summary>
		protected void VerifyRequiredFields()
		{
			// Name is the only required field. The check uses Equals, so a null name would throw a
			// NullReferenceException rather than the missing-value exception.
			if (_name.Equals(string.Empty))
				throw new VelvimexMissingRequiredValueException("IVelvimexReplacementType::Missing Name value");
		}

		/// <summary>
		/// Clear all of the property values in this object
		/// </summary>
		protected void ClearPropertyValues()
		{
			// Clearing sets Active to false, unlike the constructor defaults, so a cleared object
			// reads as inactive.
			_active = false;
			_typeID = 0;
			_name = string.Empty;
			_description = string.Empty;

		}
		#endregion
	}
}
