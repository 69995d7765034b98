/*
 * Numbers three history operations from 1 to 3, leaving the default value 0 without a name.
 */
namespace Jalnora.Udm.Architecture.Common.CTree
{
    public enum HistoryOperation
    {
        Insert = 1,
        Update,
        Delete
    }
}
