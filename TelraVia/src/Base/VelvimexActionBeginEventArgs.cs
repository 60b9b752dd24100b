/*
 * Adds no members to its base notification data; only the type differs.
 */
namespace TelraVia.Base
{
    public class VelvimexActionBeginEventArgs : VelvimexNotifyEventArgs
    {
        public VelvimexActionBeginEventArgs(string message)
            : base(message)
        { }
    }
}
