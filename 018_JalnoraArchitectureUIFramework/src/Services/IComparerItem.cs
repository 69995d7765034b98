/*
 * Declares one side of a comparison as a label text plus a display text.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
    public interface IComparerItem
    {
        string LabelText { get; }
        string DisplayText { get; }
    }
}
