/*
 * Declares a single method that sets fix information for a WarningFix and returns a bool.
 */
using Jalnora.ReverseEngineering.Core.GX.Managers;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
    public interface IWrnFixInfoProvider
    {
        bool SetFixInformation(WarningFix warningFix);
    }
}
