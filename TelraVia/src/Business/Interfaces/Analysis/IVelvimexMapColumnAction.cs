/*
 * Describes one action applied to a column within a map: the action kind, the map, column and
 * source IDs, user-stat and process-map user-stat IDs, a replacement type, a ColumnActionID and an
 * optional back-reference to the owning map. Implementing IComparable by MapColumnActionID lets a
 * list of actions be sorted into ID order with List.Sort. Subclasses implement reading by ID or by
 * column and action, saving, deleting, listing by map ID and cloning, using the protected helpers
 * to clear, copy and validate fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// Abstract base carrying the state, ordering and validation for a map column action;
    /// subclasses add storage.
    /// </summary>
    public abstract class IVelvimexMapColumnAction : IVelvimexBase, IComparable
    {
        #region Member Variables

        protected int _mapColumnActionID = 0;
        protected int _ColumnActionID = 0;
        protected int _mapID = 0;
        /// <summary>
        /// None is the unset state: VerifyRequiredFields rejects it and ClearPropertyValues returns
        /// to it.
        /// </summary>
        protected VelvimexMapAction _mapAction = VelvimexMapAction.None;
        protected int _columnID = 0;
        protected int _sourceID = 0;
        protected int _userStatID = 0;
        protected int _processMapUserStatID = 0;
        protected IVelvimexMap _parent = null;
        protected int _replacementTypeID = 0;

        #endregion

        #region Constructor

        public IVelvimexMapColumnAction()
        {
        }
        public IVelvimexMapColumnAction(IVelvimexMap parent)
        {
            _parent = parent;
        }

        #endregion

        #region Properties

        public virtual int MapColumnActionID
        {
            get { return _mapColumnActionID; }
            set { _mapColumnActionID = value; }
        }
        public virtual int ColumnActionID
        {
            get { return _ColumnActionID; }
            set { _ColumnActionID = value; }
        }
        public virtual int MapID
        {
            get { return _mapID; }
            set { _mapID = value; }
        }
        public virtual VelvimexMapAction MapAction
        {
            get { return _mapAction; }
            set { _mapAction = value; }
        }
        public virtual int ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        public virtual int SourceID
        {
            get { return _sourceID; }
            set { _sourceID = value; }
        }
        public virtual int UserStatID
        {
            get { return _userStatID; }
            set { _userStatID = value; }
        }
        public virtual int ProcessMapUserStatID
        {
            get { return _processMapUserStatID; }
            set { _processMapUserStatID = value; }
        }
        public virtual IVelvimexMap Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public virtual int ReplacementTypeID
        {
            get { return _replacementTypeID; }
            set { _replacementTypeID = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Orders by MapColumnActionID using int comparison, so for IDs 3 and 7 the result is
        /// negative and 3 sorts first. Any argument that is not a map column action, including
        /// null, reaches the else branch and throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IVelvimexMapColumnAction)
            {
                IVelvimexMapColumnAction temp = (IVelvimexMapColumnAction)obj;
                return MapColumnActionID.CompareTo(temp.MapColumnActionID);
            }
            else
                throw new ArgumentException("Object is not an VelvimexCycloneOperation");
        }
        /// <summary>
        /// Copies the nine ID and action fields, ColumnActionID included, but not Parent; null is
        /// ignored.
        /// </summary>
        protected void CopyValues(IVelvimexMapColumnAction mapColumnAction)
        {
            if (mapColumnAction != null)
            {
                _mapAction = mapColumnAction.MapAction;
                _mapColumnActionID = mapColumnAction.MapColumnActionID;
                _ColumnActionID = mapColumnAction.ColumnActionID;
                _mapID = mapColumnAction.MapID;
                _columnID = mapColumnAction.ColumnID;
                _sourceID = mapColumnAction.SourceID;
                _userStatID = mapColumnAction.UserStatID;
                _processMapUserStatID = mapColumnAction.ProcessMapUserStatID;
                _replacementTypeID = mapColumnAction.ReplacementTypeID;
            }
        }
        /// <summary>
        /// Checks in order action, map ID, column ID and source ID, throwing on the first unset
        /// one; user-stat, process-map user-stat, replacement type and ColumnActionID may stay 0.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_mapAction == VelvimexMapAction.None)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapColumnAction::Missing Map Action");
            }
            if (_mapID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapColumnAction::Missing Map ID");
            }
            if (_columnID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapColumnAction::Missing Column ID");
            }
            if (_sourceID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapColumnAction::Missing Source ID");
            }
        }
        /// <summary>
        /// Resets the listed fields to their defaults; ColumnActionID and Parent keep their current
        /// values.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _mapColumnActionID = 0;
            _mapID = 0;
            _mapAction = VelvimexMapAction.None;
            _columnID = 0;
            _sourceID = 0;
            _userStatID = 0;
            _processMapUserStatID = 0;
            _replacementTypeID = 0;
        }

        #endregion

        #region Abstract Methods

        public abstract void Read(int mapColumnActionID);
        public abstract IVelvimexMapColumnAction ReadMapColActID(int ColumnID, int MapActionID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexMapColumnAction> GetAllMapColumnActionsByMapID(int mapID);
        public abstract IVelvimexMapColumnAction Clone();

        #endregion

    }
}
