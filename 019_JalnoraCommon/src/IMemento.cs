/*
 * Declares a single Restore operation for an object that holds captured state.
 */
namespace Jalnora.Common
{
    public interface IMemento
    {
        void Restore();
    }
}
