using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
	/// <summary>
	/// Business logic base class for ReplacementTypeFromTos
	/// </summary>
	public abstract class IVelvimexReplacementTypeFromTo : IVelvimexBase
	{
		#region Public Members
		/// <summary>
		/// Gets all ReplacementTypeFromTo Values
		/// </summary>
		/// <param name="replacementTypeID">Replacement Type ID</param>
		/// <returns>IDataReader containing replacement typefromto values</returns>
		public abstract IDataReader GetAllReplacementFromToReader(int replacementTypeID);
	

        /// <summary>
        /// Gets all ReplacementTypeFromTo Values
        /// </summary>
        /// <param name="replacementTypeID">Replacement Type ID</param>
        /// <returns>DbDataReader containing replacement typefromto values</returns>
        public abstract DbDataReader GetAllReplacementFromToReaderOracle(int replacementTypeID);
	

		/// <summary>
		/// Gets all ReplacementTypeFromTo Values
		/// </summary>
		/// <param name="replacementTypeID">Replacement Type ID</param>
		/// <returns>List of reaplacementFromTos</returns>
		public abstract List<IVelvimexReplacementTypeFromTo> GetAllReplacementFromToByTypeID(int replacementTypeID);

		/// <summary>
		/// Read the replacementTypeFromTo values for a particular ID
		/// </summary>
		/// <param name="replacementTypeFromToID"></param>
		public abstract void Read(int replacementTypeFromToID);	

		/// <summary>
		/// Delete the replacementTypeFromTo values for a particular ID
		/// </summary>
		/// <param name="replacementTypeFromToID"></param>
		public abstract void Delete(int replacementTypeFromToID);	

		/// <summary>
		/// Creates a new replacementTypeFromTo or updates an existing one
		/// depending on the ID passed in
		/// </summary>
		public abstract void Save();

		/// <summary>
		/// Saves the sql data set.
		/// </summary>
		/// <param name="datavalue">The datavalue.</param>
		public abstract void SaveSqlDataSet(DataSet datavalue);
		
		/// <summary>
		/// Deletes all ReplacementTypeFromTo
		/// </summary>
		/// <param name="replacementTypeID">Replacement Type ID</param>
		public abstract void DeleteAllByReplacementTypeID(int replacementTypeID);
		#endregion

		#region protected members
		/// <summary>
		/// New rows start with Active set to true. ClearPropertyValues sets it to false.
		/// </summary>
		protected int _fromToID = 0;
		protected int _replacementTypeID = 0;
		protected int _replacementGroupID = 0;
		protected string _fromValue = string.Empty;
		protected string _toValue = string.Empty;
		protected bool _active = true;
		#endregion

		public IVelvimexReplacementTypeFromTo()
		{
		}

		#region public properties

		public virtual int FromToID
		{
			get { return _fromToID; }
			set { _fromToID = value; }
		}

		public virtual int ReplacementTypeID
		{
			get { return _replacementTypeID; }
			set { _replacementTypeID = value; }
		}

		public virtual int ReplacementGroupID
		{
			get { return _replacementGroupID; }
			set { _replacementGroupID = value; }
		}
		public virtual string FromValue
		{
			get { return _fromValue; }
			set { _fromValue = value; }
		}

		public virtual string ToValue
		{
			get { return _toValue; }
			set { _toValue = value; }
		}

		public virtual bool Active
		{
			get { return _active; }
			set { _active = value; }
		}
		#endregion
		
		#region protected methods
		/// <summary>
		/// Copys the values from passed-in replacementTypeFromTo object
		/// </summary>
		/// <param name="replacementTypeFromTo">replacementTypeFromTo object</param>
		protected void CopyValues(IVelvimexReplacementTypeFromTo replacementTypeFromTo)
		{
			// A null source is ignored and leaves the current values unchanged, unlike the
			// CopyValues method on the replacement type.
			if (replacementTypeFromTo != null)
			{
				_active = replacementTypeFromTo.Active;
				_fromToID = replacementTypeFromTo.FromToID;
				_replacementTypeID = replacementTypeFromTo.ReplacementTypeID;
				_replacementGroupID = replacementTypeFromTo.ReplacementGroupID;
				_toValue = replacementTypeFromTo.ToValue;
				_fromValue = replacementTypeFromTo.FromValue;
			}
		}

		/// <summary>
		/// Verifies that the required fields have been filled in.
		/// </summary>
		protected void VerifyRequiredFields()
		{
			// A FromTo row has to belong to a replacement type. Zero counts as "not set", so zero
			// is not a valid type ID.
			if (_replacementTypeID == 0)
				throw new VelvimexMissingRequiredValueException("IVelvimexReplacementTypeFromTo::Missing ReplacementTypeID value");
			
			// An empty FromValue is rejected, but an empty ToValue is allowed, so a row can map a
			// value to nothing.
			if (_fromValue.Equals(string.Empty))
				throw new VelvimexMissingRequiredValueException("IVelvimexReplacementTypeFromTo::Missing From value");
		}

		/// <summary>
		/// clears the all local properties
		/// </summary>
		protected void ClearPropertyValues()
		{
			// Clearing leaves Active set to false.
			_active = false;
			_fromValue = string.Empty;
			_toValue = string.Empty;
			_fromToID = 0;
			_replacementTypeID = 0;
			_replacementGroupID = 0;
			
		}
		#endregion
	}
}
