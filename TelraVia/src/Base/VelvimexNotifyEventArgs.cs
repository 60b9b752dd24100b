/*
 * Notification data that stamps the local time when created, keeps a fixed message and a settable
 * output string, and can render its public properties as text. The action and error subclasses add
 * nothing but their type, so their ToString shows these same properties under the subclass name.
 */
using System;
using System.Text;

namespace TelraVia.Base
{
    public class VelvimexNotifyEventArgs : EventArgs
    {
        #region Public Properties

        public DateTime Time
        {
            get { return _time; }
        }

        public string Message
        {
            get { return _message; }
        }

        public string CycOutput
        {
            get { return _cycoutput; }
            set{_cycoutput = value;}
        }

        #endregion

        #region constructor
        public VelvimexNotifyEventArgs(string message)
        {
            // Local clock time at construction; it replaces the value the field initializer
            // already set.
            _time = DateTime.Now;
            _message = message;
        }

        #endregion

        #region methods
        /// <summary>
        /// Reflects over the runtime type, so a subclass instance lists its own type name and then
        /// one Name:value line per public property. A getter that throws is skipped, and a null
        /// value prints as nothing after the colon.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Instance of:" + this.GetType() + "\n");
            foreach (System.Reflection.PropertyInfo pi in this.GetType().GetProperties())
            {
                try
                {
                    sb.Append(pi.Name + ":" + pi.GetValue(this, null) + "\n");
                }
                catch
                {
                    //do nothing
                }
            }
            return sb.ToString();
        }
        #endregion

        #region Private Fields
        private readonly DateTime _time = DateTime.Now;
        private readonly string _message = String.Empty;
        public string _cycoutput = String.Empty;
        #endregion
    }
}
