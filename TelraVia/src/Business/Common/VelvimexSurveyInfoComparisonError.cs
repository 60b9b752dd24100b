using System.Collections.Generic;

using TelraVia.Base;

namespace TelraVia.Business.Common
{
	/// <summary>
	/// A node in the comparison result tree: an object that differs gets its own node, with child
	/// nodes for the objects inside it and property nodes for the values that changed.
	/// </summary>
	public class VelvimexSurveyInfoComparisonError : IVelvimexBase
    {
        #region Private members

        private int _id = 0;
        private string _message = string.Empty;
        private string _name = string.Empty;
        private List<VelvimexSurveyInfoComparisonError> _childErrors = null;
        private List<VelvimexSurveyInfoComparisonError> _propertyErrors = null;
        #endregion


        #region Public members

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Gets the child errors.
        /// </summary>
        /// <value>The child errors.</value>
        public List<VelvimexSurveyInfoComparisonError> ChildErrors
        {
            get
            {
                // Both lists are created on first read, so callers can always add to them or count
                // them, even when the object has no entries.
                if (_childErrors == null)
                {
                    _childErrors = new List<VelvimexSurveyInfoComparisonError>();
                }
                return _childErrors;
            }
        }

        /// <summary>
        /// Gets the property errors.
        /// </summary>
        /// <value>The property errors.</value>
        public List<VelvimexSurveyInfoComparisonError> PropertyErrors
        {
            get
            {
                if (_propertyErrors == null)
                {
                    _propertyErrors = new List<VelvimexSurveyInfoComparisonError>();
                }
                return _propertyErrors;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [has errors].
        /// </summary>
        /// <value><c>true</c> if [has errors]; otherwise, <c>false</c>.</value>
        public bool HasErrors
        {
            get
            {
                // A nonzero ID also counts as an error, so a node that was stamped with a survey
                // object's ID is reported even with no children. The comparer uses this to decide
                // whether to attach a schema node.
                if ((ChildErrors.Count > 0) || (PropertyErrors.Count > 0) || (_id > 0))
                {
                    return true;
                }
                return false;
            }
        }

        #endregion
    }
}
