/*
 * Loads, saves, deletes and clones one column of a session table by giving each operation to a new
 * VelvimexDbSessionColumn and copying the record it returns into this object through the base
 * CopyValues. The parent table is fetched lazily from the stored table ID, and Save inserts or
 * updates depending on whether the column ID is still zero.
 */
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Business;

namespace TelraVia.Business
{
    /// <summary>
    /// Session column business object; a leaf with no children, persisted through
    /// VelvimexDbSessionColumn.
    /// </summary>
    public class VelvimexSessionColumn : IVelvimexSessionColumn
    {
        internal VelvimexSessionColumn()
        {
        }

        internal VelvimexSessionColumn(IVelvimexSessionTable parent)
            : base(parent)
        {
        }

        public override IVelvimexSessionTable Parent
        {
            get
            {
                // The parent is read from the database only on first access, using the table ID
                // already held by the base; later reads reuse the cached object.
                if (this._parent == null)
                {
                    this._parent = new VelvimexSessionTable();
                    this._parent.Read(base._tableID);
                }
                return this._parent;
            }
            set
            {
                // The value must not be null, because its TableID is copied into the base so the
                // stored table ID matches the assigned parent.
                this._parent = value;
                base._tableID = this._parent.TableID;
            }
        }

        public override void Read(int columnID)
        {
            base.CopyValues(new VelvimexDbSessionColumn().Read(columnID));
        }

        public override void Save()
        {
            base.VerifyRequiredFields();

            IVelvimexSessionColumn column = null;

            // A zero ID means the column has never been stored, so Create inserts it; any other ID
            // is updated in place.
            if (base._columnID == 0)
            {
                column = new VelvimexDbSessionColumn().Create(this);
            }
            else
            {
                column = new VelvimexDbSessionColumn().Update(this);
            }

            base.CopyValues(column);
        }

        public override void Delete()
        {
            new VelvimexDbSessionColumn().Delete(this._columnID);
            base.ClearPropertyValues();
        }

        public override System.Collections.Generic.List<IVelvimexSessionColumn> GetAllColumnsByTableID(IVelvimexSessionTable table)
        {
            return new VelvimexDbSessionColumn().GetAllColumnsByTableID(table);
        }

        #region Clone()

        public override IVelvimexSessionColumn Clone()
        {
            IVelvimexSessionColumn columnCopy = new VelvimexSessionColumn();
            columnCopy = (IVelvimexSessionColumn)VelvimexUtility.Clone(this, columnCopy);
            // Resetting the ID to zero makes the copy's next Save insert a new row instead of
            // overwriting the original column.
            columnCopy.ColumnID = 0;

            return columnCopy;
        }

        #endregion
    }
}
