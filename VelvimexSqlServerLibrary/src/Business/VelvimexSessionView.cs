using System.Collections.Generic;

using TelraVia.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Base;
using TelraVia.Business.Common;
using TelraVia.Utility;

namespace TelraVia.Business
{
  /// <summary>
  /// View Information used by Session Reader Component
  /// Mirrors the VelvimexDbSessionView for the most part.
  /// </summary>
  public class VelvimexSessionView : IVelvimexSessionView
  {
    #region Public Properties

    /// <summary>
    /// Gets or Sets the Parent schema object for this view.
    /// </summary>
    public override IVelvimexSessionSchema Parent
    {
      get
      {
        if (_parent == null)
        {
          _parent = new VelvimexSessionSchema();
          _parent.Read(_schemaID);
        }
        return _parent;
      }
      set
      {
        _parent = (IVelvimexSessionSchema)value;
        _schemaID = _parent.SchemaID;
      }
    }

    #endregion

    #region Constructors

    internal VelvimexSessionView()
    {
    }

    internal VelvimexSessionView(IVelvimexSessionSchema parent)
      : base(parent)
    {
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Reads the view information for the given ID.
    /// </summary>
    public override void Read(int tableID)
    {
      CopyValues(new VelvimexDbSessionView().Read(tableID));
    }

    /// <summary>
    /// Saves the Session View Information
    /// </summary>
    public override void Save()
    {
      Save(_forceSaveChildren);
    }

    /// <summary>
    /// Saves the Session View Information and if set to true, all its dependents.
    /// IE) Saving a view will save all Session View Columns too.
    /// </summary>
    public override void Save(bool saveChildren)
    {
      VerifyRequiredFields();

      IVelvimexSessionView tbl = null;

      if (_viewID == 0)
      {
        tbl = new VelvimexDbSessionView().Create(this);
      }
      else
      {
        tbl = new VelvimexDbSessionView().Update(this);
      }

      if (saveChildren)
      {
        foreach (IVelvimexSessionViewColumn column in Columns)
        {
          column.TableID = _viewID;
          column.Save();
        }
      }

      CopyValues(tbl);

      _forceSaveChildren = false;
    }

    /// <summary>
    /// Deletes the whole Session View Information with dependents
    /// </summary>
    public override void Delete()
    {
      new VelvimexDbSessionView().Delete(_viewID);

      ClearPropertyValues();
    }

    /// <summary>
    /// Gets all views belonging to the given schema.
    /// </summary>
    public override List<IVelvimexSessionView> GetAllTablesBySchemaID(IVelvimexSessionSchema schema)
    {
      return new VelvimexDbSessionView().GetAllViewsBySchemaID(schema);
    }

    /// <summary>
    /// Creates a new Session Column and returns it.
    /// </summary>
    public override IVelvimexSessionViewColumn CreateSessionViewColumn()
    {
      return new VelvimexSessionViewColumn(this);
    }

    /// <summary>
    /// Clones the View Information
    /// Resets Table ID and all its IDs to 0
    /// Allows users to Create New View Information
    /// from an Existing View. Columns are cloned too.
    /// </summary>
    public override IVelvimexSessionView Clone()
    {
      IVelvimexSessionView tbl = new VelvimexSessionView();
      tbl = (IVelvimexSessionView)VelvimexUtility.Clone(this, tbl);

      tbl.ViewID = 0;
      tbl.Columns = new List<IVelvimexSessionViewColumn>();

      foreach (IVelvimexSessionViewColumn column in this.Columns)
      {
        IVelvimexSessionViewColumn newColumn = column.Clone();
        newColumn.TableID = 0;

        tbl.Columns.Add(newColumn);

      }

      return tbl;
    }

    #endregion

  }
}
