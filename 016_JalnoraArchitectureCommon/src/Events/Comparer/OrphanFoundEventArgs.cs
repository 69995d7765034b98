/*
 * Describes a component found on only one side of a comparison, by name and key with its
 * case-sensitivity flag, while Side tells which side holds it; handlers may set the inherited
 * Cancel flag.
 */
namespace Jalnora.Architecture.Common.Events.Comparer
{
    /// <summary>
    /// Event argument for the Orphan Found event.
    /// </summary>
    public class OrphanFoundEventArgs : System.ComponentModel.CancelEventArgs
    {
        public readonly string ComponentName;
        public readonly string ComponentKey;
        public readonly bool ComponentKeyCaseSensitive;
        public readonly OrphanSide Side;
        public OrphanFoundEventArgs(string componentName, string componentKey, bool keyCaseSensitive, OrphanSide side)
        {
            this.ComponentName = componentName;
            this.ComponentKey = componentKey;
            this.ComponentKeyCaseSensitive = keyCaseSensitive;
            this.Side = side;
        }
    }
}
