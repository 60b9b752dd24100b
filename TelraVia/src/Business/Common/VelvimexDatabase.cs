namespace TelraVia.Business.Common
{
	using TelraVia.Exceptions;
	using TelraVia.Utility;
	

	/// <summary>
	/// Class to consolidate details about a database.
	/// </summary>
	public class VelvimexDatabase
	{
		#region Private/Protected Members
		private string _connectionString = string.Empty;
		private string _name = string.Empty;
		private string _provider = string.Empty;
		#endregion

		private VelvimexDatabase()
		{
		}

		public VelvimexDatabase(string connectionString, string name)
		{
			_connectionString = connectionString;
			_name = name;
		}

		#region Public Methods/Properties
		/// <summary>
		/// Returns connection string of the data base.
		/// </summary>
		public string ConnectionString
		{
			get
			{ 
				return _connectionString;
			}
		}
		
		/// <summary>
		/// Returns logical name of the database.
		/// </summary>
		public string Name
		{
			get
			{
				return _name; 
			}
		}
		
		/// <summary>
		/// Returns a string representation of the instance.
		/// </summary>
		/// <returns>A string containing all the property values of the 
		/// instance separated by | </returns>
		public override string ToString()
		{
			return VelvimexUtility.ConvertToString(this);
		}
		#endregion
	}
}
