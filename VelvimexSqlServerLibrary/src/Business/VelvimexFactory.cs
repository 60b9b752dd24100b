using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.NameAddressCorrection.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Cyclone;
using TelraVia.Business.UserProfile;
using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Business.NameAddressCorrection;

namespace TelraVia.Business
{
    /// <summary>
    /// Creates the repository's business objects and sets up the shared repository connection state
    /// each constructor needs. The constructor used decides whether later calls go through an
    /// SSIS-supplied connection or through one built from the connection string.
    /// </summary>
    public class VelvimexFactory : IVelvimexFactory
    {
        #region ' constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public VelvimexFactory() { }

        /// <summary>
        /// Overloaded constructor, used for apps that created the repository connection string
        /// </summary>
        /// <param name="connectionString">The repository connection string</param>
        public VelvimexFactory(string connectionString)
        {
            
            // Used with no factory set
            // This constructor is used when the repository is to be built

            string strWithOutRInitial = VelvimexRepository.WithOutFactoryConnectionString(connectionString);    // strips the repository factory sign if it is there
            // Neither stripped nor re-added string is used below. Provider detection and
            // conversion both work on the string as passed in.
            string strWithRInitial = VelvimexRepository.Newconnstr(connectionString);    // adds it back if it was not there

            // These connections are made only so the database name can be read; Close and the null
            // assignment leave nothing held by the factory afterwards.
            IDbConnection sqlConnection;
            IDbConnection ocleConnection;
            // A provider not listed in any case matches nothing, so _velvimexDatabase stays unset
            // and no error is raised here.
            switch (VelvimexRepository.InitializeProvider(connectionString))
            {
                // This list has both "SQLOLEDB" and "SQLOLEDB.1". A provider
                // string must match one of these cases exactly to be recognised.
                case "SQLOLEDB":
                case "SQLOLEDB.1":
                case "SQLNCLI.1":
                case "SQLNCLI":
                case "SQLNCLI10.1":
                    // The SqlConnection is never opened; only its Database property, taken from
                    // the converted connection string, is read.
                    sqlConnection = new SqlConnection(TelraVia.Data.VelvimexCommonToSqlServer.ConvertConnectionString(connectionString));
                    _velvimexDatabase = new VelvimexDatabase(connectionString, sqlConnection.Database);
                    sqlConnection.Close();
                    sqlConnection = null;
                    break;
                // ODBC-style driver name, handled the same way as the OLE DB SQL Server providers
                // above.
                case "{SQL Native Client}":
                    sqlConnection = new SqlConnection(TelraVia.Data.VelvimexCommonToSqlServer.ConvertConnectionString(connectionString));
                    _velvimexDatabase = new VelvimexDatabase(connectionString, sqlConnection.Database);
                    sqlConnection.Close();
                    sqlConnection = null;
                    break;  // connected through odbc
                case "MSDAORA":
                case "OraOLEDB.Oracle.1":
                case "OraOLEDB.Oracle":
                    // The Oracle database name is read from the pool's RepositoryConnectionString,
                    // not from the connectionString argument. The pool must already hold the
                    // matching string before this constructor runs.
                    string oracleDatabase = VelvimexCommonToSqlServer.OracleDataBase(VelvimexConnectionPool.RepositoryConnectionString);
                    ocleConnection = new OracleConnection(TelraVia.Data.VelvimexCommonToSqlServer.ConvertConnectionString(connectionString));
                    _velvimexDatabase = new VelvimexDatabase(connectionString, oracleDatabase);
                    ocleConnection.Close();
                    ocleConnection = null;
                    break;
            }
        }

        /// <summary>
        /// Overloaded constructor, used for apps that connects directly to repository, or SSIS apps that creates the repository connection without creating a new repository
        /// </summary>
        /// <param name="repository">Passes in the repository</param>
        /// <param name="connectionString">Repository's connection string</param>
        public VelvimexFactory(VelvimexRepository repository, string connectionString)
        {
            // Used when all has already been established

            _repository = repository;
            
            //If this repository connection has already previously been created using ssis we destroy it and create a proper non-ssis connection
            VelvimexConnectionPool.UseSSISRepositoryConnection = false;

            // The pool string and provider must be set before RepositoryConnection is read on the
            // next line, since the pool builds that connection from them.
            VelvimexConnectionPool.RepositoryConnectionString = TelraVia.Data.VelvimexCommonToSqlServer.ConvertConnectionString(connectionString);
            // Stores the provider on the pool for later pool and provider decisions; it is taken
            // from the same connection string as the pool string above.
            VelvimexConnectionPool.CheckProvider = TelraVia.Data.VelvimexCommonToSqlServer.ConvertConnectionProvider(connectionString);
            // Opens or takes a pool connection only to read its Database name. It is released by
            // DestroyConnection at the end of this constructor.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            // Providers outside these cases leave _velvimexDatabase unset. The pool connection is
            // still destroyed after the switch.
            switch (VelvimexRepository.InitializeProvider(connectionString))
            {
                case "SQLOLEDB":
                case "SQLOLEDB.1":
                case "SQLNCLI":
                case "SQLNCLI.1":
                case "SQLNCLI10.1":
                case "{SQL Native Client}":
                    _velvimexDatabase = new VelvimexDatabase(connectionString, conn.Database);
                    break;
                case "MSDAORA":
                case "OraOLEDB.Oracle.1":
                case "OraOLEDB.Oracle":
                    // Oracle takes its database name from the converted pool string rather than
                    // from conn.Database.
                    string oracleDatabase = VelvimexCommonToSqlServer.OracleDataBase(VelvimexConnectionPool.RepositoryConnectionString);
                    _velvimexDatabase = new VelvimexDatabase(connectionString, oracleDatabase);
                    break;
            }

            //Was opening an extra connection
            VelvimexConnectionPool.DestroyConnection(conn);
        }

        /// <summary>
        /// Overloaded constructor, used for SSIS apps that passes in their active repository connection so a new connection is not made
        /// </summary>
        /// <remarks>
        /// This construtor is here due to where the connection strings are originally stored and needing to use that original connection string
        /// This prevents from having to create another connection at the beginning of every ssis pkg execution.
        /// </remarks>
        /// <param name="repository">Passes in the repository</param>
        /// <param name="ssisRepositoryConnection">The repositories original connection string</param>
        public VelvimexFactory(VelvimexRepository repository, IDbConnection ssisRepositoryConnection)
        {
            // No connection string conversion happens here; the SSIS connection is stored as given
            // and reused by every later pool user.
            _repository = repository;

            // This flag must be set before the connection is assigned so the pool treats it as
            // caller-owned instead of building its own.
            VelvimexConnectionPool.UseSSISRepositoryConnection = true;
            VelvimexConnectionPool.RepositoryConnection = ssisRepositoryConnection;
            
            // Reads the name and string from the connection just stored, so
            // ssisRepositoryConnection must not be null.
            _velvimexDatabase = new VelvimexDatabase(VelvimexConnectionPool.RepositoryConnection.ConnectionString, VelvimexConnectionPool.RepositoryConnection.Database);
        }

        #endregion
        
        #region ' creation methods

        // Database Exploration/Fetching

        public override IVelvimexProject CreateProject()
        {
            IVelvimexProject velvimexProject = new VelvimexProject();
            return velvimexProject;
        }

        /// <summary>
        /// Called when a new session is being created.
        /// </summary>
        /// <returns>IVelvimexSession</returns>
        public override IVelvimexSession CreateSession()
        {
            return (IVelvimexSession)new VelvimexSession();
        }

        public override IVelvimexSessionSource CreateSessionSource()
        {
            return (IVelvimexSessionSource)new VelvimexSessionSource();
        }

        /// <summary>
        /// Called when an existing session-table is being loaded (found within the Schemas collection).
        /// </summary>
        /// <returns></returns>
        public override IVelvimexSessionTable CreateSessionTable()
        {
            return new VelvimexSessionTable();
        }

        public override IVelvimexSessionSchema CreateSessionSchema()
        {
            return (IVelvimexSessionSchema)new VelvimexSessionSchema();
        }

        public override IVelvimexSessionColumn CreateSessionColumn()
        {
            return (IVelvimexSessionColumn)new VelvimexSessionColumn();
        }

        public override IVelvimexSessionView CreateSessionView()
        {
            return (IVelvimexSessionView)new VelvimexSessionView();
        }

        public override IVelvimexSessionViewColumn CreateSessionViewColumn()
        {
            return (IVelvimexSessionViewColumn)new VelvimexSessionViewColumn();
        }

        public override IVelvimexViewColumnInfo CreateViewColumnInfo()
        {
            return (IVelvimexViewColumnInfo)new VelvimexViewColumnInfo();
        }

        public override IVelvimexViewInfo CreateViewInfo()
        {
            return (IVelvimexViewInfo)new VelvimexViewInfo();
        }

        public override IVelvimexSource CreateSource()
        {
            return (IVelvimexSource)new VelvimexSource();
        }

        public override IVelvimexSessionSurvey CreateSessionSurvey()
        {
            return new VelvimexSessionSurvey();
        }

        public override IVelvimexSurveyor CreateSurveyor()
        {
            return new VelvimexSurveyor();
        }

        public override IVelvimexAnalyzer CreateAnalyzer()
        {
            return new VelvimexAnalyzer();
        }

        public override IBrariTixesult CreateProfileResult()
        {
            return new BrariTixesult();
        }

        public override IVelvimexDomainResult CreateDomainResult()
        {
            return new VelvimexDomainResult();
        }

        public override IVelvimexAdminUserResult CreateAdminUserResult()
        {
            return new VelvimexAdminUserResult();
        }

        public override IVelvimexRelFinderResult CreateRelFinderResult()
        {
            return new VelvimexRelFinderResult();
        }

        public override IVelvimexFuzzyRelFinderResult CreateFuzzyRelFinderResult()
        {
            return new VelvimexFuzzyRelFinderResult();
        }

        public override IVelvimexFilter CreateFilter()
        {
            return new VelvimexFilter();
        }

        public override IVelvimexUserStat CreateUserStat()
        {
            return new VelvimexUserStat();
        }

        public override IVelvimexProcessMapUserStat CreateProcessMapUserStat()
        {
            return new VelvimexProcessMapUserStat();
        }

        public override IVelvimexColumnInfo CreateColumnInfo()
        {
            return new VelvimexColumnInfo();
        }

        public override IVelvimexTableInfo CreateTableInfo()
        {
            return new VelvimexTableInfo();
        }

        public override IVelvimexSchemaInfo CreateSchemaInfo()
        {
            return new VelvimexSchemaInfo();
        }

        public override IVelvimexRiXref CreateRiXref()
        {
            return new VelvimexRiXref();
        }

        /// <summary>
        /// Creates an SQL Server based IVelvimexProfileSQLProvider
        /// </summary>
        /// <returns></returns>
        public override IVelvimexProfileSQLProvider CreateProfileSQLProvider()
        {
            return new VelvimexProfileSqlProvider();
        }

        public override IVelvimexSourceStructure CreateSourceStructure()
        {
            return new VelvimexSourceStructure();
        }

        //Destination Table Function Preferences

        //Standardize Tasks - Parent is Map table
        public override IVelvimexReplacementType CreateReplacementType()
        {
            return new VelvimexReplacementType();
        }

        public override IVelvimexReplacementTypeFromTo CreateReplacementTypeFromTo()
        {
            return new VelvimexReplacementTypeFromTo();
        }

        //'There is a Child parent relationship here.  Map Table >> DeDupingStandTypes/all in one >> DeDupingStandTypeFromTo
        //'Use for Map Tables ie Street Types as they are always to normalize to one value.
        public override IVelvimexDeDupingStandardizeType CreateDeDupingStandType()
        {
            return new VelvimexDeDupingStandardizeType();
        }

        //'There is a Child parent relationship here.  Map Table >> DeDupingStandTypes/all in one >> DeDupingStandTypeFromTo
        public override IVelvimexDeDupingStandardizeTypeFromTo CreateDeDupingStandTypeFromTo()
        {
            return new VelvimexDeDupingStandardizeTypeFromTo();
        }

        //' Regex's - Only DeDupe tasks use these.  They are used to fix any structural issues before the tokenization
        //'    process begins.  This is where you apply rules such as remove dashes.
        public override IVelvimexRegex CreateRegex()
        {
            return new VelvimexRegex();
        }

        public override IVelvimexCorrectAddressErrorCode CreateCorrectAddressErrorCode()
        {
            // This creator returns an IntelligentSearch object rather than a type named after the
            // interface.
            return new IntelligentSearch();
        }

        public override IVelvimexRegexGroup CreateRegexGroup()
        {
            return new VelvimexRegexGroup();
        }

        public override IVelvimexRegexGroupMap CreateRegexGroupMap()
        {
            return new VelvimexRegexGroupMap();
        }

        public override IVelvimexStandardizePreview CreateStandardizePreview()
        {
            return (IVelvimexStandardizePreview)new VelvimexStandardardizePreview();
        }

        public override IVelvimexStandardizePreviewResult CreateStandardizePreviewResult()
        {
            return (IVelvimexStandardizePreviewResult)new VelvimexStandardizePreviewResult();
        }

        public override IVelvimexStandardize CreateStandardize()
        {
            return (IVelvimexStandardize)new VelvimexStandardize();
        }
        public override IVelvimexCycloneOutputTableCreator CreateCycloneOutputTableCreator()
        {
            return new VelvimexCycloneOutputTableCreator();
        }
        public override IVelvimexCycloneMapProcessor CreateCycloneMapProcessor()
        {
            return new VelvimexCycloneMapProcessor();
        }
        public override IVelvimexUserProfile CreateUserProfile()
        {
            return new VelvimexUserProfile();
        }
        public override IVelvimexUserProfileSetting CreateUserProfileSetting()
        {
            return new VelvimexUserProfileSetting();
        }
        public override IVelvimexCycloneOperationPersistence CreateCycloneOperationPersistence()
        {
            return new VelvimexCycloneOperationPersistence();
        }
        public override IVelvimexDeDupingConcatOperationPersistence CreateDeDupingConcatOperationPersistence()
        {
            return new VelvimexDeDupingConcatOperationPersistence();
        }

        public override IVelvimexCycloneOutputTableReader CreateCycloneOutputTableReader()
        {
            return new VelvimexCycloneOutputTableReader();
        }
        public override IVelvimexMapColumnAction CreateMapColumnAction()
        {
            return new VelvimexMapColumnAction();
        }
        #endregion
    }
}
