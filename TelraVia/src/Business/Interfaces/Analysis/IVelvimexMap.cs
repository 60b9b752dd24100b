/*
 * Represents a map within a session: a map ID, session ID, name and type, with child lists of
 * column actions and jobs and an optional back-reference to the owning session. The child lists
 * are created on first read, so callers can add to them without null checks. Subclasses implement
 * read, save, delete, listing maps by session ID, creating child column actions and jobs, and
 * cloning.
 */
using System;
using System.Collections.Generic;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexMap : IVelvimexBase
    {
        #region Member Variables

        protected int _mapID = 0;
        protected int _sessionID = 0;
        protected string _name = string.Empty;
        protected VelvimexMapType _mapType = VelvimexMapType.DataMap;
        /// <summary>
        /// Both lists start null and are allocated only by their property getters, or replaced
        /// through the setters or CopyValues.
        /// </summary>
        protected List<IVelvimexMapColumnAction> _mapColumnActions = null;
        protected List<IVelvimexJob> _jobs = null;
        protected IVelvimexSession _parent = null;

        #endregion

        #region Constructors

        public IVelvimexMap()
        {
        }
        public IVelvimexMap(IVelvimexSession parent)
        {
            _parent = parent;
        }

        #endregion

        #region Properties

        public virtual int MapID
        {
            get { return _mapID; }
            set { _mapID = value; }
        }
        public virtual int SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Allocates an empty list on first access and returns that same instance afterwards;
        /// assigning null makes the next read create a fresh empty list.
        /// </summary>
        public virtual List<IVelvimexMapColumnAction> MapColumnActions
        {
            get
            {
                if (_mapColumnActions == null)
                {
                    _mapColumnActions = new List<IVelvimexMapColumnAction>();
                }
                return _mapColumnActions;
            }
            set { _mapColumnActions = value; }
        }
        public virtual List<IVelvimexJob> Jobs
        {
            get
            {
                if (_jobs == null)
                {
                    _jobs = new List<IVelvimexJob>();
                }
                return _jobs;
            }
            set { _jobs = value; }
        }
        public virtual IVelvimexSession Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public virtual VelvimexMapType MapType
        {
            get { return _mapType; }
            set { _mapType = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Takes over the other map's list objects rather than copying their items, so both maps
        /// share the same column actions and jobs. Reading through the source's getters also
        /// allocates empty lists on the source if it had none. Parent is not copied.
        /// </summary>
        protected void CopyValues(IVelvimexMap map)
        {
            if (map != null)
            {
                _mapColumnActions = map.MapColumnActions;
                _mapID = map.MapID;
                _sessionID = map.SessionID;
                _name = map.Name;
                _jobs = map.Jobs;
                _mapType = map.MapType;
            }
        }
        /// <summary>
        /// Session ID is checked first. A whitespace-only name passes, while a Name set to null
        /// makes the Equals call throw NullReferenceException instead of the missing-value
        /// exception.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_sessionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMap::Missing Session ID");
            }
            if (_name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMap::Missing Name");
            }
        }
        /// <summary>
        /// Drops both child lists to null, so the next getter read gives new empty lists, and
        /// resets the type to DataMap; Parent is kept.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _mapID = 0;
            _sessionID = 0;
            _name = string.Empty;
            _mapColumnActions = null;
            _jobs = null;
            _mapType = VelvimexMapType.DataMap;
        }

        #endregion

        #region Abstract Methods

        public abstract void Read(int mapID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexMap> GetAllMapsBySessionID(int sessionID);
        public abstract IVelvimexMapColumnAction CreateMapColumnAction();
        public abstract IVelvimexJob CreateJob();
        public abstract IVelvimexMap Clone();

        #endregion

    }
}
