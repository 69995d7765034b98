/*
 * Declares a source of candidate strings: the full list and those matching a partial name.
 */
using System.Collections.Generic;

namespace Jalnora.Aldanix.Common.Controls
{
    public interface IAutocompleteItemsProvider
    {
        IEnumerable<string> Items { get; }
        IEnumerable<string> GetItemsByPartialName(string partialName);
    }
}
