/*
 * Delegate signature for handlers that receive a sender and DataEventArgs.
 */
namespace Jalnora.Gam.Helpers
{
    public delegate void OutputHandler(object sender, DataEventArgs data);
}
