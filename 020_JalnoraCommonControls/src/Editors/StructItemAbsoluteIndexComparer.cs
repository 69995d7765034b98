using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>Orders items as they stand in the tree.</summary>
    public class StructItemAbsoluteIndexComparer : IComparer<StructItem>
    {
        public int Compare(StructItem x, StructItem y)
        {
            return x.AbsoluteIndex.CompareTo(y.AbsoluteIndex);
        }
    }
}
