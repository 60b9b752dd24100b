using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Utility;

namespace TelraVia.Business
{
    /// <summary>
    /// A job belongs to a map and is saved through VelvimexDbJob.
    /// </summary>
    public class VelvimexJob : IVelvimexJob
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance with no parent to represent a database repository entity
        /// </summary>
        internal VelvimexJob()
            : base()
        { }

        /// <summary>
        ///  Creates a new instance of the Entity class.
        /// </summary>
        /// <param name="parent"></param>
        internal VelvimexJob(IVelvimexMap parent)
            : base(parent)
        { }
        #endregion

        #region Overridden IVelvimexModelEntity Properties
        public override IVelvimexMap Parent
        {
            get
            {
                // Loaded on first access using _mapID.
                if (_parent == null)
                {
                    //  We were instantiated without a parent reference, so go get it if possible.
                    _parent = new VelvimexMap();
                    _parent.Read(_mapID);
                }
                return _parent;
            }
            set
            {
                _parent = value;
                // Keeps _mapID in step with the parent. A null value throws.
                _mapID = _parent.MapID;
            }
        }
        #endregion

        #region Overridden IVelvimexJob Members
        public override void Read(int jobID)
        {
            this.CopyValues(new VelvimexDbJob().Read(jobID));
        }

        /// <summary>
        /// Saves this instance of data to the repository.
        /// </summary>
        public override void Save()
        {
            VerifyRequiredFields();

            IVelvimexJob job = null;

            // A JobID of 0 means the job is new and is created. Otherwise the existing record is
            // updated.
            if (JobID == 0)
            {
                //  Ok, so the ID was not initialized, so this is a new instance, 
                //  create a new record in the repository for this instance.
                job = new VelvimexDbJob().Create(this);
            }
            else
            {
                //  Just update the record pointed to by the primary key of this  
                //  record.
                job = new VelvimexDbJob().Update(this);
            }

            //  Copy the new repository record for this instance back onto our self.
            this.CopyValues(job);
        }

        /// <summary>
        /// Delete this instance from the repository.
        /// </summary>
        public override void Delete()
        {
            // The id is passed to the repository before ClearPropertyValues resets it.
            new VelvimexDbJob().Delete(_jobID);
            //  Clear our own values now.
            ClearPropertyValues();
        }

        public override List<IVelvimexJob> GetAllJobsByMapID(int mapID)
        {
            return new VelvimexDbJob().GetAllJobsByMapID(mapID);
        }

        /// <summary>
        /// Copies the values but sets JobID to 0, so saving the copy creates a new job. Its MapID
        /// is kept until the caller changes it.
        /// </summary>
        public override IVelvimexJob Clone()
        {
            IVelvimexJob clone = new VelvimexJob();
            clone = (IVelvimexJob)VelvimexUtility.Clone(this, clone);
            clone.JobID = 0;
            return clone;
        }
        #endregion
    }
}
