/*
 * Session view column that reads, saves and deletes itself through VelvimexDbSessionViewColumn.
 * Read and Save copy the data layer's returned object back into this instance. Its Parent view is
 * loaded lazily from the table ID, and setting Parent also sets the table ID.
 */
using System.Collections.Generic;

using TelraVia.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Utility;

namespace TelraVia.Business
{
  /// <summary>
  /// View column information for Session Reader component.
  /// Mirrors the VelvimexDbSessionViewColumn for most part.
  /// </summary>
  public class VelvimexSessionViewColumn : IVelvimexSessionViewColumn
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets the Parent object of this column.
    /// </summary>
    public override IVelvimexSessionView Parent
    {
      get
      {
        // The parent view is read from storage only on first access; later calls reuse the cached
        // object.
        if (_parent == null)
        {
          _parent = new VelvimexSessionView();
          _parent.Read(_tableID);
        }
        return _parent;
      }
      set
      {
        _parent = (IVelvimexSessionView)value;
        // The parent's ViewID becomes this column's table ID, so a parent that has not been saved
        // yet (ViewID 0) leaves the column linked to 0.
        _tableID = _parent.ViewID;
      }
    }

    #endregion

    #region Constructors

    internal VelvimexSessionViewColumn()
    {
    }

    internal VelvimexSessionViewColumn(IVelvimexSessionView parent)
      : base(parent)
    {
    }
    #endregion

    #region Accessors

    public override void Read(int columnID)
    {
      CopyValues(new VelvimexDbSessionViewColumn().Read(columnID));
    }

    public override void Save()
    {
      VerifyRequiredFields();

      IVelvimexSessionViewColumn target = null;

      // Column ID 0 means the column is not stored yet and is inserted; otherwise the row with
      // this ID is updated.
      if (_columnID == 0)
      {
        target = new VelvimexDbSessionViewColumn().Create(this);
      }
      else
      {
        target = new VelvimexDbSessionViewColumn().Update(this);
      }
      // Copying the result back brings in values set by the data layer, such as the new column ID
      // after Create.
      CopyValues(target);
    }

    public override void Delete()
    {
      new VelvimexDbSessionViewColumn().Delete(_columnID);

      ClearPropertyValues();
    }
    #endregion

    #region Business Methods

    public override List<IVelvimexSessionViewColumn> GetAllColumnsByTableID(IVelvimexSessionView table)
    {
      return new VelvimexDbSessionViewColumn().GetAllViewColumnsByTableID(table);
    }

    #endregion

    #region Modifiers

    public override IVelvimexSessionViewColumn Clone()
    {
      IVelvimexSessionViewColumn col = new VelvimexSessionViewColumn();
      col = (IVelvimexSessionViewColumn)VelvimexUtility.Clone(this, col);

      // The copy gets column ID 0, so saving it inserts a new row instead of overwriting the
      // source column.
      col.ColumnID = 0;

      return col;
    }

    #endregion
  }
}
