/*
 * Manages one table of a session schema: reading it by ID or by name and source ID, inserting or
 * updating and deleting its record through VelvimexDbSessionTable, and optionally saving its
 * columns after it. The parent schema is loaded lazily from the stored schema ID. Clone builds an
 * unsaved copy holding unsaved copies of every column.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Exceptions;
using TelraVia.Utility;
using TelraVia.Business;

namespace TelraVia.Business
{
    /// <summary>
    /// Session table business object; owns its columns and persists through VelvimexDbSessionTable.
    /// </summary>
    public class VelvimexSessionTable : IVelvimexSessionTable
    {
        public override IVelvimexSessionSchema Parent
        {
            get
            {
                // The schema is read from the database only when first requested, using the schema
                // ID held by the base.
                if (this._parent == null)
                {
                    this._parent = new VelvimexSessionSchema();
                    this._parent.Read(base._schemaID);
                }
                return this._parent;
            }
            set
            {
                this._parent = value;
                base._schemaID = this._parent.SchemaID;
            }
        }

        internal VelvimexSessionTable()
        {
        }

        internal VelvimexSessionTable(IVelvimexSessionSchema parent)
            : base(parent)
        {
        }

        public override void Read(int tableID)
        {
            base.CopyValues(new VelvimexDbSessionTable().Read(tableID));
        }

        public override void Read(string tableName, int sourceID)
        {
            base.CopyValues(new VelvimexDbSessionTable().Read(tableName, sourceID));
        }

        public override void Save()
        {
            // Columns are saved only if the base's force flag is set; Save(bool) resets it to
            // false at the end.
            this.Save(base._forceSaveChildren);
        }

        public override void Save(bool saveChildren)
        {
            base.VerifyRequiredFields();

            IVelvimexSessionTable table = null;

            // A zero table ID means an insert through Create; any other value updates the existing
            // row.
            if (base._tableID == 0)
            {
                table = new VelvimexDbSessionTable().Create(this);
            }
            else
            {
                table = new VelvimexDbSessionTable().Update(this);
            }
            if (saveChildren)
            {
                // Loop through the Columns and call their Save method.
                foreach (IVelvimexSessionColumn column in this.Columns)
                {
                    // Each column is stamped with this table's ID before saving; Create has already
                    // written a new table's ID into this object.
                    column.TableID = this._tableID;
                    // Each column's own Save inserts it when its ID is zero and updates it
                    // otherwise.
                    column.Save();
                }
            }

            // The returned table is copied in only after the columns are saved, so this object
            // ends with the values the data layer returned.
            base.CopyValues(table);

            this._forceSaveChildren = false;
        }

        public override void Delete()
        {
            new VelvimexDbSessionTable().Delete(this._tableID);
            base.ClearPropertyValues();
        }

        public override System.Collections.Generic.List<IVelvimexSessionTable> GetAllTablesBySchemaID(IVelvimexSessionSchema schema)
        {
            return new VelvimexDbSessionTable().GetAllTablesBySchemaID(schema);
        }

        public override IVelvimexSessionColumn CreateSessionColumn()
        {
            return new VelvimexSessionColumn(this);
        }

        #region Clone()

        public override IVelvimexSessionTable Clone()
        {
            IVelvimexSessionTable tableCopy = new VelvimexSessionTable();
            tableCopy = (IVelvimexSessionTable)VelvimexUtility.Clone(this, tableCopy);
            tableCopy.TableID = 0;
            tableCopy.Columns = new System.Collections.Generic.List<IVelvimexSessionColumn>();
            foreach (IVelvimexSessionColumn column in this.Columns)
            {
                IVelvimexSessionColumn columnCopy = column.Clone();
                columnCopy.TableID = 0;
                // Assigning the parent copies the new table's ID, still zero, into the column; the
                // real ID is set when the copied table is saved with its children.
                columnCopy.Parent = tableCopy;
                tableCopy.Columns.Add(columnCopy);
            }

            return tableCopy;
        }

        #endregion
    }
}
