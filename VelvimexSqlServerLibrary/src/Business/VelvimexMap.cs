using System.Collections.Generic;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Utility;

namespace TelraVia.Business
{
    /// <summary>
    /// A map belongs to a session and owns its column actions and jobs. Saving the map saves them
    /// too.
    /// </summary>
    public class VelvimexMap : IVelvimexMap
    {

        #region Constructors
        /// <summary>
        /// Creates a new instance with no parent to represent a database repository entity
        /// </summary>
        internal VelvimexMap()
            : base()
        { }

        /// <summary>
        ///  Creates a new instance of the Entity class.
        /// </summary>
        /// <param name="parent"></param>
        internal VelvimexMap(IVelvimexSession parent)
            : base(parent)
        { }
        #endregion

        #region Overridden IVelvimexModelEntity Properties

        /// <summary>
        /// Gets or sets the IVelvimexSession model entity object that is the parent of this instance.
        /// </summary>
        public override IVelvimexSession Parent
        {
            get
            {
                // Loaded on first access from _sessionID. If _sessionID is 0 or unset, Read runs
                // with that value.
                if (_parent == null)
                {
                    //  We were instantiated without a parent reference, so go get it if possible.
                    _parent = new VelvimexSession();
                    _parent.Read(_sessionID);
                }
                return _parent;
            }
            set
            {
                _parent = value;
                // Setting the parent also copies its SessionID, so value must not be null.
                _sessionID = _parent.SessionID;
            }
        }

        #endregion

        #region Overridden IVelvimexMap Methods

        public override IVelvimexMapColumnAction CreateMapColumnAction()
        {
            //  Create a new map column action using this as its parent.
            return new VelvimexMapColumnAction(this);
        }

        public override IVelvimexJob CreateJob()
        {
            //  Create a job instance using this instance as its parent
            return new VelvimexJob(this);
        }

        public override void Read(int mapID)
        {
            CopyValues(new VelvimexDbMap().Read(mapID));
        }

        public override void Save()
        {
            //  First verify that all required fields are set.
            VerifyRequiredFields();

            IVelvimexMap map = null;
            // An id of 0 means the map is new and is created. Otherwise it is updated.
            if (_mapID == 0)
            {
                //  This is the first time this has been saved, so lets create a new
                //  map and get back a reference to the new instance.
                map = new VelvimexDbMap().Create(this);
            }
            else
            {
                //  Ok, we should have found and updated a map with a reference to that map instance.
                map = new VelvimexDbMap().Update(this);
            }
            // The children are saved after the map so that a new map's generated MapID is
            // available to assign to them.
            foreach (IVelvimexMapColumnAction mapAction in MapColumnActions)
            {
                //  Update the map column action id reference, and save it.
                mapAction.MapID = map.MapID;
                mapAction.Save();
            }
            foreach (IVelvimexJob job in Jobs)
            {
                //  Update the job id reference and save the job.
                job.MapID = map.MapID;
                job.Save();
            }
            // CopyValues runs last, so this instance picks up its stored id only after the
            // children are saved.
            this.CopyValues(map);
        }

        public override void Delete()
        {
            new VelvimexDbMap().Delete(_mapID);
            ClearPropertyValues();
        }

        /// <summary>
        /// The parameter is named jobID, but it is passed as the session id.
        /// </summary>
        public override List<IVelvimexMap> GetAllMapsBySessionID(int jobID)
        {
            return new VelvimexDbMap().GetAllMapsBySessionID(jobID);
        }
        #endregion

        #region Overridden Public Methods

        /// <summary>
        /// Returns an unsaved deep copy. The map, its column actions and its jobs all get id 0 or
        /// point to the clone, so saving the clone creates new records and leaves the source
        /// untouched.
        /// </summary>
        public override IVelvimexMap Clone()
        {
            IVelvimexMap clone = new VelvimexMap();
            clone = (IVelvimexMap)VelvimexUtility.Clone(this, clone);
            clone.MapID = 0;

            clone.MapColumnActions = new List<IVelvimexMapColumnAction>();
            foreach (IVelvimexMapColumnAction colAction in this.MapColumnActions)
            {
                IVelvimexMapColumnAction myCopy = colAction.Clone();
                myCopy.MapID = 0;
                // clone.MapID was just set to 0, so this again leaves the action with a MapID of 0
                // until the clone is saved.
                myCopy.MapID = clone.MapID;
                myCopy.Parent = clone;
                clone.MapColumnActions.Add(myCopy);
            }

            clone.Jobs = new List<IVelvimexJob>();
            foreach (IVelvimexJob job in this.Jobs)
            {
                IVelvimexJob myCopy = job.Clone();
                myCopy.MapID = 0;
                myCopy.Parent = clone;
                clone.Jobs.Add(myCopy);
            }
            return clone;
        }
        #endregion
    }
}
