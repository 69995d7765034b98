/*
 * Declares a sink for diagnostics: a ready-made message, or warning or error text tied to zero or
 * more positions.
 */
using Jalnora.Common.Location;

namespace Jalnora.Common.Diagnostics
{
    public interface IOutputNotification
    {
        void AddMessage(BaseMessage message);
        void AddWarning(string message);
        void AddWarning(string message, params IPosition[] position);
        void AddError(string message);
        void AddError(string message, params IPosition[] position);
    }
}
