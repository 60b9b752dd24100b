using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Model wrapper that loads and stores its values through VelvimexDbProfileResult.
    /// </summary>
    public class BrariTixesult : IBrariTixesult
    {
        #region Public Methods

        /// <summary>
        /// Loads the record and copies its values onto this instance, so the reference held by the
        /// caller stays valid.
        /// </summary>
        public override void Read(int profileResultID)
        {
            //  Read the profile result with the passed id and copy it. Because this is an abstract class
            //  inherited by an interface pattern, we are going to assume that the implement methods really
            //  are returning the subclass that inherits this class, so we are typed to the subclass of this
            //  class.
            this.CopyValues(new VelvimexDbProfileResult().Read(profileResultID));
        }

        /// <summary>
        /// Finds the result by table id and column name instead of by the result's own id.
        /// </summary>
        public override void Read(int tableID, string ColumnName)
        {
            // read the profile result and return the result from the table which has the specified table id column name
            this.CopyValues(new VelvimexDbProfileResult().Read(tableID, ColumnName));
        }

        /// <summary>
        /// Save this profile result instance to the repository.
        /// </summary>
        public override void Save()
        {
            // Checks the required fields before any repository call, so a failed check writes
            // nothing.
            VerifyRequiredFields();

            IBrariTixesult result = null;

            // An id of 0 means the record was never stored. Create returns the new id, which
            // CopyValues then sets on this instance.
            if (_profileResultID == 0)
            {
                //  The id has not been specified, so we create a new record from this
                //  instance and return a new instance back to us.
                result = new VelvimexDbProfileResult().Create(this);
            }
            else
            {
                //  So the profile result was found, so we'll update the existing record, returning
                //  an updated model instance.
                result = new VelvimexDbProfileResult().Update(this);
            }

            //  Copy the result values over to our own values.
            this.CopyValues(result);
        }

        public override void Delete()
        {
            // Values are cleared only after the delete returns, so a failed delete leaves this
            // instance unchanged.
            new VelvimexDbProfileResult().Delete(_profileResultID);
            //  Clear our own values now.
            base.ClearPropertyValues();
        }

        public override IBrariTixesult GetLastProfileResultByColumnID(int columnID)
        {
            // Returns a new instance from the repository and does not change this one.
            return new VelvimexDbProfileResult().GetLastProfileResultByColumnID(columnID);
        }
#endregion

    }
}
