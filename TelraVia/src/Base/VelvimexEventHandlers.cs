/*
 * Declares five event-handler delegates, each taking a sender and its own Velvimex event-args type
 * for action begin, end and info, error and notify events.
 */
namespace TelraVia.Base
{
    public delegate void VelvimexActionBeginEventHandler(object sender, VelvimexActionBeginEventArgs e);

    public delegate void VelvimexActionEndEventHandler(object sender, VelvimexActionEndEventArgs e);

    public delegate void VelvimexActionInfoEventHandler(object sender, VelvimexActionInfoEventArgs e);

    public delegate void VelvimexErrorEventHandler(object sender, VelvimexErrorEventArgs e);

    public delegate void VelvimexNotifyEventHandler(object sender, VelvimexNotifyEventArgs e);
}
