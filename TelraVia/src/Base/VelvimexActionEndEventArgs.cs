/*
 * Carries nothing beyond the base notification data; only its type is distinct.
 */
namespace TelraVia.Base
{
    public class VelvimexActionEndEventArgs : VelvimexNotifyEventArgs
    {
        public VelvimexActionEndEventArgs(string message)
            : base(message)
        { }
    }
}
