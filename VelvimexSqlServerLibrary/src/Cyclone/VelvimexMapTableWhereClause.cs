using System.Collections.Generic;

namespace TelraVia.Cyclone
{
    /// <summary>
    /// This class implements access methods for the Map TableWhereClause object
    /// </summary>
    public class VelvimexMapTableWhereClause : IVelvimexMapTableWhereClause
    {
        /// <summary>
        /// This function Delete's Map WhereClause values
        /// </summary>
        /// <param name="mapTableWhereClauseID">unique Map WhereClause id</param>
        public override void Delete(int mapTableWhereClauseID)
        {
            // The row is deleted before the values are cleared, so if the delete throws, the
            // instance keeps its data.
            new VelvimexDbMapTableWhereClause().Delete(mapTableWhereClauseID);
            // Clear our values
            this.ClearPropertyValues();
        }

        /// <summary>
        /// Save this instance: if new, create; otherwise update existing.
        /// </summary>
        public override void Save()
        {
            // Verify the mandatory fields of this object
            this.VerifyRequiredFields();

            // create or update the record
            if (this.MapTableWhereClauseID == 0)
                this.CopyValues(new VelvimexDbMapTableWhereClause().Create(this));
            else
                this.CopyValues(new VelvimexDbMapTableWhereClause().Update(this));
        }

        /// <summary>
        /// This function returns all TableWhereClause for specified mapID
        /// </summary>
        /// <param name="mapID">unique MAPID</param>
        /// <returns>A list of all foundTableWhereClause</returns>
        public override List<IVelvimexMapTableWhereClause> GetAllWhereClausesByMapID(int mapID)
        {
            // This returns new objects from the database layer and does not load anything into
            // this instance.
            return new VelvimexDbMapTableWhereClause().GetAllWhereClausesByMapID(mapID);
        }

        /// <summary>
        /// This function returns Map TableWhereClause values for specified id
        /// </summary>
        /// <param name="mapTableWhereClauseID">unique mapTableWhereClause id</param>
        public override void Read(int mapTableWhereClauseID)
        {
            // The values read from the database replace the instance's values. An ID that is then
            // nonzero makes the next Save update instead of create.
            this.CopyValues(new VelvimexDbMapTableWhereClause().Read(mapTableWhereClauseID));
        }
    }
}
