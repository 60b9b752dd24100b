/*
 * Declares the abstract factory through which the business layer obtains implementations of its
 * session, schema, analysis, cyclone and user profile interfaces. Each creation method is abstract
 * and takes no arguments, so a concrete subclass decides which type backs each interface and how
 * it is prepared. The class also carries a database provider factory, a database object and a
 * repository. These sit in protected fields exposed through read-only virtual properties. The base
 * assigns none of them, so each stays null until a derived factory sets it.
 */
namespace TelraVia.Business.Interfaces
{
   using System.Data.Common;
   using TelraVia.Business.Common;
   using TelraVia.Base;
   using TelraVia.Cyclone;
   using TelraVia.Business.NameAddressCorrection.Interfaces;

   public abstract class IVelvimexFactory : IVelvimexBase
   {
      /// <summary>
      /// Provider factory from System.Data.Common, kept for derived classes; this base neither
      /// reads nor assigns it, so it starts as null.
      /// </summary>
      protected DbProviderFactory _dbFactory = null;

      protected VelvimexDatabase _velvimexDatabase = null;
      /// <summary>
      /// Returns the protected field as it is, so callers get null until a subclass assigns it;
      /// being virtual, a subclass may also override what is returned.
      /// </summary>
      public virtual VelvimexDatabase Database
      {
         get { return _velvimexDatabase; }
      }

      protected VelvimexRepository _repository = null;
      /// <summary>
      /// Same pattern as Database: there is no setter, so only a subclass can supply the
      /// repository, through the field or by overriding this property.
      /// </summary>
      public virtual VelvimexRepository Repository
      {
         get { return _repository; }
      }

      /// <summary>
      /// The Create methods take no parameters, so anything a returned object needs must come from
      /// the factory's own fields or be set by the caller afterwards.
      /// </summary>
      public abstract IVelvimexProject CreateProject();

      public abstract IVelvimexSession CreateSession();

      public abstract IVelvimexSessionSource CreateSessionSource();

      public abstract IVelvimexSessionTable CreateSessionTable();

      public abstract IVelvimexSessionSchema CreateSessionSchema();

      public abstract IVelvimexSessionColumn CreateSessionColumn();

      public abstract IVelvimexSessionView CreateSessionView();

      public abstract IVelvimexSessionViewColumn CreateSessionViewColumn();

      public abstract IVelvimexViewInfo CreateViewInfo();

      public abstract IVelvimexViewColumnInfo CreateViewColumnInfo();

      public abstract IVelvimexSource CreateSource();

      /// <summary>
      /// The Analysis prefix resolves against the enclosing namespace, so these return types come
      /// from TelraVia.Business.Interfaces.Analysis.
      /// </summary>
      public abstract Analysis.IVelvimexSessionSurvey CreateSessionSurvey();

      public abstract Analysis.IVelvimexSurveyor CreateSurveyor();

      public abstract Analysis.IVelvimexAnalyzer CreateAnalyzer();
      
      public abstract Analysis.IBrariTixesult CreateProfileResult();
      
      public abstract Analysis.IVelvimexDomainResult CreateDomainResult();
      
      public abstract Analysis.IVelvimexAdminUserResult CreateAdminUserResult();
      
      public abstract Analysis.IVelvimexRelFinderResult CreateRelFinderResult();
      
      public abstract Analysis.IVelvimexFuzzyRelFinderResult CreateFuzzyRelFinderResult();
      
      public abstract IVelvimexFilter CreateFilter();
      
      public abstract Analysis.IVelvimexUserStat CreateUserStat();
      
      public abstract Analysis.IVelvimexProcessMapUserStat CreateProcessMapUserStat();

      public abstract IVelvimexColumnInfo CreateColumnInfo();

      public abstract IVelvimexTableInfo CreateTableInfo();

      public abstract IVelvimexSchemaInfo CreateSchemaInfo();

      public abstract IVelvimexRiXref CreateRiXref();
      
      public abstract Analysis.IVelvimexProfileSQLProvider CreateProfileSQLProvider();

      public abstract IVelvimexSourceStructure CreateSourceStructure();

      public abstract Analysis.IVelvimexReplacementType CreateReplacementType();

      public abstract Analysis.IVelvimexReplacementTypeFromTo CreateReplacementTypeFromTo();

      public abstract Analysis.IVelvimexDeDupingStandardizeType CreateDeDupingStandType();
      
      public abstract Analysis.IVelvimexDeDupingStandardizeTypeFromTo CreateDeDupingStandTypeFromTo();

      public abstract Analysis.IVelvimexRegex CreateRegex();
      
      public abstract Analysis.IVelvimexRegexGroup CreateRegexGroup();
      
      public abstract Analysis.IVelvimexRegexGroupMap CreateRegexGroupMap();
      
      public abstract IVelvimexCorrectAddressErrorCode CreateCorrectAddressErrorCode();

      public abstract Analysis.IVelvimexStandardizePreview CreateStandardizePreview();
      
      public abstract Analysis.IVelvimexStandardizePreviewResult CreateStandardizePreviewResult();
      
      public abstract Analysis.IVelvimexStandardize CreateStandardize();

      public abstract IVelvimexCycloneOutputTableCreator CreateCycloneOutputTableCreator();

      public abstract IVelvimexCycloneMapProcessor CreateCycloneMapProcessor();

      public abstract UserProfile.IVelvimexUserProfile CreateUserProfile();
      
      public abstract UserProfile.IVelvimexUserProfileSetting CreateUserProfileSetting();
      
      public abstract IVelvimexCycloneOperationPersistence CreateCycloneOperationPersistence();

      public abstract IVelvimexDeDupingConcatOperationPersistence CreateDeDupingConcatOperationPersistence();
      
      public abstract IVelvimexCycloneOutputTableReader CreateCycloneOutputTableReader();

      public abstract Analysis.IVelvimexMapColumnAction CreateMapColumnAction();
   }
}
