using System;
using System.Collections.Generic;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Utility;

namespace TelraVia.Business
{
    /// <summary>
    /// Represents a Map Column Action from the repository.
    /// </summary>
    public class VelvimexMapColumnAction : IVelvimexMapColumnAction
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance with no parent to represent a database repository entity
        /// </summary>
        internal VelvimexMapColumnAction()
            : base()
        { }

        /// <summary>
        ///  Creates a new instance of the Entity class.
        /// </summary>
        /// <param name="parent"></param>
        internal VelvimexMapColumnAction(IVelvimexMap parent)
            : base(parent)
        { }
        #endregion

        #region Overridden IVelvimexModelEntity Properties

        /// <summary>
        /// Gets or sets the IVelvimexMap model entity object that is the parent of this instance.
        /// </summary>
        public override IVelvimexMap Parent
        {
            get
            {
                // Loaded on first access from _mapID.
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
                // Setting the parent also copies its MapID. The value must not be null.
                _mapID = _parent.MapID;
            }
        }

        #endregion

        #region Overridden IVelvimexMapColumnAction Methods

        /// <summary>
        /// Read the map column with the provided map column id and load this instance's values from that
        /// column.
        /// </summary>
        /// <param name="mapActionID">The id of the map column action to read</param>
        public override void Read(int mapActionID)
        {
            CopyValues(new VelvimexDbMapColumnAction().Read(mapActionID));
        }

        /// <summary>
        /// Returns a separate instance matched on both ids, without changing this one.
        /// </summary>
        public override IVelvimexMapColumnAction ReadMapColActID(int ColumnID, int MapActionID)
        {
            return new VelvimexDbMapColumnAction().ReadMapColActID(ColumnID, MapActionID);
        }

        /// <summary>
        /// Save this instance to the repository
        /// </summary>
        public override void Save()
        {
            //  First verify that all required fields are set.
            VerifyRequiredFields();
            IVelvimexMapColumnAction action = null;

            // An id of 0 means the action is new and is created. Otherwise it is updated.
            // CopyValues then stores the id the repository assigned.
            if (_mapColumnActionID == 0)
            {
                //  This is the first time this has been saved, so lets create a new
                //  map column action and get back a reference to the new instance.
                action = new VelvimexDbMapColumnAction().Create(this);
            }
            else
            {
                //  So the map column action was found, so we'll update the existing record, returning
                //  an updated model instance.
                action = new VelvimexDbMapColumnAction().Update(this);
            }

            this.CopyValues(action);
        }

        /// <summary>
        /// Delete this instance from the repository
        /// </summary>
        public override void Delete()
        {
            // The id is used before ClearPropertyValues resets it.
            new VelvimexDbMapColumnAction().Delete(_mapColumnActionID);
            //  Clear our own values now.
            ClearPropertyValues();
        }

        public override List<IVelvimexMapColumnAction> GetAllMapColumnActionsByMapID(int mapID)
        {
            return new VelvimexDbMapColumnAction().GetAllMapColumnActionsByMapID(mapID);
        }

        #endregion

        #region Overridden Public Methods

        /// <summary>
        /// Sets MapColumnActionID to 0 so that saving the clone creates a new record.
        /// </summary>
        public override IVelvimexMapColumnAction Clone()
        {
            IVelvimexMapColumnAction clone = new VelvimexMapColumnAction();
            clone = (IVelvimexMapColumnAction)VelvimexUtility.Clone(this, clone);
            clone.MapColumnActionID = 0;
            return clone;
        }
        #endregion

    }
}
