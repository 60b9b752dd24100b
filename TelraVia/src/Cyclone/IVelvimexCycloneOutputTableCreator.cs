/*
 * Abstract description of a map's output table: its name, whether an existing table is dropped
 * first, and a run time. Subclasses generate the table and view creation statements, drop the
 * table, and build insert commands in generic, Oracle and SQL forms, besides the usual read, save
 * and delete. VerifyRequiredFields checks the map ID and the table name.
 */
using System;
using TelraVia.Base;
using TelraVia.Exceptions;
using System.Data.Common;
using System.Data;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexCycloneOutputTableCreator : IVelvimexBase
    {
        public int CycloneOutputTableCreatorID = 0;
        public int MapID = 0;
        /// <summary>
        /// Defaults to true both here and in ClearPropertyValues.
        /// </summary>
        public bool DropExistingTable = true;
        public string TableName = string.Empty;
        public DateTime TimeRun;

        public abstract void Read(int cycloneOutputTableCreatorID);
        public abstract void Delete(int cycloneOutputTableCreatorID);
        public abstract void Save();
        public abstract string GenerateTableCreationStatement();
        public abstract string GenerateViewCreationStatement();
        public abstract void DropTable();
        public abstract IDbCommand CreateInsertCommand();
        public abstract DbCommand CreateInsertCommandOracle();
        public abstract DbCommand CreateInsertCommandSql();

        public abstract IVelvimexCycloneOutputTableCreator GetCreatorByMapID(int mapID);

        protected void CopyValues(IVelvimexCycloneOutputTableCreator cycloneOutputTableCreator)
        {       
            if (cycloneOutputTableCreator != null)
            {
                this.CycloneOutputTableCreatorID = cycloneOutputTableCreator.CycloneOutputTableCreatorID;
                this.MapID = cycloneOutputTableCreator.MapID;
                this.DropExistingTable = cycloneOutputTableCreator.DropExistingTable;
                this.TableName = cycloneOutputTableCreator.TableName;
                this.TimeRun = cycloneOutputTableCreator.TimeRun;
            }
        }

        /// <summary>
        /// The checks run in order. MapID must be non-zero and the name non-blank, with none of the
        /// listed characters, so a schema-qualified name such as dbo.out is refused for its dot.
        /// The whole name must not parse as a number, and it must not start with a digit after
        /// trimming. A null TableName throws NullReferenceException at the first Trim. Invalid
        /// names raise the same exception type as missing ones.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (MapID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOutputTableCreator::Missing MapID value");
            }
            if (TableName.Trim().Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOutputTableCreator::Missing TableName value");
            }
            char[] several = new char[]{'=','\\',';', '.',':',',','+','*','@','&','!'};
            if (TableName.IndexOfAny(several) >= 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOutputTableCreator::Invalid TableName value");
            }
            if (IsNumeric(TableName))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOutputTableCreator::Invalid TableName value");
            }
            // Catches names like 9out that the whole-name test lets through: Convert.ToInt32 fails
            // on "9out" but succeeds on "9".
            if (IsNumeric(TableName.Trim().Substring(0, 1)))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexCycloneOutputTableCreator::Invalid TableName value");
            }
        }

        /// <summary>
        /// Any exception from Convert.ToInt32 counts as not numeric. Parsing follows int rules, so
        /// " 12 " is numeric, while "99999999999" overflows and is not.
        /// </summary>
        private bool IsNumeric(object value)
        {
            bool retVal = false;

            try
            {
                int test = Convert.ToInt32(value);
                retVal = true;
            }
            catch{}
            return retVal;
        }

        protected void ClearPropertyValues()
        {
            MapID = 0;
            CycloneOutputTableCreatorID = 0;
            DropExistingTable = true;
            TableName = string.Empty;
            TimeRun = DateTime.Now;
        }
    }
}
