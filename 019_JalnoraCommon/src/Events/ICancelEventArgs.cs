/*
 * Event arguments with a settable flag that lets a handler cancel the action.
 */
namespace Jalnora.Common.Events
{
    public interface ICancelEventArgs
    {
        bool Cancel { get; set; }
    }
}
