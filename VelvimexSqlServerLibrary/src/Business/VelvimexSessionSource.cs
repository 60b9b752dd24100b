/*
 * Business object for one data source attached to a session: it reads, saves, deletes and clones
 * that link. Persistence goes through VelvimexDbSessionSource, and the values it returns are
 * copied back into this instance. The parent session is loaded lazily by ID, and setting a parent
 * also takes its SessionID. Saving writes this source first and then, when asked, passes its ID
 * down to each schema and saves them recursively. DatabaseName comes from the stored source record
 * on first use, while ConnectionString queries the repository through a stored procedure with a
 * pooled connection on every read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using TelraVia.Data;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;
using TelraVia.Business;

namespace TelraVia.Business
{
    public class VelvimexSessionSource : IVelvimexSessionSource
    {
        #region ' public members

        #region ' public properties

        public override IVelvimexSession Parent
        {
            get
            {
                // The parent is read once by _sessionID and cached; later reads reuse it until a
                // new parent is assigned.
                if (this._parent == null)
                {
                    this._parent = new VelvimexSession();
                    this._parent.Read(this._sessionID);
                }

                return this._parent;
            }
            set
            {
                this._parent = value;
                // Copying the parent's SessionID keeps the foreign key in step, so a clone
                // attached to a different session is saved under that session.
                this._sessionID = this._parent.SessionID;
            }
        }

        public override string ConnectionString
        {
            get
            {
                // This runs on every get. When _sourceID is 0, or the stored value is DBNull,
                // connectionStringForDisplay keeps whatever it held before.
                GetSourceValuesForDisplay();

                return connectionStringForDisplay;
            }
        }

        public override string DatabaseName
        {
            get
            {
                // An empty name means not yet loaded. GetSourceValues only fills it when _sourceID
                // is above 0, so an object without a source returns empty and tries again on each
                // call.
                if (this._databaseName.Equals(string.Empty))
                {
                    GetSourceValues();
                }

                return this._databaseName;
            }
        }

        #endregion

        #region ' public constructors and methods

        #region ' constructors

        internal VelvimexSessionSource()
        {
        }

        internal VelvimexSessionSource(IVelvimexSession parent)
            : base(parent)
        {
        }

        #endregion

        #region ' Read, Save, Delete, GetAll methods

        /// <summary>
        /// Reads an VelvimexSessionSource from the repository
        /// </summary>
        /// <param name="sessionSourceID">SessionSourceID to read</param>
        public override void Read(int sessionSourceID)
        {
            VelvimexDbSessionSource dbSessionSource = new VelvimexDbSessionSource();
            base.CopyValues(dbSessionSource.Read(sessionSourceID));
        }

        /// <summary>
        /// Saves an VelvimexSessionSource to the repository
        /// </summary>
        public override void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Saves an VelvimexSessionSource and all of it's children to the repository
        /// </summary>
        /// <param name="saveChildren">Tells the system to save all children as well</param>
        public override void Save(bool saveChildren)
        {
            IVelvimexSessionSource copyValues = null;

            // An ID of 0 marks a source that is not yet stored, so Create inserts it; any other ID
            // is updated in place.
            if (this._sessionSourceID == 0)
            {
                copyValues = new VelvimexDbSessionSource().Create(this);
            }
            else
            {
                copyValues = new VelvimexDbSessionSource().Update(this);
            }

            if (saveChildren == true)
            {
                // Children are saved only after this row exists, so each schema gets a valid
                // SessionSourceID, for example a new ID from Create rather than 0.
                foreach (IVelvimexSessionSchema schema in this.Schemas)
                {
                    // Create has already written the new ID into this object, the one it is given.
                    schema.SessionSourceID = this._sessionSourceID;
                    schema.Save(saveChildren);
                }
            }

            // CopyValues runs after the children are saved, so the values returned by Create or
            // Update are applied to this object last.
            CopyValues(copyValues);
        }

        /// <summary>
        /// Deletes an VelvimexSessionSource from the repository
        /// </summary>
        public override void Delete()
        {
            VelvimexDbSessionSource dbSessionSource = new VelvimexDbSessionSource();
            dbSessionSource.Delete(_sessionSourceID);

            ClearPropertyValues();
        }

        /// <summary>
        /// Gets all sources by a SessionID
        /// </summary>
        /// <param name="session">Session to return sources for</param>
        /// <returns>List(IVelvimexSource) object</returns>
        public override List<IVelvimexSessionSource> GetAllSourcesBySessionID(IVelvimexSession session)
        {
            VelvimexDbSessionSource dbSessionSource = new VelvimexDbSessionSource();
            return dbSessionSource.GetAllSourcesBySessionID(session);
        }

        #endregion

        #region ' children factory creation methods

        public override IVelvimexSessionSchema CreateSessionSchema()
        {
            return new VelvimexSessionSchema(this);
        }

        #endregion

        #region ' utility methods

        public override IVelvimexSessionSource Clone()
        {
            IVelvimexSessionSource clone = new VelvimexSessionSource();
            clone = (IVelvimexSessionSource)VelvimexUtility.Clone(this, clone);

            // The ID is reset so that saving the clone inserts a new row instead of updating the
            // original.
            clone.SessionSourceID = 0;

            clone.Schemas = new List<IVelvimexSessionSchema>();
            // Schemas are cloned one by one rather than shared, and each copy is pointed at the
            // clone with its own ID cleared. Saving the clone with children then creates new
            // schema rows.
            foreach (IVelvimexSessionSchema sessionSchema in this.Schemas)
            {
                IVelvimexSessionSchema newSessionSchema = sessionSchema.Clone();
                
                newSessionSchema.Parent = clone;
                newSessionSchema.SessionSourceID = 0;

                clone.Schemas.Add(newSessionSchema);
            }

            return clone;
        }

        #endregion

        #endregion

        #endregion

        #region ' private members

        private void GetSourceValues()
        {
            if (_sourceID > 0)
            {
                // A full VelvimexSource read supplies both the connection string and the database
                // name in one call.
                IVelvimexSource source = new VelvimexSource();
                source.Read(this._sourceID);

                this._connectionString = source.ConnectionString;
                this._databaseName = source.DatabaseName;
            }
        }

        private void GetSourceValuesForDisplay()
        {
            if (_sourceID > 0)
            {
            // The pooled repository connection is destroyed in the finally block, whether the
            // query succeeds or throws.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand selectCommand = conn.CreateCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "velvimexGSrc";
            // A CommandTimeout of 0 tells ADO.NET to wait for the procedure without a limit.
            selectCommand.CommandTimeout = 0;

            IDbDataParameter par = selectCommand.CreateParameter();
            par.ParameterName = "SourceID";
            par.Direction = ParameterDirection.Input;
            par.DbType = DbType.Int32;
            par.Value = this._sourceID;
            selectCommand.Parameters.Add(par);
            
            IDataReader reader = null;

            try
            {
                reader = selectCommand.ExecuteReader();

                // Only the first returned row is used; if no row comes back, the display value is
                // left unchanged.
                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("ConnectionString")))
                    {
                        this.connectionStringForDisplay = reader.GetString(reader.GetOrdinal("ConnectionString"));
                    }
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                // The error is logged and then rethrown, so callers of ConnectionString still see
                // the failure.
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }

                VelvimexConnectionPool.DestroyConnection(conn);
            }
            }
        }

        #endregion
    }
}
