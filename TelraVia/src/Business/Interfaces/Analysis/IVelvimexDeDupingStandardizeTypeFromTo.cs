using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace TelraVia.Business.Interfaces.Analysis
{
	/// <summary>
	/// Business logic base class for VelvimexDeDupingStandardizeTypeFromTos
	/// </summary>
	public abstract class IVelvimexDeDupingStandardizeTypeFromTo : IVelvimexBase
	{
		#region Public Members
		/// <summary>
		/// Gets all DeDupingStandardizeTypeFromTo Values
		/// </summary>
		/// <param name="dupingStandTypeID">DupingStand Type ID</param>
		/// <returns>IDataReader containing replacement typefromto values</returns>
		public abstract IDataReader GetAllDupingStandFromToReader(int dupingStandTypeID);

        /// <summary>
		/// Gets all DeDupingStandardizeTypeFromTo Values 
        /// </summary>
        /// <param name="dupingStandTypeID">DupingStand Type ID</param>
        /// <returns>DbDataReader containing replacement typefromto values</returns>
        public abstract DbDataReader GetAllDupingStandToReaderOracle(int dupingStandTypeID);

		/// <summary>
		/// Gets all DeDupingStandardizeTypeFromTo Values
		/// </summary>
		/// <param name="dupingStandTypeID">DupingStand Type ID</param>
		/// <returns>List of reaplacementFromTos</returns>
		public abstract List<IVelvimexDeDupingStandardizeTypeFromTo> GetAllDupingStandFromToByTypeID(int dupingStandTypeID);

		/// <summary>
		/// Read the dupingStandardizeTypeFromTo values for a particular ID
		/// </summary>
		/// <param name="dupingStandTypeFromToID"></param>
		public abstract void Read(int dupingStandTypeFromToID);	

		/// <summary>
		/// Delete the dupingStandTypeFromTo values for a particular ID
		/// </summary>
		/// <param name="dupingStandTypeFromToID"></param>
		public abstract void Delete(int dupingStandTypeFromToID);	

		/// <summary>
		/// Creates a new dupingStandTypeFromTo or updates an existing one
		/// depending on the ID passed in
		/// </summary>
		public abstract void Save();
        /// <summary>
        /// Save 
        /// </summary>
        public abstract void SaveDupingColumn();
		/// <summary>
        /// Saves the Data Set into Database Table 
		/// </summary>
		/// <param name="datavalue">Data in DataSet to Save</param>
		public abstract void SaveSqlDataSet(DataSet datavalue);
		
		/// <summary>
		/// Deletes all DeDupingStandardizeTypeFromTo
		/// </summary>
		/// <param name="dupingStandTypeID">DupingStand Type ID</param>
		public abstract void DeleteAllByDupingStandTypeID(int dupingStandTypeID);
		
        
		/// <summary>
        /// for doing data value Check for the perticular column Value
        /// </summary>
        /// <param name="ColumnID"></param>
        /// <returns></returns>
        public abstract int IsDataExistInDmnRslt(int ColumnID);

		#endregion

		#region protected members
		/// <summary>
		/// New rows start with Active set to true. ClearPropertyValues sets it to false.
		/// </summary>
		protected int _fromToID = 0;
		protected int _dupingStandTypeID = 0;
		protected int _dupingStandGroupID = 0;
		protected string _fromValue = string.Empty;
		protected string _toValue = string.Empty;
		protected bool _active = true;

		/// <summary>
		/// ColumnID is not copied by CopyValues and not reset by ClearPropertyValues, so it keeps
		/// its value through both.
		/// </summary>
		protected int _ColumnID = 0;  

		#endregion

		public IVelvimexDeDupingStandardizeTypeFromTo()
		{
		}

		#region public properties

		public virtual int FromToID
		{
			get { return _fromToID; }
			set { _fromToID = value; }
		}

		public virtual int DupingStandTypeID
		{
			get { return _dupingStandTypeID; }
			set { _dupingStandTypeID = value; }
		}

		public virtual int DupingStandGroupID
		{
			get { return _dupingStandGroupID; }
			set { _dupingStandGroupID = value; }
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

		public virtual int ColumnID
		{
			get { return _ColumnID; }
			set { _ColumnID = value; }
		}
		#endregion
		
		#region protected methods
		/// <summary>
		/// Copys the values from passed-in dupingStandTypeFromTo object
		/// </summary>
		/// <param name="dupingStandTypeFromTo">dupingStandTypeFromTo object</param>
		protected void CopyValues(IVelvimexDeDupingStandardizeTypeFromTo dupingStandTypeFromTo)
		{
			// A null source leaves the current values unchanged. ColumnID is not copied.
			if (dupingStandTypeFromTo != null)
			{
				_active = dupingStandTypeFromTo.Active;
				_fromToID = dupingStandTypeFromTo.FromToID;
				_dupingStandTypeID = dupingStandTypeFromTo.DupingStandTypeID;
				_dupingStandGroupID = dupingStandTypeFromTo.DupingStandGroupID;
				_toValue = dupingStandTypeFromTo.ToValue;
				_fromValue = dupingStandTypeFromTo.FromValue;
			}
		}

		/// <summary>
		/// Verifies that the required fields have been filled in.
		/// </summary>
		protected void VerifyRequiredFields()
		{
			// Zero counts as "not set" for the owning type ID, and the row is rejected.
			if (_dupingStandTypeID == 0)
				throw new VelvimexMissingRequiredValueException("IVelvimexDeDupingStandardizeTypeFromTo::Missing DupingStandTypeID value");
			
			// FromValue is required, but ToValue can be empty.
			if (_fromValue.Equals(string.Empty))
				throw new VelvimexMissingRequiredValueException("IVelvimexDeDupingStandardizeTypeFromTo::Missing From value");
		}

		/// <summary>
		/// clears the all local properties
		/// </summary>
		protected void ClearPropertyValues()
		{
			// Clearing sets Active to false and leaves ColumnID as it was.
			_active = false;
			_fromValue = string.Empty;
			_toValue = string.Empty;
			_fromToID = 0;
			_dupingStandTypeID = 0;
			_dupingStandGroupID = 0;
			
		}
		#endregion
	}
}
