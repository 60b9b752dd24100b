/*
 * Keeps process-wide repository state in two static objects. The first is _instance: Initialize
 * builds it from a connection string or an open IDbConnection, and Instance hands it out only
 * after that. The second is _getquery, which holds the current query text, a cached query XML
 * document and a stop flag. Initialize reads the provider and user name from the connection
 * string, then loads a factory by reflection; that factory later fills the lazily cached Projects
 * and Sources lists. Query text comes from an XML file in the startup folder whose entries are
 * DES-encrypted and Base64-encoded, and CreateQuery decrypts the entries that match a tag. The
 * other static helpers split connection strings on separators to pull out or swap providers,
 * passwords, file names and view types, and several of them write what they find into _instance.
 */
namespace TelraVia.Business.Common
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using TelraVia.Base;
	using TelraVia.Business.Interfaces;
	using TelraVia.Exceptions;
	using TelraVia.Utility;
	using System.Data;
	using System.Data.Common;
	using System.Security.Cryptography;
	using System.IO;

	/// <summary>
	/// Only this class can create instances. Two shared ones exist, _instance and _getquery, and
	/// most public fields act as settings that callers share through Instance.
	/// </summary>
	public sealed class VelvimexRepository : IVelvimexBase
	{
		#region Private/Protected Members
		#region private members
		private TelraVia.Business.Interfaces.IVelvimexFactory _factory;

		/// <summary>
		/// Its UTF-8 bytes are the DES key used by both Encrypt and Decrypt. Changing it means text
		/// encrypted earlier, including the query XML entries, can no longer be decrypted.
		/// </summary>
		private static string strEcDckey = "CHANGEME";

		/// <summary>
		/// Starts as an uninitialized object and is replaced by each Initialize call. Static
		/// helpers that write to _instance directly work before Initialize, but their writes are
		/// lost once Initialize swaps in the new object.
		/// </summary>
		private static VelvimexRepository _instance = new VelvimexRepository();

		/// <summary>
		/// Lives on _getquery and is set by LoadXml. CreateQuery reads the file only while this is
		/// null, so later edits to the file are not seen until LoadXml is called again.
		/// </summary>
		private XmlDocument _xmldoc;

		public string _connectiontype = string.Empty;

		public string _connectionvalue = string.Empty;

		public string _schematype = string.Empty;

		public string _tableview = string.Empty;

		public string _viewtype = string.Empty;

		public string _tableviewsavetype = string.Empty;

		public string _username = string.Empty;

		public string _databasename = string.Empty;

		public string _cancelstate = string.Empty;

		public string _operationstring = string.Empty;

		private string _btnsave = "ok";

		public XmlDocument _xmlfilename = null;

		/// <summary>
		/// Both Initialize overloads set this last. Instance throws until it is true.
		/// </summary>
		private bool _initialized = false;

		private bool _CycloneOutputStatus = false;

		private bool _CycOutPutMessBox = false;

		private bool _AddressCorrErrorCode = false;

		private bool _AddressGeoCode = false;

		private bool _cycoutputvalue = false;

		private bool _txtConnSucc = false;

		/// <summary>
		/// Returned by ReturnRepositoryConStr and RepositoryConnectionString. When no IDbConnection
		/// was given, it is also passed to the factory.
		/// </summary>
		private string _repositoryConnectionString = string.Empty;

		private string _provider = string.Empty;

		/// <summary>
		/// Lazy cache behind Projects; null means the next read loads the list from the factory.
		/// </summary>
		private List<TelraVia.Business.Interfaces.IVelvimexProject> _projectList = null;

		private List<TelraVia.Business.Interfaces.IVelvimexSource> _sources = null;

		private string _strquery = string.Empty;

		private string _srcTableName = string.Empty;

		private bool _testaddress = false;

		private bool _FlagStop = false;

		private bool _ConfigSettingsClose = false;

		private bool _DupingCheck = false;

		private bool _DupingSingleColCheck = false;

		private bool _DupingConcatenatedColCheck = false;

		private bool _prsMapUserStatCycloneOper = false;

		/// <summary>
		/// A second shared object, separate from _instance, holding the query text, the cached XML
		/// and the stop flag. Initialize never touches it, so these survive re-initialization.
		/// </summary>
		public static VelvimexRepository _getquery = new VelvimexRepository();

		/// <summary>
		/// Set only by the IDbConnection overload of Initialize; GetFactory passes it to the
		/// factory in place of the connection string.
		/// </summary>
		private IDbConnection _ssisRepositoryConnection = null;

		private bool _useSSISRepositoryConnection = false;

		public int _iThreshHold = 0;

		private int _iDmnThreshHold = 0;

		private int _iRelThreshHold = 0;

		private int _iFRelThreshHold = 0;

		public double _matchTheshStandardize = 0d;

		private double _matchThresholdFuzzyRel = 0d;

		private bool _IgnoreCaseFuzzyRel = false;

		private bool _IsRelationshipCheck = false;

		public string _strAddress1 = string.Empty;

		public string _strAddress2 = string.Empty;

		public string _strCity = string.Empty;

		public string _strState = string.Empty;

		public string _strZipCode = string.Empty;

		public string _strErrorCode = string.Empty;

		public string _strLatitude = string.Empty;

		public string _strLongitude = string.Empty;

		public string _strRawAddress1 = string.Empty;

		public string _strRawAddress2 = string.Empty;

		public string _strRawCity = string.Empty;

		public string _strRawState = string.Empty;

		public string _strRawZipCode = string.Empty;

		public string _strRawNoAction = string.Empty;

		private bool _IsDomainRelationShip = false;

		private bool _IsDomainFuzzyRelationShip = false;

		private int _iDomainRelationShipCount = 1;

		private int _iDomainFuzzyRelationShipCount = 1;

		private int _iSourceIDCount = 0;

		public bool _boolAddCorrect = false;

		private string _isTableSpaceOra = string.Empty;

		public bool _IsAddress1 = false;

		public bool _IsAddress2 = false;

		public bool _IsCity = false;

		public bool _IsState = false;

		public bool _IsZipCode = false;

		public string _strTextFileName = string.Empty;

		public int _iColumnCount = 0;

		private string _AS400Schema = string.Empty;

		private string _AS400Table = string.Empty;

		private bool _isOnDemandCheck = false;
		#endregion
		#endregion
		/// <summary>
		/// Private, so Initialize and the static field initializers are the only places instances
		/// are made.
		/// </summary>
		private VelvimexRepository()
		{
		}

		#region "Public Member Variable"
		#region public members
		public string IsTableSpaceOra
		{
			get
			{
				return this._isTableSpaceOra;
			}
			set
			{
				this._isTableSpaceOra = value;
			}
		}
		
		public bool IsOnDemandCheck
		{
			get
			{
				return this._isOnDemandCheck;
			}
			set
			{
				this._isOnDemandCheck = value;
			}
		}
		
		public int iSourceIDCount
		{
			get
			{
				return this._iSourceIDCount;
			}
			set
			{
				this._iSourceIDCount = value;
			}
		}
		
		public int iDomainRelationShipCount
		{
			get
			{
				return this._iDomainRelationShipCount;
			}
			set
			{
				this._iDomainRelationShipCount = value;
			}
		}
		
		public int iDomainFuzzyRelationShipCount
		{
			get
			{
				return this._iDomainFuzzyRelationShipCount;
			}
			set
			{
				this._iDomainFuzzyRelationShipCount = value;
			}
		}
		
		public bool IsDomainRelationShip
		{
			get
			{
				return this._IsDomainRelationShip;
			}
			set
			{
				this._IsDomainRelationShip = value;
			}
		}
		
		public bool IsDomainFuzzyRelationShip
		{
			get
			{
				return this._IsDomainFuzzyRelationShip;
			}
			set
			{
				this._IsDomainFuzzyRelationShip = value;
			}
		}
		
		public int iThreshHold
		{
			get
			{
				return this._iThreshHold;
			}
			set
			{
				this._iThreshHold = value;
			}
		}

		public int iDmnThreshHold
		{
			get
			{
				return this._iDmnThreshHold;
			}
			set
			{
				this._iDmnThreshHold = value;
			}
		}

		public int iRelThreshHold
		{
			get
			{
				return this._iRelThreshHold;
			}
			set
			{
				this._iRelThreshHold = value;
			}
		}

		public int iFRelThreshHold
		{
			get
			{
				return this._iFRelThreshHold;
			}
			set
			{
				this._iFRelThreshHold = value;
			}
		}

		public string BtnSave
		{
			get
			{
				return this._btnsave;
			}
			set
			{
				this._btnsave = value;
			}
		}

		public bool CycloneOutputStatus
		{
			get
			{
				return this._CycloneOutputStatus;
			}
			set
			{
				this._CycloneOutputStatus = value;
			}
		}

		public bool CycOutputMessBox
		{
			get
			{
				return this._CycOutPutMessBox;
			}
			set
			{
				this._CycOutPutMessBox = value;
			}
		}

		public bool AddressCorrErrorCode
		{
			get
			{
				return this._AddressCorrErrorCode;
			}
			set
			{
				this._AddressCorrErrorCode = value;
			}
		}

		public bool AddressGeoCode
		{
			get
			{
				return this._AddressGeoCode;
			}
			set
			{
				this._AddressGeoCode = value;
			}
		}
		
		public bool CycOutputValue
		{
			get
			{
				return this._cycoutputvalue;
			}
			set
			{
				this._cycoutputvalue = value;
			}
		}
		
		public bool TestAddress
		{
			get
			{
				return this._testaddress;
			}
			set
			{
				this._testaddress = value;
			}
		}

		public bool txtConnSucc
		{
			get
			{
				return this._txtConnSucc;
			}
			set
			{
				this._txtConnSucc = value;
			}
		}

		public bool ConfigSettingClose
		{
			get
			{
				return this._ConfigSettingsClose;
			}
			set
			{
				this._ConfigSettingsClose = value;
			}
		}

		public bool DupingCheck
		{
			get
			{
				return this._DupingCheck;
			}
			set
			{
				this._DupingCheck = value;
			}
		}

		public bool DupingSingleColCheck
		{
			get
			{
				return this._DupingSingleColCheck;
			}
			set
			{
				this._DupingSingleColCheck = value;
			}
		}

		public bool DupingConcatenatedColCheck
		{
			get
			{
				return this._DupingConcatenatedColCheck;
			}
			set
			{
				this._DupingConcatenatedColCheck = value;
			}
		}

		public bool PrsMapUserStatCycloneOper
		{
			get
			{
				return this._prsMapUserStatCycloneOper;
			}
			set
			{
				this._prsMapUserStatCycloneOper = value;
			}
		}

		public double MatchTheshStandardize
		{
			get
			{
				return this._matchTheshStandardize;
			}
			set
			{
				this._matchTheshStandardize = value;
			}
		}
		
		/// <summary>
		/// Read-only here; it is set by Initialize or InitializeProvider from the Provider or
		/// Driver key of the connection string.
		/// </summary>
		public string Provider
		{
			get
			{
				return this._provider;
			}
		}
		
		public double MatchThesholdFuzzyRel
		{
			get
			{
				return this._matchThresholdFuzzyRel;
			}
			set
			{
				this._matchThresholdFuzzyRel = value;
			}
		}

		public bool IgnoreCaseFuzzyRel
		{
			get
			{
				return this._IgnoreCaseFuzzyRel;
			}
			set
			{
				this._IgnoreCaseFuzzyRel = value;
			}
		}

		public bool IsRelationshipCheck
		{
			get
			{
				return this._IsRelationshipCheck;
			}
			set
			{
				this._IsRelationshipCheck = value;
			}
		}
		
		public string SourceTableName
		{
			get
			{
				return this._srcTableName;
			}
			set
			{
				this._srcTableName = value;
			}
		}
		
		public string RepositoryConnectionString
		{
			get 
			{ 
				return this._repositoryConnectionString; 
			}
		}
		
		public TelraVia.Business.Interfaces.IVelvimexFactory Factory
		{
			get
			{
				return this._factory;
			}
		}

		public string StrAddress1
		{
			get
			{
				return this._strAddress1;
			}
			set
			{
				this._strAddress1 = value;
			}
		}

		public string StrAddress2
		{
			get
			{
				return this._strAddress2;
			}
			set
			{
				this._strAddress2 = value;
			}
		}

		public string StrCity
		{
			get
			{
				return this._strCity;
			}
			set
			{
				this._strCity = value;
			}
		}

		public string StrState
		{
			get
			{
				return this._strState;
			}
			set
			{
				this._strState = value;
			}
		}

		public string StrZipCode
		{
			get
			{
				return this._strZipCode;
			}
			set
			{
				this._strZipCode = value;
			}
		}

		public string StrErrorCode
		{
			get
			{
				return this._strErrorCode;
			}
			set
			{
				this._strErrorCode = value;
			}
		}

		public string StrLatitude
		{
			get
			{
				return this._strLatitude;
			}
			set
			{
				this._strLatitude = value;
			}
		}

		public string StrLongitude
		{
			get
			{
				return this._strLongitude;
			}
			set
			{
				this._strLongitude = value;
			}
		}

		public string StrRawAddress1
		{
			get
			{
				return this._strRawAddress1;
			}
			set
			{
				this._strRawAddress1 = value;
			}
		}

		public string StrRawAddress2
		{
			get
			{
				return this._strRawAddress2;
			}
			set
			{
				this._strRawAddress2 = value;
			}
		}

		public string StrRawCity
		{
			get
			{
				return this._strRawCity;
			}
			set
			{
				this._strRawCity = value;
			}
		}

		public string StrRawState
		{
			get
			{
				return this._strRawState;
			}
			set
			{
				this._strRawState = value;
			}
		}

		public string StrRawZipCode
		{
			get
			{
				return this._strRawZipCode;
			}
			set
			{
				this._strRawZipCode = value;
			}
		}

		public string StrRawNoAction
		{
			get
			{
				return this._strRawNoAction;
			}
			set
			{
				this._strRawNoAction = value;
			}
		}

		public bool boolAddCorrect
		{
			get
			{
				return this._boolAddCorrect;
			}
			set
			{
				this._boolAddCorrect = value;
			}
		}

		public bool IsAddress1
		{
			get
			{
				return this._IsAddress1;
			}
			set
			{
				this._IsAddress1 = value;
			}
		}

		public bool IsAddress2
		{
			get
			{
				return this._IsAddress2;
			}
			set
			{
				this._IsAddress2 = value;
			}
		}

		public bool IsCity
		{
			get
			{
				return this._IsCity;
			}
			set
			{
				this._IsCity = value;
			}
		}

		public bool IsState
		{
			get
			{
				return this._IsState;
			}
			set
			{
				this._IsState = value;
			}
		}

		public bool IsZipCode
		{
			get
			{
				return this._IsZipCode;
			}
			set
			{
				this._IsZipCode = value;
			}
		}
		
		public bool UseSSISRepositoryConnection
		{
			get
			{
				return _useSSISRepositoryConnection;
			}
		}
		
		public string ConnectionType
		{
			get
			{
				return this._connectiontype;
			}
			set
			{
				this._connectiontype = value;
			}
		}
		
		public string UserName
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}
		
		public string DatabaseName
		{
			get
			{
				return this._databasename;
			}
			set
			{
				this._databasename = value;
			}
		}
		
		public string OperationString
		{
			get
			{
				return this._operationstring;
			}
			set
			{
				this._operationstring = value;
			}
		}
		
		public string TableView
		{
			get
			{
				return this._tableview;
			}
			set
			{
				this._tableview = value;
			}
		}
		
		public string SchemaType
		{
			get
			{
				return this._schematype;
			}
			set
			{
				this._schematype = value;
			}
		}
		
		public string ViewType
		{
			get
			{
				return this._viewtype;
			}
			set
			{
				this._viewtype = value;
			}
		}
		
		public string TableViewSaveType
		{
			get
			{
				return this._tableviewsavetype;
			}
			set
			{
				this._tableviewsavetype = value;
			}
		}
		
		public string ConnectionValue
		{
			get
			{
				return this._connectionvalue;
			}
			set
			{
				this._connectionvalue = value;
			}
		}
		
		public string CancelState
		{
			get
			{
				return this._cancelstate;
			}
			set
			{
				this._cancelstate = value;
			}
		}
		
		/// <summary>
		/// Holds an already loaded XmlDocument, set directly or through the static XmlFilePath.
		/// </summary>
		public XmlDocument XmlFileName
		{
			get
			{
				return this._xmlfilename;
			}
			set
			{
				this._xmlfilename = value;
			}
		}

        /// <summary>
        /// Loads every project through the factory on first read and then returns the cached list.
        /// Reading it before Initialize has set the factory fails with a null reference.
        /// </summary>
        public List<TelraVia.Business.Interfaces.IVelvimexProject> Projects
        {
            get
            {
                if (this._projectList == null)
                {
                    this._projectList = this._factory.CreateProject().GetAllProjects();
                }
                return this._projectList; 
            }
            set
            {
                this._projectList = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as Projects. RefreshSources clears the cache so the next read reloads
        /// from the factory.
        /// </summary>
        public List<TelraVia.Business.Interfaces.IVelvimexSource> Sources
        {
            get
            {
                if (this._sources == null)
                {
                    this._sources = this._factory.CreateSource().GetAllSources();
                }
                return this._sources;
            }
            set
            {
                this._sources = value;
            }
        }

        /// <summary>
        /// Guards against use before Initialize. The getter returns the same object until the next
        /// Initialize call replaces it.
        /// </summary>
        public static VelvimexRepository Instance
        {
            get
            {
                if (_instance._initialized)
                {
                    return _instance;
                }
                else
                {
                    throw new VelvimexRepositoryNotInitializedException("The Initialize method must be called before accessing the instance of the Repository.");
                }
            }
        }
		
		/// <summary>
		/// Has no initialization check. Assigning a new object replaces the stored query, the
		/// cached XML and the stop flag all at once.
		/// </summary>
		public static VelvimexRepository GetQuery
		{
			get
			{
				return _getquery;
			}
			set
			{
				_getquery = value;
			}
		}
		
		public string StrTextFileName
		{
			get
			{
				return this._strTextFileName;
			}
			set
			{
				this._strTextFileName = value;
			}
		}
		
		public int ColumnCount
		{
			get
			{
				return this._iColumnCount;
			}
			set
			{
				this._iColumnCount = value;
			}
		}
		
		public string AS400Schema
		{
		    get 
            { 
                return this._AS400Schema; 
            }
            set 
            { 
                this._AS400Schema = value; 
            }
		}
		
		public string AS400Table
		{
		    get 
            { 
                return this._AS400Table; 
            }
            set 
            { 
                this._AS400Table = value; 
            }
		}
		#endregion
		#endregion
		#region "Public Methods"

		#region public static methods

		/// <summary>
		/// Clears only the sources cache; the projects cache stays.
		/// </summary>
		public void RefreshSources()
		{
			this._sources = null;
		}
		
		/// <summary>
		/// Builds a fresh object rather than resetting the old one, so every property set on the
		/// previous instance goes back to its default.
		/// </summary>
		public static void Initialize(string RepositoryConnectionString)
		{
			_instance = new VelvimexRepository();
			_instance._repositoryConnectionString = RepositoryConnectionString;
			_instance._useSSISRepositoryConnection = false;
			// This runs after _instance already points at the new object, so the user name that
			// GetProvider stores lands on this instance and not on the discarded one.
			_instance._provider = _instance.GetProvider(_instance._repositoryConnectionString);
			_instance._factory = _instance.GetFactory(_instance._provider);
			_instance._projectList = null;
			_instance._sources = null;
			// Set after the factory exists, so Instance never hands out an object without one.
			_instance._initialized = true;
		}
		/// <summary>
		/// Reads _instance without the check in Instance; before Initialize it returns the field's
		/// initial value.
		/// </summary>
		public static string ReturnRepositoryConStr()
		{
			return _instance._repositoryConnectionString;
		}

		public static void XmlFilePath(XmlDocument XmlfilePath)
		{
			_instance.XmlFileName = XmlfilePath;
		}
		
		/// <summary>
		/// Replaces the cached query document that CreateQuery searches.
		/// </summary>
		public static void LoadXml(XmlDocument XmlDoc)
		{
			_getquery._xmldoc = XmlDoc;
		}
		
		public static void InitializeQuery(string StrQuery)
		{
			_getquery._strquery = StrQuery;
		}
		
		/// <summary>
		/// Returns whatever the last CreateQuery, GetSqlQuery or InitializeQuery stored.
		/// </summary>
		public static string ReturnQuery()
		{
			return _getquery._strquery;
		}
		
		/// <summary>
		/// Loads XMLSqlQuery.xml from the application startup folder on every call; Load throws if
		/// the file is missing or malformed.
		/// </summary>
		public static XmlDocument ReadXML()
		{
			XmlDocument objXMLDoc = new XmlDocument();
			objXMLDoc.Load(Application.StartupPath + "/XMLSqlQuery.xml");
			return objXMLDoc;
		}
		
		/// <summary>
		/// Builds the query text for a tag and stores it on _getquery instead of returning it. An
		/// empty string is stored when nothing matches.
		/// </summary>
		public static void CreateQuery(string selaction)
		{
			string Queryvalue = string.Empty;
			// Loads the file only the first time, or after the cache has been cleared.
			if (_getquery._xmldoc == null)
				LoadXml(ReadXML());

			XmlNodeReader nodedoc = new XmlNodeReader(_getquery._xmldoc);
			while (nodedoc.Read())
			{
				// The name check is case-sensitive, and the first attribute of each Add element is
				// taken as its tag.
				if (nodedoc.LocalName == "Add")
				{
					nodedoc.MoveToFirstAttribute();
					if (nodedoc.ReadContentAsString() == selaction)
					{
						nodedoc.MoveToNextAttribute();
						// The attribute after the tag is decrypted, and each match is followed by
						// " #". Two matches with texts q1 and q2 give "q1 #q2 #".
						Queryvalue = Queryvalue +VelvimexRepository.Decrypt(nodedoc.ReadContentAsString());
						Queryvalue = Queryvalue + " #";
					}
				}
				// Reading stops at the first node named Close, so Add elements after it are
				// ignored.
				if (nodedoc.LocalName == "Close")
				{
					break;
				}
			}
			nodedoc.Close();
			InitializeQuery(Queryvalue);
		}
		
		/// <summary>
		/// Reads VELVIMEXConfigSetting.xml from the startup folder on every call and returns the
		/// second attribute of each "add" element whose first attribute equals one of the requested
		/// keys.
		/// </summary>
		public static ArrayList GetConfigSetting(ArrayList selaction)
		{
			ArrayList arrvalue = new ArrayList();
            XmlDocument objXMLDoc = new XmlDocument();
            objXMLDoc.Load(Application.StartupPath + "/VELVIMEXConfigSetting.xml");
            XmlNodeReader nodedoc = new XmlNodeReader(objXMLDoc);
			while (nodedoc.Read())
			{
				if (nodedoc.LocalName == "add")
				{
					nodedoc.MoveToFirstAttribute();
					// The inner loop stops at the first requested key that matches. Results
					// therefore follow the order of the file, not of selaction. Keys not found add
					// nothing, so the list can be shorter than the request.
					for (int i = 0; i < selaction.Count; i++)
					{
						if (nodedoc.ReadContentAsString() == selaction[i].ToString())
						{
							nodedoc.MoveToNextAttribute();
							arrvalue.Add(nodedoc.ReadContentAsString());
							break;
						}
					}
				}
				if (nodedoc.LocalName == "Close")
				{
					break;
				}
			}
			nodedoc.Close();
			return arrvalue;
		}
		
		public static string GetSSISAppStartUpPath()
		{
			string strSSISAppPath = null;

            strSSISAppPath = Application.StartupPath;
			
			return strSSISAppPath;
		}




		/// <summary>
		/// A thin wrapper over Encrypt; on failure the exception message comes back in place of
		/// ciphertext.
		/// </summary>
		public static string EncryptPassword(string strPassword)
		{
			string EncptPassword = string.Empty;
			EncptPassword = VelvimexRepository.Encrypt(strPassword);
			return EncptPassword;
		}
		
		/// <summary>
		/// Decrypt already turns its own failures into message text. This catch also covers a null
		/// argument, which makes Decrypt throw before its try, and then an empty string is
		/// returned.
		/// </summary>
		public static string DecryptPassword(string strPassword)
		{
			string DecptPassword = string.Empty;
			try
			{
				DecptPassword = Decrypt(strPassword);
			}
			catch
			{
			}
			return DecptPassword;
		}
		
		/// <summary>
		/// Returns the connection string with its plain password replaced by the Base64 ciphertext
		/// from Encrypt.
		/// </summary>
		public static string FindPassword(string strPass)
		{
			string ConnString = strPass;
			string[] strForm = ConnString.Split(';');
			string strPass1 = null;
			string strPass2 = null;
			foreach (string item in strForm)
			{
				string str = item;
				string[] keyvalue = str.Split('=');
				// The key matches "password" or "pwd" regardless of case and surrounding spaces;
				// the value is the text between the first and second '='.
				if (keyvalue[0].ToLower().Trim() == "password" || keyvalue[0].ToLower().Trim() == "pwd")
				{
					strPass1 = keyvalue[1].Trim();
					strPass2 = Encrypt(strPass1);
				}
			}
			// With no password key, both values stay null and BuildSQL returns the input
			// unchanged. Otherwise every occurrence of the password text anywhere in the string is
			// replaced.
			string Strvalue = BuildSQL(strPass, strPass1, strPass2);
			return Strvalue;
		}
		
		/// <summary>
		/// The reverse of FindPassword: it finds the encrypted password, decrypts it and swaps the
		/// plain text back into the string. Any exception yields an empty string.
		/// </summary>
		public static string DecptPassword(string strPass)
		{
			string Strvalue = string.Empty;
			try
			{
				string ConnString = strPass;
				string[] strForm = ConnString.Split(';');
				string strPass1 = null;
				string strPass2 = null;
				foreach (string item in strForm)
				{
					string str = item;
					string[] keyvalue = str.Split('=');
					if (keyvalue[0].ToLower().Trim() == "password" || keyvalue[0].ToLower().Trim() == "pwd")
					{
						// Base64 text can contain '=', so the pieces after the key are joined
						// again. "Pwd=abc==" splits into Pwd, abc, "" and "", which rebuild as
						// "abc=" and then "abc==". "Pwd=ab=cd" rebuilds as "ab=cd".
						if (keyvalue.Length > 2)
						{
							strPass1 = strPass1 + keyvalue[1].Trim();
							for (int i = 2; i < keyvalue.Length; i++)
							{
								if (keyvalue[i].Trim() == "")
								{
									strPass1 = strPass1 + keyvalue[i].Trim() + "=";

								}
								else
								{
									strPass1 = strPass1 + "=" + keyvalue[i].Trim();
								}
							}
						}
						else
						{
							strPass1 = keyvalue[1].Trim();
						}
						// If Decrypt fails, its exception message becomes the replacement text.
						strPass2 = VelvimexRepository.Decrypt(strPass1);
					}


				}
				Strvalue = VelvimexRepository.BuildSQL(strPass, strPass1, strPass2);
			}
			catch
			{

			}
			return Strvalue;
		}
		
		/// <summary>
		/// Replaces every occurrence of str1 with str2 in statement, and only when both are
		/// non-null; otherwise statement is returned unchanged.
		/// </summary>
		public static string BuildSQL(string statement, string str1, string str2)
		{
			StringBuilder valSql = new StringBuilder(statement);
			if (str1 != null && str2 != null)
			{
				valSql = valSql.Replace(str1, str2);
			}

			return valSql.ToString();
		}

		/// <summary>
		/// Runs DES with the provider's default mode and padding, keyed by strEcDckey, and returns
		/// Base64 text. Any exception, including a key whose UTF-8 form is not a valid DES key
		/// length, returns the exception message instead.
		/// </summary>
		public static string Encrypt(string value)
		{
			// A fixed IV that Decrypt must match byte for byte, or round trips fail.
			byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
			try
			{
				byte[] bKey = System.Text.Encoding.UTF8.GetBytes(VelvimexRepository.strEcDckey);

				byte[] bText = System.Text.Encoding.UTF8.GetBytes(value);
				DESCryptoServiceProvider key = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream stream1 = new CryptoStream(memoryStream, key.CreateEncryptor(bKey, rgbIV), CryptoStreamMode.Write);
				stream1.Write(bText, 0, bText.Length);
				// Writes the final padded block; without it the memory stream would be missing the
				// last block and Decrypt would fail on the output.
				stream1.FlushFinalBlock();


				return Convert.ToBase64String(memoryStream.ToArray());
			}
			catch (Exception er)
			{
				return er.Message;
			}
		}
		
		/// <summary>
		/// Reverses Encrypt. Decrypt(Encrypt(x)) returns x as long as the key and IV are unchanged.
		/// </summary>
		public static string Decrypt(string value)
		{
			byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
			// This line runs outside the try, so a null value throws here instead of returning a
			// message. The array it allocates is replaced by the decoded bytes below.
			byte[] inputByteArray = new byte[value.Length];
			try
			{
				byte[] key = System.Text.Encoding.UTF8.GetBytes(VelvimexRepository.strEcDckey);
				DESCryptoServiceProvider stream1 = new DESCryptoServiceProvider();
				// Input that is not Base64 throws a FormatException, which the catch turns into
				// message text returned as if it were plain text.
				inputByteArray = Convert.FromBase64String(value);
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, stream1.CreateDecryptor(key, rgbIV), CryptoStreamMode.Write);
				cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
				cryptoStream.FlushFinalBlock();
				Encoding encoding = System.Text.Encoding.UTF8;
				return encoding.GetString(memoryStream.ToArray());
			}
			catch (Exception er)
			{
				return er.Message;
			}
		}

		/// <summary>
		/// Stored on _getquery, so the flag survives Initialize and is shared by all callers.
		/// </summary>
		public static void SetFlag(bool val)
		{
			_getquery._FlagStop = val;
		}
		
		public static bool GetFlag()
		{
			return _getquery._FlagStop;
		}
		
		/// <summary>
		/// Always returns null.
		/// </summary>
		public static string AddressCorrection()
		{
			try
			{
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Handles the form "connection%type". The text before the first '%' is returned, and the
		/// text between the first and second '%' is stored as _instance's connection type. A string
		/// without '%' is returned unchanged.
		/// </summary>
		public static string BrConnectionString(string connestringstring)
		{
			string fctvalue;
			string Conn_string = connestringstring;
			char[] delimiter;
			delimiter = new char[] { '%' };
			string[] Str;
			Str = Conn_string.Split(delimiter);
			try
			{
				if (Conn_string.Contains("%"))
				{
					// Written to _instance directly, so it works before Initialize but is lost
					// when Initialize replaces the object.
					_instance._connectiontype = Str[1];
					return Str[0];
				}
				else
				{
					fctvalue = Conn_string;
					return fctvalue;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// TableView holds entries separated by '|', each in the form "name^type". Here the third
		/// '|' piece of viewname is the name that gets looked up. With TableView "A^vw|B^x", the
		/// viewname "db|s|A" gives "vw".
		/// </summary>
		public static string viewschematype(string viewname)
		{
			string viewtxtname = Instance.TableView;
			char[] delimiter, delimiter1;
			delimiter = new char[] { '|' };
			delimiter1 = new char[] { '^' };
			string[] viewnamearr = viewname.Split(delimiter);
			string[] schematypearr = viewtxtname.Split(delimiter);
			for (int strvalue = 0; strvalue <= schematypearr.Length - 1; strvalue++)
			{
				string[] finalarr = schematypearr[strvalue].Split(delimiter1);
				// viewname needs at least three '|' pieces, and the matching entry needs a '^', or
				// an IndexOutOfRangeException is thrown.
				if (viewnamearr[2] == finalarr[0])
				{
					return finalarr[1];
				}
			}
			// Returned when no entry name matches.
			return "tlb";
		}
		
		/// <summary>
		/// Same lookup as viewschematype, but the whole viewname is compared with the entry names.
		/// </summary>
		public static string viewnameschematype(string viewname)
		{
			string viewtxtname = Instance.TableView;
			char[] delimiter, delimiter1;
			delimiter = new char[] { '|' };
			delimiter1 = new char[] { '^' };
			string[] schematypearr = viewtxtname.Split(delimiter);
			for (int strvalue = 0; strvalue <= schematypearr.Length - 1; strvalue++)
			{
				string[] finalarr = schematypearr[strvalue].Split(delimiter1);
				if (viewname == finalarr[0])
				{
					return finalarr[1];
				}
			}
			return "tlb";
		}
		
		/// <summary>
		/// When Chk_Provider is true, only the listed provider strings get "Sql" appended to the
		/// tag before the lookup; tag X becomes XSql. Any other provider stores and returns an
		/// empty query. When it is false, the tag is used as given.
		/// </summary>
		public static string GetSqlQuery(string Tag, string Provider, bool Chk_Provider)
		{
			if (Chk_Provider)
			{
				switch (Provider)
				{
					case "{SQL Native Client}":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					case "SQLOLEDB.1":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					case "SQLOLEDB":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					case "SQLNCLI.1":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					case "SQLNCLI":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					case "SQLNCLI10.1":
						Tag = Tag + "Sql";
                        CreateQuery(Tag);
						break;
					// Also clears whatever query text was stored before.
					default:
						InitializeQuery(string.Empty);
						break;
				}
			}
			else
			{
                CreateQuery(Tag);
			}
			return ReturnQuery();
		}
		
		/// <summary>
		/// Updates only the provider, and possibly the user name, on _instance; the factory built
		/// by Initialize is not rebuilt.
		/// </summary>
		public static string InitializeProvider(string RepositoryConnectionString)
		{
			_instance._provider = _instance.GetProvider(RepositoryConnectionString);
			return _instance._provider;
		}
		#endregion

        #region public instance methods
        /// <summary>
        /// Same steps as the string overload, but the connection string is read from the open
        /// connection, and the factory receives that connection object.
        /// </summary>
        public static void Initialize(IDbConnection SSISRepositoryConnection)
        {
            _instance = new VelvimexRepository();
            _instance._ssisRepositoryConnection = SSISRepositoryConnection;
            _instance._repositoryConnectionString = SSISRepositoryConnection.ConnectionString;
            _instance._useSSISRepositoryConnection = true;
            _instance._provider = _instance.GetProvider(_instance._repositoryConnectionString);
            _instance._factory = _instance.GetFactory(_instance._provider);
            _instance._projectList = null;
            _instance._sources = null;
            _instance._initialized = true;
        }
        #endregion
        #endregion

		#region "Private Methods"

		#region "private instance methods"
		
		/// <summary>
		/// Every path loads the same assembly and creates the same type, matching the type name
		/// regardless of case. The second constructor argument is the IDbConnection when one was
		/// given, otherwise the connection string. Provider does not change the outcome.
		/// </summary>
		private TelraVia.Business.Interfaces.IVelvimexFactory GetFactory(string Provider)
		{
			if (_useSSISRepositoryConnection)
			{
                Assembly objAssembly = Assembly.Load("VelvimexSqlServerLibrary, Version=1.0.0.0, Culture=Neutral, PublicKeyToken=20467873429f7b76");
                // Assembly.Load throws if the library cannot be found. CreateInstance returns null
                // if the type is absent, which leaves _factory null.
                return((TelraVia.Business.Interfaces.IVelvimexFactory)(objAssembly.CreateInstance("TelraVia.Business.VelvimexFactory", true, System.Reflection.BindingFlags.Default, null, new object[] { this, this._ssisRepositoryConnection }, null, null)));
			}
			else
			{
				switch (Provider)
				{
					case "SQLOLEDB":
					case "SQLOLEDB.1":
					case "SQLNCLI":
					case "SQLNCLI.1":
					case "SQLNCLI10.1":
                        Assembly objAssembly = Assembly.Load("VelvimexSqlServerLibrary, Version=1.0.0.0, Culture=Neutral, PublicKeyToken=20467873429f7b76");
                        return((TelraVia.Business.Interfaces.IVelvimexFactory)(objAssembly.CreateInstance("TelraVia.Business.VelvimexFactory", true, System.Reflection.BindingFlags.Default, null, new object[] { this, this._repositoryConnectionString }, null, null)));
				}
                Assembly objAssembly1 = Assembly.Load("VelvimexSqlServerLibrary, Version=1.0.0.0, Culture=Neutral, PublicKeyToken=20467873429f7b76");
                return((TelraVia.Business.Interfaces.IVelvimexFactory)(objAssembly1.CreateInstance("TelraVia.Business.VelvimexFactory", true, System.Reflection.BindingFlags.Default, null, new object[] { this, this._repositoryConnectionString }, null, null)));
			}
		}
		
		#endregion

		#region "private static methods"

		/// <summary>
		/// Assumes the provider comes first in the string and returns the text after its first '='.
		/// "Provider=P;Server=s" gives "P". A first segment without '=' throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static string ProviderName(string ConnectionString)
		{
			string Conn_string = ConnectionString;
			char[] delimiter;
			char[] delimiter1;
			string[] Str;
			string[] Str1;
			delimiter = new char[] { ';' };
			Str = Conn_string.Split(delimiter);
			delimiter1 = new char[] { '=' };
			Str1 = Str[0].Split(delimiter1);
			return Str1[1];
		}
		
		/// <summary>
		/// Drops the first ';' segment and joins the rest with ';'.
		/// "Provider=P;Server=s;Database=d" gives "Server=s;Database=d". A single segment gives an
		/// empty result, and a trailing ';' is kept.
		/// </summary>
		public static string RemoveFactoryFromConnectionString(string ConnectionString)
		{
			string Conn_string = ConnectionString;
			string ConnString = string.Empty;
			char[] delimiter;
			string[] Str;
			delimiter = new char[] { ';' };
			Str = Conn_string.Split(delimiter);
			for (int i = 1; i <= Str.Length - 1; i++)
			{
				if (i <= 1)
					ConnString = ConnString + Str[i];
				else
					ConnString = ConnString + ";" + Str[i];
			}
			return ConnString;
		}
		
		/// <summary>
		/// Drops the first eight characters; shorter input throws ArgumentOutOfRangeException.
		/// </summary>
		public static string Newconnstr(string ConnectionString)
		{
			string ConnString = ConnectionString.Remove(0, 8);

			return ConnString;
		}
		
		/// <summary>
		/// Returns the database value, or the server value if there is no database key; key lookup
		/// ignores case. As a side effect, the UID or userid value becomes _instance's user name.
		/// </summary>
		public static string WithOutFactoryConnectionString(string ConnectionString)
		{
			DbConnectionStringBuilder dbString = new DbConnectionStringBuilder();
			// Parsing happens outside the try, so a malformed string throws ArgumentException
			// without being logged.
			dbString.ConnectionString = ConnectionString;
			String strDatabase = String.Empty;
			Object dbKey = null;
			try
			{
				if (dbString.TryGetValue("database", out dbKey) || dbString.TryGetValue("server", out dbKey))
				{
					strDatabase = dbKey.ToString();
				}
				if (dbString.TryGetValue("UID", out dbKey) || dbString.TryGetValue("userid", out dbKey))
				{
					_instance.UserName = dbKey.ToString();
				}
			} 
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			return strDatabase;
		}

		/// <summary>
		/// Requires Initialize, because it goes through Instance to store the connection string. It
		/// then maps exact, case-sensitive provider names to "SQL", "ORA", "DB2" or "DB2.1", and
		/// returns an empty string for any other name.
		/// </summary>
		public string connectiontypeformicrosoft(string connectionstring, string providername)
		{
			string returnstring = string.Empty;
			Instance.ConnectionValue = connectionstring;
			if (providername == "SQLOLEDB" || providername == "SQLOLEDB.1" || providername == "SQLNCLI" || providername == "SQLNCLI.1" || providername == "SQLNCLI10.1")
			{
				returnstring = "SQL";
			}
			else if (providername == "MSDAORA" || providername == "MSDAORA.1" || providername == "OraOLEDB.Oracle.1" || providername == "OraOLEDB.Oracle")
			{
				returnstring = "ORA";
			}
			else if (providername == "IBMDADB2" || providername == "DB2OLEDB")
			{
				returnstring = "DB2";
			}
			else if (providername == "IBMDADB2.1" || providername == "IBMDADB2.DB2COPY1")
			{
				returnstring = "DB2.1";
			}
			return returnstring;
		}
		
		/// <summary>
		/// Reads the Provider key, but a Driver key wins when both are present. "Driver={SQL Native
		/// Client}" yields the braced name that GetSqlQuery lists. Also stores the UID or userid
		/// value as _instance's user name.
		/// </summary>
		public string GetProvider(string ConnectionString)
		{
			DbConnectionStringBuilder dbString = new DbConnectionStringBuilder();
			dbString.ConnectionString = ConnectionString;
			String strProvider = String.Empty;
			Object dbKey = null;
			try
			{
				if (dbString.TryGetValue("Provider", out dbKey))
				{
					strProvider = dbKey.ToString();
				}
				if (dbString.TryGetValue("Driver", out dbKey))
				{
					strProvider = dbKey.ToString();
				}
				if (dbString.TryGetValue("UID", out dbKey) || dbString.TryGetValue("userid", out dbKey))
				{
					_instance.UserName = dbKey.ToString();
				}
			} 
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			return strProvider;
		}
		
		/// <summary>
		/// For every segment containing "DBQ" (a case-sensitive check), removes the last backslash
		/// and the file name after it from the whole string. "Driver=x;DBQ=C:\d\f.txt" becomes
		/// "Driver=x;DBQ=C:\d". With no such segment, the initial string.Empty is returned.
		/// </summary>
		public static string RemoveFileNameFromConnectionString(string ConString)
		{
			string Conn_string = ConString;
			string ConString1 = string.Empty;
			char[] delimiter1, delimiter2;
			string[] Str1;
			string[] mystr;
			string pass;
			delimiter1 = new char[] { ';' };
			delimiter2 = new char[] { '\\' };
			Str1 = Conn_string.Split(delimiter1);
			for (int i = 0; i < Str1.Length; i++)
			{
				if (Str1[i].Contains("DBQ"))
				{
					string str = Str1[i];
					mystr = str.Split(delimiter2);
					pass = mystr[mystr.Length - 1];
					// Replace acts on the whole string, so the same backslash-and-name text is
					// removed wherever else it appears.
					Conn_string = Conn_string.Replace("\\" + pass, "");
					ConString1 = Conn_string;
				}
			}
			return ConString1;
		}
		
		/// <summary>
		/// Returns the text after the last backslash in the last DBQ segment, so "DBQ=C:\d\f.txt"
		/// gives "f.txt". A path without a backslash returns the whole segment, such as
		/// "DBQ=f.txt".
		/// </summary>
		public static string GetTextFileName(string ConString)
		{
			string Conn_string = ConString;
			string ConString1 = string.Empty;
			string ConString2 = string.Empty;
			char[] delimiter1, delimiter2;
			string[] Str1;
			string[] mystr;
			delimiter1 = new char[] { ';' };
			delimiter2 = new char[] { '\\' };
			Str1 = Conn_string.Split(delimiter1);
			for (int i = 0; i < Str1.Length; i++)
			{
				if (Str1[i].Contains("DBQ"))
				{
					string str = Str1[i];
					mystr = str.Split(delimiter2);
					ConString2 = mystr[mystr.Length - 1];
				}
			}
			return ConString2;
		}

		#endregion

		#endregion
	}
}
