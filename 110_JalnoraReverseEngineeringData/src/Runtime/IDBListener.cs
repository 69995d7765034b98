/*
 * Callback contract for reporting progress of a database read: start, stop, object count,
 * per-object messages, and errors with an optional exception.
 */
using System;

namespace Jalnora.ReverseEngineering.Data.Runtime
{
    public interface IDBListener
    {
        void StartActivity();
        void UpdateObjectsQuantity(int objsQty);
        void NotifyAboutObject(string message);
        void StopActivity();
        void HandleError(string errorMessage);
        void HandleError(string errorMessage, Exception innerException);
    }
}
