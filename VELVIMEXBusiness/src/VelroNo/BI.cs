using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;
using DataProvider;
using DataBaseEnumeration;

namespace VelroNo
{
	/// <summary>
	/// Properties for Building SQL,Retrieving Data and Maintianing Database Integrity
	/// </summary>
	public class BI
	{
		#region User Variables

		/// <summary>
		/// Database connection
		/// </summary>
		private static IDbConnection conn;
		/// <summary>
		/// Reconnection string
		/// </summary>
		private static string reconn;
		/// <summary>
		/// Connection type
		/// </summary>
		static string _conntype;
		/// <summary>
		/// User Name for SQL authentication
		/// </summary>
		static string _UserID;
		
		/// <summary>
		/// ODBC type of the connection
		/// </summary>
		static string _ODBCType;
		/// <summary>
		/// OLEDB type of the connection
		/// </summary>
		static string _OLEDBType;
		/// <summary>
		/// User Password for SQL authentication
		/// </summary>
		static string _Pwd;
		/// <summary>
		/// Path for Access,Text and Excel Sources
		/// </summary>
		static string _Path;
		/// <summary>
		/// Data Source for SQL Server
		/// </summary>
		static string _DataSource;
		/// <summary>
		/// Data Source for DB2 Servers
		/// </summary>
		static string _DB2DataSource;
		/// <summary>
		/// Host Name for DB2 Servers
		/// </summary>
		static string _DB2hostname;
		/// <summary>
		/// Initial Catalog for SQL Server
		/// </summary>
		static string _DataBase;
		/// <summary>
		/// Table Name 
		/// </summary>
		static string _TableName;
		/// <summary>
		/// SQL Statement
		/// </summary>
		static string _SQLStmt;
		/// <summary>
		/// Connection string
		/// </summary>
		static string connectionstr;
		/// <summary>
		/// Authentication
		/// </summary>
		static string _Authentication;
		/// <summary>
		/// Provider
		/// </summary>
		static string _provider;
		/// <summary>
		/// DBType
		/// </summary>
		static string _DBType;

		/// <summary>
		/// Status for ok button getting clicked
		/// </summary>
		private static string _okbtnstatus = "N";

		/// <summary>
		/// Property for ok button status
		/// </summary>
		public static string okbtnstatus
		{
			get { return _okbtnstatus; }
			set { _okbtnstatus = value; }
		}

		/// <summary>
		/// Property for Connection type
		/// </summary>
		public static string conntype
		{ set { _conntype = value; } }

		/// <summary>
		/// Property for SQL Authentication Type
		/// </summary>
		public static string Authentication
		{
			set { _Authentication = value; }
		} 

		/// <summary>
		/// Property for user Password
		/// </summary>
		public static string Pwd
		{
			get { return _Pwd; }
			set { _Pwd = value; }
		}

		/// <summary>
		/// Property for SQL File paths
		/// </summary>
		public static string Path
		{
			get { return _Path; }
			set { _Path = value; }
		}
	
		/// <summary>
		/// Filter condition for selecting the connection string
		/// </summary>
		private static string _sFilterCond = string.Empty;
		/// <summary>
		/// Property for SQL Server DataSource
		/// </summary>
		public static string DataSource
		{
			get { return _DataSource; }
			set { _DataSource = value; }
		}

		/// <summary>
		/// Filter condition for selecting the connection string
		/// </summary>
		public static string sFilterCond
		{
			get { return _sFilterCond; }
			set { _sFilterCond = value; }
		}
		
		/// <summary>
		/// Property for SQL Server DataBase
		/// </summary>
		public static string DataBase
		{
			get { return _DataBase; }
			set { _DataBase = value; }
		}

		/// <summary>
		/// Property for DB2 Server DataSource
		/// </summary>
		public static string DB2DataSource
		{
			get { return _DB2DataSource; }
			set { _DB2DataSource = value; }
		}
		/// <summary>
		/// Property for DB2 Server Host Name
		/// </summary>
		public static string DB2HostName
		{
			get { return _DB2hostname; }
			set { _DB2hostname = value; }
		}

		/// <summary>
		/// Property for SQL Server Tables
		/// </summary>
		public static string TableName
		{
			get { return _TableName; }
			set { _TableName = value; }
		}

		/// <summary>
		/// Property for SQL User Name
		/// </summary>
		public static string UserID
		{
			get { return _UserID; }
			set { _UserID = value; }
		}

		/// <summary>
		/// Property for Oracle ODBC connection
		/// </summary>
		public static string ODBCType
		{
			get { return _ODBCType; }
			set { _ODBCType = value; }
		}

		/// <summary>
		/// Property for Oracle OLEDB connection
		/// </summary>
		public static string OLEDBType
		{
			get { return _OLEDBType; }
			set { _OLEDBType = value; }
		}
		
		/// <summary>
		/// Property for SQLQuery
		/// </summary>
		public static string SQLStmt
		{
			get { return _SQLStmt; }
			set { _SQLStmt = value; }
		}
		#endregion

		#region Variables for Queries to SQL Server
		/// <summary>
		/// Return Table Names Property
		/// </summary>
		private const string ReturnTableName = "2";
		
		/// <summary>
		/// Return Table Column Inforamtion Property
		/// </summary>
		private const string ReturnTableColumnInfo = "3";
		
		/// <summary>
		/// Return Database Column Inforamtion Property
		/// </summary>
		private const string ReturnDatabaseSecured = "1";
		#endregion

		#region User Methods

		/// <summary>
		/// Returns the Select statement for SQL
		/// </summary>
		/// <returns></returns>
		private string ReturnSpecSQLXML()
		{ 
			return "";
		}
		/// <summary>
		/// Returns the Select statement for SQL
		/// </summary>
		/// <returns></returns>
		private string ReturnSpecSQLDatabase()
		{
			return "";
		}	

		/// <summary>
		/// Builds the connection string from the configured values
		/// </summary>
		private static void   CreateServerConnectionString()
		{
			// Must run first: it loads the connectionstr template, _DBType, _provider and
			// _notesstr that everything below relies on.
			ReadaccessConnectionStringXML();
			
			//Used for SQL Server Configurations
			connectionstr = connectionstr.Replace ("@Source",_DataSource);
			connectionstr = connectionstr.Replace ("@Catalog",_DataBase);
			connectionstr = connectionstr.Replace ("@DB2DataSource",_DB2DataSource); 
			connectionstr = connectionstr.Replace ("@DB2HostName",_DB2hostname);
			connectionstr = connectionstr.Replace ("@UID",_UserID); 
			connectionstr = connectionstr.Replace ("@PWD",_Pwd); 
			connectionstr = connectionstr.Replace ("@Path",_Path);
		} 

		#region Methods for Reading an XML Element
		/// <summary>
		/// Reads the XML Elements and Returns the QuerytoBeInvoked
		/// </summary>
		/// <param name="SQLID">The ID from Enumeration Funcitons</param>
		/// <returns>SQL QUERY</returns>
		private static string ReturnSQLStatement(string SQLID)
		{
			// The file is read from the startup folder, not the working folder. Entity and DTD
			// resolution is off.
			XmlTextReader textReader = new XmlTextReader (System.Windows.Forms.Application.StartupPath + "\\SQLStatements.xml");
			textReader.XmlResolver = null;
			string strReturn = string.Empty;

			// Attribute order is positional. QueryID must come first, DBType second and the query
			// text third. The break means only the first attribute of each element is tested. If
			// nothing matches, the empty string is returned. A later match overwrites an earlier
			// one.
			while (textReader.Read()) 
			{
				XmlNodeType nType = textReader.NodeType;

				// if node type is an element
				if (nType == XmlNodeType.Element) 
				{
					while (textReader.MoveToNextAttribute()) 
					{
						if (textReader.Name == "QueryID" & textReader.Value == SQLID)
						{
							textReader.MoveToNextAttribute ();
							// _DBType must already be set by a connection-string read, or no query
							// matches.
							if (textReader.Name == "DBType" & textReader.Value == _DBType)
							{
								textReader.MoveToNextAttribute ();
								strReturn = textReader.Value;		
							}
						}
						break;
					}
				}
			}
			return strReturn;
		}

		/// <summary>
		/// Reads the XML Elements and Returns the QuerytoBeInvoked
		/// </summary>
		/// <param name="SQLID">The ID from Enumeration Funcitons</param>
		/// <returns>SQL QUERY</returns>
		private static string ReturnSQLStatement(string SQLID,string[] sParaArray)
		{
			string sPara = "@Para";
			XmlTextReader textReader = new XmlTextReader (System.Windows.Forms.Application.StartupPath + "\\SQLStatements.xml");
			textReader.XmlResolver = null;
			string strReturn = string.Empty;
			
			while (textReader.Read()) 
			{
				XmlNodeType nType = textReader.NodeType;

				// if node type is an element
				if (nType == XmlNodeType.Element) 
				{
					while (textReader.MoveToNextAttribute()) 
					{
						if (textReader.Name == "QueryID" & textReader.Value == SQLID)
						{
							textReader.MoveToNextAttribute ();
							if (textReader.Name == "DBType" & textReader.Value == _DBType)
							{
								textReader.MoveToNextAttribute ();
								strReturn = textReader.Value;		
							}
						}
						break;
					}
				}
			}

			for (int i = sParaArray.GetLowerBound(0); i <= sParaArray.GetUpperBound(0); i++)
			{
				sPara = "@Para" + Convert.ToString (i);
				strReturn = strReturn.Replace (sPara.ToString(),sParaArray[i]);
				
			}
			return strReturn;
		}

		
		/// <summary>
		/// Reads the XML Element for Connection String and Returns the Same 
		/// </summary>
		private static void ReadConnectionStringXML()
		{
			XmlTextReader textReader = new XmlTextReader ("ConnectionStrings.xml");
			textReader.XmlResolver = null;
			while (textReader.Read()) 
			{
				XmlNodeType nType = textReader.NodeType;

				// if node type is an element
				if (nType == XmlNodeType.Element) 
				{
					while (textReader.MoveToNextAttribute()) 
					{
						textReader.MoveToNextAttribute ();
						if (textReader.Name == "ConnectionType" & textReader.Value == _conntype)
						{
							textReader.MoveToNextAttribute ();
							string strName = textReader.Value;
							if (textReader.Name == "AuthenticationMode" & textReader.Value == _Authentication)
							{
								textReader.MoveToNextAttribute ();
								textReader.MoveToNextAttribute ();
								textReader.MoveToNextAttribute ();
								_DBType = textReader.Value;
								textReader.MoveToNextAttribute ();
								connectionstr = textReader.Value;
								textReader.MoveToNextAttribute ();
								_provider = textReader.Value;
							}
						}
						break; 
					}
				}
			}
		}

		/// <summary>
		/// Reads the XML Element for Connection String and Returns the Same 
		/// </summary>
		private static void ReadaccessConnectionStringXML()
		{
			// The file is read from the startup folder.
			DataSet ds = new DataSet();
			ds.ReadXml(Application.StartupPath + "\\ConnectionStrings.xml");

			//  To create Dataset as Datatable.
			DataTable dtProvider = new DataTable("Providers");
			// Row values are copied by position, so the XML must list its nine fields in this
			// column order.
			dtProvider.Columns.Add("ID", typeof (System.String));
			dtProvider.Columns.Add("ConnectionType", typeof (System.String));
			dtProvider.Columns.Add("Authentication", typeof(System.String));
			dtProvider.Columns.Add("ODBC", typeof (System.String));
			dtProvider.Columns.Add("OLEDB", typeof (System.String));
			dtProvider.Columns.Add("DB", typeof (System.String));
			dtProvider.Columns.Add("ConnectionString", typeof (System.String));
			dtProvider.Columns.Add("ProviderName", typeof (System.String));
			dtProvider.Columns.Add("Notes", typeof (System.String));

			foreach (DataTable table in ds.Tables)
			{
				// Only the ConnectionStrings table is used. Every other table skips the filter
				// below.
				switch(table.TableName)
				{
					case "ConnectionStrings":
						foreach (DataRow row in table.Rows)
						{
							dtProvider.Rows.Add(new object[] { row[0], row[1], row[2], row[3], row[4], row[5], row[6],row[7],row[8] });
						}
						break;
					default:
						continue;
				}
				dtProvider.AcceptChanges();
						
				//To filter the result.
				sFilterCond = "ConnectionType = '" + _conntype + "' and  ODBC = '" + _ODBCType + "'";

				DataRow[] dRows = dtProvider.Select(sFilterCond);
			
				// Column 5 is DB, 6 is ConnectionString, 7 is ProviderName and 8 is Notes. Notes
				// later feeds constrvalue.
				_DBType = dRows[0][5].ToString();
				connectionstr = dRows[0][6].ToString();
				_provider = dRows[0][7].ToString();
				_notesstr = dRows[0][8].ToString();
			}
		}
		#endregion

		/// <summary>
		/// Property for message String for testing the connection
		/// </summary>
		private static string _messagestr = string.Empty;
		/// <summary>
		/// Notes for the selected connection
		/// </summary>
		private static string _notesstr = string.Empty;

		/// <summary>
		/// Property for message String for testing the connection
		/// </summary>
		protected static string messagestr
		{
			get { return _messagestr; }
			set { _messagestr = value; }
		}

		/// <summary>
		/// Property for Notes of the selected connection
		/// </summary>
		protected static string notesstr
		{
			get { return _notesstr; }
			set { _notesstr = value; }
		}

        private static string objname = "SDKBI";
		#endregion

		#region ADO.NET CODE
		/// <summary>
		/// Retrieve the Data into Dataset
		/// </summary>
		/// <param name="SQLStrg">Query</param>
		/// <returns>Dataset</returns>
		private static DataSet ReturnDataSet(string SQLStrg)
		{
			IDbCommand cmd;
			DataSet ds;
			IDbDataAdapter adapter;

			try
			{
				// conn must already exist, from CreateDatabaseSpecificConnection or testconn.
				// Otherwise CreateCommand throws NullReferenceException.
				cmd = conn.CreateCommand();
				cmd.CommandText = SQLStrg;

				ds = new DataSet();
				adapter = ProviderFactory.CreateDataAdapter(cmd);
				testconn();
				adapter.Fill (ds);
				return ds;
			}
			catch(ApplicationException)
			{
				throw new NullReferenceException("Unable To Connect Server");
			}
		}

		/// <summary>
		/// Populates the Combo Box with the first column of the DataSet
		/// </summary>
		public static void PopulateComboBox(System.Data.DataSet ds, System.Windows.Forms.ComboBox cbCombo1)
		{
			if(ds.Tables.Count.Equals (System.DBNull.Value))
			{
				MessageBox.Show("Unable To Connect Server" , "VELVIMEX Norradex Data Link",MessageBoxButtons.OK,  
					MessageBoxIcon.Exclamation);
			}
			try
			{
				// Adds only the first column of every row of every table. Items are appended,
				// never cleared, so repeated calls add duplicates.
				foreach (DataTable table in ds.Tables)
				{
					foreach (DataRow row in table.Rows)
					{
						cbCombo1.Items.Add(row[0]);
					}
				}
			}
				//This will come when ds.table is null. Done for the situation when not able to connect.
			catch(NullReferenceException)
			{
				throw new NullReferenceException("Unable To Connect Server");
			}
		}
		
		/// <summary>
		/// Status of the button
		/// </summary>
		public string btnstatus = string.Empty;

        /// <summary>
        /// Delimiter of the source file
        /// </summary>
		public static string _sourceDelimater = string.Empty;

		/// <summary>
		/// Property for the Delimiter of the source file
		/// </summary>
		public static string SourceDelimater
		{
			get { return _sourceDelimater; }
			set { _sourceDelimater = value; }
		}
	
		/// <summary>
		/// Whether the TeraData connection succeeded
		/// </summary>
		public static bool _connfailedTeraData=true;

		/// <summary>
		/// Property for the TeraData connection status
		/// </summary>
		public static bool ConnfailedTeraData
		{
			// True means the last Teradata test succeeded. It starts true, so it reports success
			// before any test has run.
			get { return _connfailedTeraData; }
			set { _connfailedTeraData = value; }
		}
		#region Connections

		/// <summary>
		/// Test for delimited text sources. It only opens and closes the file at Path to prove it
		/// exists and is readable.
		/// </summary>
		public static void textconnection()
		{
			// Make the connection     
			CreateServerConnectionString();
				

			// Kept only for display. The file test never uses it.
			string constr="factory=" + _provider + connectionstr;
			_messagestr = constr;
			try 
			{
				string[] strarrpath;
				char[] delimiters;
				int pathsiz;
				System.IO.StreamReader objReader;
					
					
						
				delimiters = new char[1];
				delimiters[0]='.';
				// The extension is the text after the last dot. Example: "C:\in.v2.csv" splits
				// into "C:\in", "v2", "csv", giving "csv". A path with no dot is compared whole
				// and is rejected. A null Path throws inside the try and shows the failure
				// message.
				strarrpath=Path.ToLowerInvariant().Split(delimiters);
				pathsiz=strarrpath.Length-1;
					
				// The extension is compared in lower case, so "CSV" is taken as "csv".
				if(strarrpath[pathsiz]=="txt" || strarrpath[pathsiz]=="asc" || strarrpath[pathsiz]== "csv" || strarrpath[pathsiz]== "tab") 
				{
					objReader = System.IO.File.OpenText (Path);
					objReader.Close ();
					objReader=null;
                    // The success message appears at most once. Setting txtConnSucc silences it
                    // for later tests until something resets the flag.
                    if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
						{
							MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
							TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc = true;
						}
				}
				else
				{
					if (okbtnstatus == "Y")
					{
						MessageBox.Show("Invalid File Type (Only asc,csv,tab,txt Extensions are  allowed)", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						MessageBox.Show("Invalid File Type (Only asc,csv,tab,txt Extensions are  allowed)", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return;
				}
			}
			catch
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// Tests through ProviderFactory and leaves the tested object in the static conn. Any
		/// failure is swallowed into a message box.
		/// </summary>
		public static void testconnection()
		{
			// Make the connection     
			CreateServerConnectionString();
			string constr="factory=" + _provider + connectionstr;
			conn = ProviderFactory.CreateConnection(constr);
			_messagestr = constr;
			try 
			{
				conn.Open();
				conn.Close();
								
                if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
					TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc = true;
				}
			}
			catch
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// The ODBC driver gets connectionstr alone. The "factory=" form is kept only in
		/// _messagestr.
		/// </summary>
		public static void ibmdb2odbcconnection()
		{
			CreateServerConnectionString();
			OdbcConnection ibmconn;
			ibmconn =new OdbcConnection();
			string constr="factory=" + _provider + connectionstr;
			ibmconn.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				ibmconn.Open();
				ibmconn.Close();
				// txtConnSucc is not set here, so this success message repeats on every test.
				if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception) 
			{
				// With okbtnstatus "Y", the failure message is hidden once txtConnSucc is true.
				if (okbtnstatus == "Y")
				{
                    if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
                    {
						MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);	
					}
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
			}
		}

		public static void ibmdb2oledbconnection()
		{
			CreateServerConnectionString();
			OleDbConnection ibmconn;
			ibmconn =new OleDbConnection();
			string constr="factory=" + _provider + connectionstr;
			ibmconn.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				ibmconn.Open();
				ibmconn.Close();
                if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
					TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc = true;
				}
			}
			catch(Exception) 
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// _connfailedTeraData is set true on success and false on failure. When the failure
		/// message is hidden, the flag keeps its previous value. When txtConnSucc is already true,
		/// success leaves the flag unchanged.
		/// </summary>
		public static void TeraDataodbcconnection()
		{
			CreateServerConnectionString();
			OdbcConnection conODBC;
			conODBC =new OdbcConnection();
			string constr="factory=" + _provider + connectionstr;
			conODBC.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				conODBC.Open();
				conODBC.Close();
				if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
					_connfailedTeraData=true;
				}
			}
			catch(Exception) 
			{
				if (okbtnstatus == "Y")
				{
                    if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
                    {
						MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);	
						_connfailedTeraData=false;
						return;
					}
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);	
					_connfailedTeraData=false;
					return;
				}
			}
			finally
			{
			}
		}

		/// <summary>
		/// The flag is always set false on failure. On success it is set true only while
		/// txtConnSucc is false.
		/// </summary>
		public static void TeraDataoledbconnection()
		{
			CreateServerConnectionString();
			OleDbConnection conOLEDB;
			conOLEDB =new OleDbConnection();
			string constr="factory=" + _provider + connectionstr;
			conOLEDB.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				conOLEDB.Open();
				conOLEDB.Close();
                if (!TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
					TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc = true;
					_connfailedTeraData=true;
				}
			}
			catch(Exception) 
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					_connfailedTeraData=false;
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					_connfailedTeraData=false;
				}
			}
			finally
			{
			}
		}

		public static void oracleodbcconnection()
		{
			// Make the connection
			CreateServerConnectionString();
			OdbcConnection conODBC;
			conODBC =new OdbcConnection();
			string constr="factory=" + _provider + connectionstr;
			conODBC.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				conODBC.Open();
				conODBC.Close();
				// The success message appears only when txtConnSucc is already true. Nothing here
				// sets it.
				if (TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
				}
			}
			catch(Exception) 
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			finally
			{
			}
		}

		public static void oracleoledbconnection()
		{
			// Make the connection     
			CreateServerConnectionString();
			OleDbConnection conOLEDB;
			conOLEDB =new OleDbConnection();
			string constr="factory=" + _provider + connectionstr;
			conOLEDB.ConnectionString=connectionstr;
			_messagestr = constr;
			try 
			{
				conOLEDB.Open();
				conOLEDB.Close();
				if (TelraVia.Business.Common.VelvimexRepository.Instance.txtConnSucc)
				{
					MessageBox.Show("Test connection succeeded", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);		
				}
			}
			catch(Exception) 
			{
				if (okbtnstatus == "Y")
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Test connection failed", "VELVIMEX Norradex Data Link",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Test Connection for creating a  NT Authentication Connection
		/// </summary>
		/// <returns>void</returns>
		public static void testconn()
		{
			// Make the connection     
			CreateServerConnectionString();
			string constr="factory=" + _provider + connectionstr;
			conn = ProviderFactory.CreateConnection(constr);
			try 
			{
				conn.Open();
				conn.Close();
			}
			catch
			{
				throw new ApplicationException("Connection Failed");
			}
			finally
			{
			}
		}

		/// <summary>
		/// Builds conn without opening it. This must run before LoadLoginDatabaseTables.
		/// </summary>
		public static void CreateDatabaseSpecificConnection()
		{
			
			//Used when Database Specific Connection is to be Created.
			CreateServerConnectionString();
			string constr="factory=" + _provider + connectionstr;
			conn = ProviderFactory.CreateConnection(constr);
			_messagestr = constr;
		}

		#endregion

		#region Connection String Values

		/// <summary>
		/// Format is "factory=" + provider + connection string + "%" + notes, with no separator
		/// added, so the stored values must carry their own. Example: provider "X", string ";A=1",
		/// notes "Teradata" give "factory=X;A=1%TERA".
		/// </summary>
		public static string constrvalue()
		{
			// Any casing of "TERADATA" becomes "TERA", and the change stays in notesstr for later
			// calls.
			if (notesstr.ToUpper() == "TERADATA")
				notesstr="TERA";
			string fullconnstring;
			fullconnstring="factory=" + _provider + connectionstr+ "%" + notesstr;
			
			
			return fullconnstring;
		}

		/// <summary>
		/// Adds the separators itself. Example: "A=1", "X", "SQL" give "factory=X;A=1;%SQL".
		/// </summary>
		public static string constrvaluemicrosoft(string connectstring,string provider, string connectiontype)
		{
			string fullconnstring;

			fullconnstring="factory=" + provider + ";" + connectstring + ";%" + connectiontype;
			
			
			return fullconnstring;
		}
		#endregion        

		/// <summary>
		/// Shows a message when no connection string could be built
		/// </summary>
		public static void onokbuttonmessage()
		{
								
			// Only null triggers the message. The field starts empty, and each connection method
			// sets it to a non-null string.
			if (_messagestr == null)
			{
				MessageBox.Show("The connection cannot be established", "VELVIMEX Norradex Connection String",MessageBoxButtons.OK, MessageBoxIcon.Information);		
			}
			
		}



		#region Methods for Populating a Combo Box based on the Events
		/// <summary>
		/// Method to populate the Combo Box with SQL Server TableList
		/// </summary>
		/// <param name="cCbo">Returns ReturnDataSetList</param>
		public static void LoadLoginDatabaseTables(System.Windows.Forms.ComboBox cCbo)
		{
			// Query ID "1" is looked up for the current _DBType. The connection and configuration
			// must already be loaded.
			PopulateComboBox(ReturnDataSet(ReturnSQLStatement(ReturnDatabaseSecured)),cCbo);
		}

		/// <summary>
		/// Converts the DataSet to Combo Box DataItems
		/// </summary>
		/// <param name="cCombo"></param>
		public static void PopulateSQLDataBaseList(System.Windows.Forms.ComboBox cCombo)
		{
			SQLInfoEnumerator obj = new SQLInfoEnumerator();
			try
			{
				obj.Password =_Pwd;
				obj.Username =_UserID;
				obj.SQLServer =_DataSource;
				// "0" selects SQL authentication with _UserID and _Pwd. Any other value, null
				// included, selects a secure connection.
				if (_Authentication == "0")
				{
					obj.SecureConnection=false;					
				}
				else
				{
					obj.SecureConnection=true;
				}
				// Appends without clearing. A NullReferenceException is swallowed and leaves the
				// combo unchanged.
				cCombo.Items.AddRange(obj.EnumerateSQLServersDatabases());
			}
			catch(ApplicationException) 
			{
				throw new ApplicationException("Cannot Locate SQL Server.");
			}
			catch( NullReferenceException )
			{
			}
			finally
			{
				obj = null;
			}
		}

		/// <summary>
		/// Converts the DataSet to Combo Box DataItems
		/// </summary>
		/// <param name="cCombo"></param>
		public static void PopulateSQLServers(System.Windows.Forms.ComboBox cCombo)
		{
			SQLInfoEnumerator obj = new SQLInfoEnumerator();
			try
			{
				// The combo is cleared before filling, so any failure caught below leaves it
				// empty.
				cCombo.Items.Clear();
				cCombo.Items.AddRange(obj.EnumerateSQLServersDatabases());
			}
			catch(ApplicationException) 
			{
			}
			catch( NullReferenceException )
			{
			}
			finally
			{
				obj = null;
			}
		}


		/// <summary>
		/// Converts the DataSet to Combo Box DataItems
		/// </summary>
		/// <param name="cCombo"></param>
		public static void PopulateDB2Servers(System.Windows.Forms.ComboBox cCombo)
		{
			SQLInfoEnumerator obj = new SQLInfoEnumerator();
			try
			{
				// The combo is cleared before filling, so any failure caught below leaves it
				// empty.
				cCombo.Items.Clear();
				cCombo.Items.AddRange(obj.EnumerateSQLServersDatabases());
			}
			catch(ApplicationException) 
			{
			}
			catch( NullReferenceException )
			{
			}
			finally
			{
				obj = null;
			}
		}
		#endregion

		#endregion
	}
}
