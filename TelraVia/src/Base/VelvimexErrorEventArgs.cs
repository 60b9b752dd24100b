/*
 * Carries nothing beyond the base notification data; only its type is distinct.
 */
namespace TelraVia.Base
{
    public class VelvimexErrorEventArgs : VelvimexNotifyEventArgs
    {
        public VelvimexErrorEventArgs(string message)
            : base(message)
        { }
    }
}
