using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OracleClient;
using TelraVia.Data;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Exceptions;

namespace TelraVia.Business
{
    /// <summary>
    /// Session business object. Sources, Maps, Survey and Parent are loaded on first access and
    /// cached.
    /// </summary>
    public class VelvimexSession : IVelvimexSession
    {
        #region public members

        #region public properties

        public override List<IVelvimexSessionSource> Sources
        {
            get
            {
                // Lazy loading happens only for saved sessions (SessionID > 0). For an unsaved
                // session with no list assigned, this returns null.
                if (this._sources == null && this.SessionID > 0)
                {
                    VelvimexSessionSource sessionSource = new VelvimexSessionSource();
                    this._sources = sessionSource.GetAllSourcesBySessionID(this);

                    // A missing result is replaced by an empty list, so later reads do not query
                    // the repository again.
                    if (this._sources == null)
                    {
                        this._sources = new List<IVelvimexSessionSource>();
                    }
                }

                return this._sources;
            }
            set
            {
                this._sources = value;
            }
        }

        public override List<IVelvimexMap> Maps
        {
            get
            {
                if (this._maps == null && this.SessionID > 0)
                {
                    VelvimexMap sessionSource = new VelvimexMap();
                    this._maps = sessionSource.GetAllMapsBySessionID(this.SessionID);

                    if (this._maps == null)
                    {
                        this._maps = new List<IVelvimexMap>();
                    }
                }

                return this._maps;
            }
            set
            {
                this._maps = value;
            }
        }

        public override IVelvimexSessionSurvey Survey
        {
            get
            {
                if (this._sessionSurvey == null && this.SessionID > 0)
                {
                    VelvimexSessionSurvey sessionSurvey = new VelvimexSessionSurvey();
                    this._sessionSurvey = sessionSurvey.GetLastSessionSurveyBySessionID(this);

                    // With no survey stored, an empty survey is cached so the lookup runs only
                    // once.
                    if (this._sessionSurvey == null)
                    {
                        this._sessionSurvey = new VelvimexSessionSurvey();
                    }
                }

                return this._sessionSurvey;
            }
            set
            {
                this._sessionSurvey = value;
            }
        }

        public override IVelvimexProject Parent
        {
            get
            {
                // Reads the project by _projectID on first access. With _projectID 0 this reads
                // project 0.
                if (this._parent == null)
                {
                    this._parent = new VelvimexProject();
                    this._parent.Read(this._projectID);
                }

                return this._parent;
            }
            set
            {
                this._parent = value;
                // Setting Parent also copies its ID, so the value must not be null.
                this._projectID = this._parent.ProjectID;
            }
        }

        #endregion

        #region public constructors and methods

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        internal VelvimexSession()
        {

        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="parent">Session's parent project</param>
        internal VelvimexSession(IVelvimexProject parent)
            : base(parent)
        {
        }

        #endregion

        #region Read, Save, Delete, GetAll methods

        /// <summary>
        /// Reads an VelvimexSession from the repository
        /// </summary>
        /// <param name="sessionID">SessionID to read</param>
        public override void Read(int sessionID)
        {
            VelvimexDbSession dbSession = new VelvimexDbSession();
            CopyValues(dbSession.Read(sessionID));
        }

        /// <summary>
        /// Saves an VelvimexSession to the repository
        /// </summary>
        public override void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Saves an VelvimexSession and all of it's children to the repository
        /// </summary>
        /// <param name="saveChildren">Tells the system to save all children as well</param>
        public override void Save(bool saveChildren)
        {
            IVelvimexSession copyValues = null;
            VelvimexDbSession dbSession = new VelvimexDbSession();

            if (this._sessionID == 0)
            {
                copyValues = dbSession.Create(this);
            }
            else
            {
                // Optimistic concurrency check: the stored LastUpdated is reread and compared
                // before the update. If another writer changed it, the save is refused with
                // VelvimexRepositorySessionMismatchException.
                IVelvimexSession checkLastUpdated = new VelvimexSession();
                checkLastUpdated.Read(this.SessionID);

                if(checkLastUpdated.LastUpdated == this.LastUpdated)
                {
                    copyValues = dbSession.Update(this);
                }
                else
                {
                    throw new VelvimexRepositorySessionMismatchException("The session has been modified outside of this envrironment.");
                }
            }

            if (saveChildren == true)
            {
                foreach (IVelvimexSessionSource source in this.Sources)
                {
                    // Create and Update set _sessionID on this object, so a new session passes its
                    // new ID to its sources.
                    source.SessionID = this._sessionID;
                    source.Save(saveChildren);
                }
                // A pasted copy keeps its cloned maps; they are stored under the new session too.
                foreach (IVelvimexMap map in this.Maps)
                {
                    map.SessionID = this._sessionID;
                    // A cloned map's actions still name the original session's columns.
                    if (map.MapID == 0)
                        foreach (IVelvimexMapColumnAction action in map.MapColumnActions)
                            action.ColumnID = GetCopiedColumnID(action);
                    map.Save();
                }
            }

            CopyValues(copyValues);
        }

        /// <summary>
        /// Deletes an VelvimexSession from the repository
        /// </summary>
        public override void Delete()
        {
            VelvimexDbSession dbSession = new VelvimexDbSession();
            dbSession.Delete(_sessionID);

            ClearPropertyValues();
        }

        /// <summary>
        /// Get's all the sessions by ProjectID
        /// </summary>
        /// <param name="project">Project to return sessions for</param>
        /// <returns>List(IVelvimexSession) object of sessions</returns>
        public override List<IVelvimexSession> GetAllSessionsByProjectID(IVelvimexProject project)
        {
            VelvimexDbSession dbSession = new VelvimexDbSession();
            return dbSession.GetAllSessionsByProjectID(project);
        }

        #endregion

        #endregion

        #region children factory creation methods

        public override IVelvimexSessionSource CreateSessionSource()
        {
            return new VelvimexSessionSource(this);
        }

        public override IVelvimexMap CreateMap()
        {
            return new VelvimexMap(this);
        }
        #endregion

        #region utility methods

        /// <summary>
        /// This session's column with the source, schema, table and column name of the action's
        /// column, or the action's own column when there is none.
        /// </summary>
        private int GetCopiedColumnID(IVelvimexMapColumnAction action)
        {
            IVelvimexSessionColumn original = new VelvimexSessionColumn();
            original.Read(action.ColumnID);
            foreach (IVelvimexSessionSource source in this.Sources)
                foreach (IVelvimexSessionSchema schema in source.Schemas)
                    foreach (IVelvimexSessionTable table in schema.Tables)
                        foreach (IVelvimexSessionColumn column in table.Columns)
                            if (source.SourceID == action.SourceID && schema.Name == original.SchemaName && table.Name == original.TableName && column.Name == original.Name)
                                return column.ColumnID;
            return action.ColumnID;
        }

        public override IVelvimexSession Clone()
        {
            IVelvimexSession clone = new VelvimexSession();
            clone = (IVelvimexSession)VelvimexUtility.Clone(this, clone);

            // Zeroed IDs make the clone and its copied sources and maps save as new rows.
            clone.SessionID = 0;

            clone.Sources = new List<IVelvimexSessionSource>();
            foreach (IVelvimexSessionSource source in this.Sources)
            {
                IVelvimexSessionSource newSource = source.Clone();
                
                newSource.SessionID = clone.SessionID;
                newSource.Parent = clone;
                newSource.SessionSourceID = 0;

                clone.Sources.Add(newSource);
            }

            // Reading this.Maps can hit the repository for a saved session. For an unsaved session
            // with no maps assigned, it is null and the foreach throws. The same holds for Sources
            // above.
            clone.Maps = new List<IVelvimexMap>();
            foreach (IVelvimexMap map in this.Maps)
            {
                IVelvimexMap newMap = map.Clone();
                
                newMap.SessionID = clone.SessionID;
                newMap.Parent = clone;
                newMap.MapID = 0;

                clone.Maps.Add(newMap);
            }

            return clone;
        }

        #endregion

        #endregion
    }
}
