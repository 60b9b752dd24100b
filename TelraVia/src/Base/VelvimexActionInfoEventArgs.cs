/*
 * Adds no members to the base notification data; only the type differs.
 */
namespace TelraVia.Base
{
    public class VelvimexActionInfoEventArgs : VelvimexNotifyEventArgs
    {
        public VelvimexActionInfoEventArgs(string message)
            : base(message)
        { }
    }
}
