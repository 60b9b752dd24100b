/*
 * Business object for one schema's metadata, saved as a tree. Save stores the schema row through
 * VelvimexDbSchemaInfo and then saves either its tables or its views, depending on the
 * repository's current view type. Each child receives the schema ID before its own Save runs, and
 * that Save in turn saves the child's columns. Read, Delete and the session lookup pass straight
 * to the data layer.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Common;
    using TelraVia.Business.Interfaces;
    using Interfaces.Analysis;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexSchemaInfo : IVelvimexSchemaInfo
    {
        //Constructors
        internal VelvimexSchemaInfo()
            : base()
        {
        }

        public override void Read(int schemaInfoID)
        {
            base.CopyValues(new VelvimexDbSchemaInfo().Read(schemaInfoID));
        }

        public override void Save()
        {
            base.VerifyRequiredFields();

            IVelvimexSchemaInfo schemaInfo = null;
            if (_schemaInfoID == 0)
                schemaInfo = new VelvimexDbSchemaInfo().Create(this);
            else
                schemaInfo = new VelvimexDbSchemaInfo().Update(this);

            // Any view type other than the exact string view saves the table list; the value view
            // saves the view list instead. Only one of the two lists is written per call.
            if(VelvimexRepository.Instance._viewtype!="view")
            {
                
                foreach (IVelvimexTableInfo tableInfo in this.TableInfoList)
                {
                    // Tables with an empty name are skipped and not saved.
                    if (tableInfo.TableName != "")
                    {
                        tableInfo.SchemaInfoID = this.SchemaInfoID;
                        tableInfo.Save();
                    }
                }
            }
            else
            {

                foreach (IVelvimexViewInfo viewInfo in this.ViewInfoList)
                {
                    if (viewInfo.ViewName != "")
                    {
                        viewInfo.SchemaInfoID = this.SchemaInfoID;
                        // The view receives the schema ID in both of its schema fields.
                        viewInfo.SchemaViewInfoID = this.SchemaInfoID;
                        viewInfo.Save();
                    }
                }
            }
            base.CopyValues(schemaInfo);
        }

        public override void Delete()
        {
            new VelvimexDbSchemaInfo().Delete(_schemaInfoID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexSchemaInfo> GetAllSchemaInfoBySessionSurveyID(IVelvimexSessionSurvey sessionSurvey)
        {
            return new VelvimexDbSchemaInfo().GetAllSchemaInfoBySessionSurveyID(sessionSurvey);
        }
    }
}
