using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
	/// <summary>
	/// Business logic base class for VelvimexRegexes
	/// </summary>
	public abstract class IVelvimexRegex : IVelvimexBase
	{
		#region Public Members

		/// <summary>
		/// Gets all regexes of a particular type available as a list of VelvimexRegex objects
		/// </summary>
		/// <returns></returns>
		public abstract List<IVelvimexRegex> GetAllRegexesByType(VelvimexRegexType regexType);

		/// <summary>
		/// Read a specified regex from the database
		/// </summary>
		/// <param name="regexID">The ID of the Regex to read</param>
		public abstract void Read(int regexID);

		/// <summary>
		/// Read only the regex itself
		/// </summary>
		/// <param name="regexID">The regex ID</param>
		/// <returns>Regular expression</returns>
		public abstract string GetRegularExpressionByID(int regexID);
		
		/// <summary>
		/// Delete a regex from the database
		/// </summary>
		/// <param name="regexID">An ID to the regex to delete</param>
		public abstract void Delete(int regexID);

		/// <summary>
		/// Saves the current Regex to the database.
		/// If RegexID &lt; 0 then new Regex is created otherwise existing 
		/// Regex is updated
		/// </summary>
		public abstract void Save();

		public abstract List<IVelvimexRegex> GetAllRegexesByGroupID(int groupID);
		
		#endregion

		#region Protected Members

		/// <summary>
		/// Unlike the other business objects here, a new regex starts with Active set to false.
		/// </summary>
		protected int _regexID = 0;
		/// <summary>
		/// The enum field starts at zero, which VerifyRequiredFields treats as "no type chosen".
		/// </summary>
		protected VelvimexRegexType _regexTypeID = 0;
		protected string _name = string.Empty;
		protected string _value = string.Empty;
		protected string _description = string.Empty;
		protected bool _active = false;
		#endregion

		public IVelvimexRegex()
		{
		}

		#region Public Properties

		public int RegexID
		{
			get { return _regexID; }
			set { _regexID = value; }
		}

		public VelvimexRegexType RegexTypeID
		{
			get { return _regexTypeID; }
			set { _regexTypeID = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public string Description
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
		/// Copy the property values of the passed-in regex object to "this" object
		/// </summary>
		/// <param name="regex"></param>
		protected void CopyValues(IVelvimexRegex regex)
		{
			// The argument is read without a null check. All six fields are copied, including the
			// ID.
			_active = regex.Active;
			_description = regex.Description;
			_name = regex.Name;
			_regexTypeID = regex.RegexTypeID;
			_value = regex.Value;
			_regexID = regex.RegexID;
		}

		/// <summary>
		/// Verifies all required fields are valid before attempting database updates
		/// </summary>
		protected void VerifyRequiredFields()
		{
			// A regex needs both a Name and a RegexTypeID that is not zero. Value is not checked,
			// so an empty pattern can be saved.
			if (_name.Equals(string.Empty))
				throw new VelvimexMissingRequiredValueException("IVelvimexRegex::Missing Name value");
			if (_regexTypeID == 0)
				throw new VelvimexMissingRequiredValueException("IVelvimexRegex::Missing RegexTypeID value");
		}

		/// <summary>
		/// Clear all of the property values in this object
		/// </summary>
		protected void ClearPropertyValues()
		{
			_regexID = 0;
			_regexTypeID = 0;
			_name = string.Empty;
			_value = string.Empty;
			_description = string.Empty;
			_active = false;
		}
		#endregion
	}
}
