using System;
using System.Collections.Generic;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The options an editor offers for completion: the items and the text shown for each.
    /// </summary>
    public abstract class OptionProvider<T>
    {
        public abstract IEnumerable<T> Items { get; }

        public virtual string GetString(T item)
        {
            return item == null ? string.Empty : item.ToString();
        }

        /// <summary>
        /// The texts of all items, in the order of Items.
        /// </summary>
        public IEnumerable<string> Names
        {
            get
            {
                foreach (T item in Items)
                    yield return GetString(item);
            }
        }

        /// <summary>
        /// The texts of the items that start with prefix (ignoring case), sorted; false when none
        /// does.
        /// </summary>
        public bool GetItems(string prefix, out string[] matching)
        {
            List<string> found = new List<string>();
            foreach (string name in Names)
                if (name != null && name.StartsWith(prefix ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                    found.Add(name);
            found.Sort(StringComparer.OrdinalIgnoreCase);
            matching = found.ToArray();
            return matching.Length > 0;
        }
    }
}
