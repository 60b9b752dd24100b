/*
 * Manages one schema of a session source: reading, inserting or updating and deleting its record
 * through VelvimexDbSessionSchema, and optionally passing Save on to its tables and views. The
 * parent source is loaded lazily from the stored source ID. When children are saved, each child is
 * stamped with this schema's ID and is saved or skipped according to how VelvimexRepository
 * classifies its name, which also overwrites the shared repository's ViewType. Clone produces an
 * unsaved copy whose tables are unsaved copies pointing at it.
 */
using System.Collections.Generic;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Exceptions;
using TelraVia.Utility;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Source.Business;

namespace TelraVia.Business
{
    /// <summary>
    /// Session schema business object; one schema of a session source, owning its tables and views,
    /// and persisting itself through VelvimexDbSessionSchema.
    /// </summary>
    public class VelvimexSessionSchema : IVelvimexSessionSchema
    {
        public override IVelvimexSessionSource Parent
        {
            get
            {
                // The source is read by the stored source ID the first time Parent is requested;
                // after that the cached object is returned.
                if (this._parent == null)
                {
                    this._parent = new VelvimexSessionSource();
                    this._parent.Read(base._sessionSourceID);
                }
                return this._parent;
            }
            set
            {
                this._parent = value;
                base._sessionSourceID = this._parent.SessionSourceID;
            }
        }

        internal VelvimexSessionSchema()
        {
        }

        internal VelvimexSessionSchema(IVelvimexSessionSource parent)
            : base(parent)
        {
        }

        public override void Read(int schemaID)
        {
            base.CopyValues(new VelvimexDbSessionSchema().Read(schemaID));
        }

        public override void Save()
        {
            // The parameterless overload saves children only when the base's force flag is set;
            // Save(bool) clears that flag at the end, so the cascade happens once.
            this.Save(base._forceSaveChildren);
        }

        public override void Save(bool saveChildren)
        {
            base.VerifyRequiredFields();

            IVelvimexSessionSchema schema = null;

            // Zero ID selects Create, which inserts a new schema row; otherwise the existing row
            // is updated.
            if (base._schemaID == 0)
            {
                schema = new VelvimexDbSessionSchema().Create(this);
            }
            else
            {
                schema = new VelvimexDbSessionSchema().Update(this);
            }

            if (saveChildren)
            {
                if (schema.Tables.Count > 0)
                {
                    // Loop through the Tables and call their Save method.
                    foreach (IVelvimexSessionTable item in this.Tables)
                    {
                        // The classification is stored on the shared repository instance, so any
                        // other code reading ViewType sees it; items whose name classifies as
                        // "view" are skipped here and handled by the views loop instead.
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewnameschematype(item.Name);
                        if (VelvimexRepository.Instance.ViewType != "view")
                        {
                            item.SchemaID = this._schemaID;
                            item.Save(saveChildren);
                        }
                    }
                    // Create has already written the new ID into this object, the one it is given;
                    // the values are copied back after the children are saved.
                    base.CopyValues(schema);
                }
                if (schema.Views.Count > 0)
                {
                    // LOOP THROUGH THE VIEWS AND CALL THEIR SAVE METHOD.
                    foreach (IVelvimexSessionView item in this.Views)
                    {
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewnameschematype(item.Name);
                        if (VelvimexRepository.Instance.ViewType == "view")
                        {
                            // Only items whose names classify as "view" are saved as views, each
                            // first given this schema's ID.
                            item.SchemaID = this._schemaID;
                            item.Save(saveChildren);
                        }

                    }
                    base.CopyValues(schema);
                }
            }

            this._forceSaveChildren = false;
        }

        public override void Delete()
        {
            new VelvimexDbSessionSchema().Delete(this._schemaID);
            base.ClearPropertyValues();
        }

        public override System.Collections.Generic.List<IVelvimexSessionSchema> GetAllSchemasBySourceID(IVelvimexSessionSource source)
        {
            return new VelvimexDbSessionSchema().GetAllSchemasBySourceID(source);
        }

        public override IVelvimexSessionTable CreateSessionTable()
        {
            return new VelvimexSessionTable(this);
        }

        public override IVelvimexSessionView CreateSessionView()
        {
            return new VelvimexSessionView(this);
        }

        #region Clone()

        public override IVelvimexSessionSchema Clone()
        {
            IVelvimexSessionSchema schemaCopy = new VelvimexSessionSchema();
            schemaCopy = (IVelvimexSessionSchema)VelvimexUtility.Clone(this, schemaCopy);
            // The copy gets ID zero so its Save inserts a new schema, and its table list is
            // rebuilt rather than shared with the original.
            schemaCopy.SchemaID = 0;
            schemaCopy.Tables = new System.Collections.Generic.List<IVelvimexSessionTable>();
            foreach (IVelvimexSessionTable table in this.Tables)
            {
                IVelvimexSessionTable tableCopy = table.Clone();
                tableCopy.SchemaID = 0;
                // Setting Parent copies the new schema's SchemaID, still zero, into the table; the
                // real ID is stamped on when the copied schema is saved with its children.
                tableCopy.Parent = schemaCopy;
                schemaCopy.Tables.Add(tableCopy);
            }

            return schemaCopy;
        }

        #endregion
    }
}
