/*
 * Carries one difference found between two compared components: the component's name and key,
 * whether that key is matched case-sensitively, and the old and new values; being a
 * CancelEventArgs, it lets a handler set Cancel for the raiser to read.
 */
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Helpers;

namespace Jalnora.Architecture.Common.Events.Comparer
{
    /// <summary>
    /// Event argument for the Difference Foundevent
    /// </summary>
    public class DifferenceFoundEventArgs : System.ComponentModel.CancelEventArgs
    {
        public readonly string ComponentKey;
        public readonly bool ComponentKeyCaseSensitive;
        public readonly string ComponentName;
        public readonly string OldValue;
        public readonly string NewValue;
        /// <summary>
        /// The last argument becomes ComponentKeyCaseSensitive, and all fields are readonly, so the
        /// values are fixed once built.
        /// </summary>
        public DifferenceFoundEventArgs(string componentName, string componentKey, string oldValue, string newValue, bool caseSensitvie)
        {
            ComponentName = componentName;
            ComponentKey = componentKey;
            ComponentKeyCaseSensitive = caseSensitvie;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
