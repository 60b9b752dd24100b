/*
 * Models one run belonging to a map, with its job ID, map ID, and scheduled, start and end times,
 * plus an optional reference back to the owning map object. Subclasses implement read, save,
 * delete, listing all jobs for a map ID and cloning, using the protected helpers to copy, validate
 * and clear fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexJob : IVelvimexBase
    {
        #region Member Variables

        protected int _jobID = 0;
        protected int _mapID = 0;
        /// <summary>
        /// All three times default to the time of construction rather than a marker value such as
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime _scheduledTime = DateTime.Now;
        protected DateTime _startTime = DateTime.Now;
        protected DateTime _endTime = DateTime.Now;
        /// <summary>
        /// Back-reference to the owning map; the parameterless constructor leaves it null.
        /// </summary>
        protected IVelvimexMap _parent = null;

        #endregion

        #region Constructor

        public IVelvimexJob()
        {
        }
        public IVelvimexJob(IVelvimexMap parent)
        {
            _parent = parent;
        }

        #endregion

        #region Properties

        public virtual int JobID
        {
            get { return _jobID; }
            set { _jobID = value; }
        }
        public virtual int MapID
        {
            get { return _mapID; }
            set { _mapID = value; }
        }
        public virtual DateTime ScheduledTime
        {
            get { return _scheduledTime; }
            set { _scheduledTime = value; }
        }
        public virtual DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        public virtual DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        public virtual IVelvimexMap Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Copies the ID and the three times but not Parent, so the target keeps its own owning
        /// map; null is ignored.
        /// </summary>
        protected void CopyValues(IVelvimexJob job)
        {
            if (job != null)
            {
                _jobID = job.JobID;
                _mapID = job.MapID;
                _scheduledTime = job.ScheduledTime;
                _startTime = job.StartTime;
                _endTime = job.EndTime;
            }
        }
        /// <summary>
        /// Only the map ID is required; the job ID may still be 0.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_mapID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexJob::Missing Map ID");
            }
        }
        /// <summary>
        /// Resets IDs and times but leaves Parent, so a cleared job stays attached to its map; all
        /// three times become the current time.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _jobID = 0;
            _mapID = 0;
            _scheduledTime = DateTime.Now;
            _startTime = DateTime.Now;
            _endTime = DateTime.Now;
        }

        #endregion

        #region Abstract Methods

        public abstract void Read(int jobID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexJob> GetAllJobsByMapID(int mapID);
        public abstract IVelvimexJob Clone();

        #endregion

    }
}
