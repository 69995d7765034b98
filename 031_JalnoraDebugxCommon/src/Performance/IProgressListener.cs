/*
 * Receives write-only progress counts: a total and the current position.
 */
namespace Jalnora.Debugx.Common.Performance
{
    public interface IProgressListener
    {
        int Total { set; }
        int Current { set; }
    }
}
