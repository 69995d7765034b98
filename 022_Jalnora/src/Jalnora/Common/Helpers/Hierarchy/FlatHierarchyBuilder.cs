using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Hierarchy
{
    #region using

    #endregion

    /// <summary>
    /// Builds a flat hierarchy with a source data table
    /// </summary>
    public class FlatHierarchyBuilder : IHierarchyBuilder
    {
        #region IHierarchyBuilder Members

        /// <summary>
        /// Constructs the given hierarchy.
        /// </summary>
        /// <param name="data">
        /// The hierarchy data.
        /// </param>
        /// <returns>
        /// The <see cref="IHierarchyItem"/> that represent the hierarchy.
        /// </returns>
        public IHierarchyItem Construct(string name, object data)
        {
            // The root's data is a RootElement holding the same name, and its kind is
            // "RootElement".
            HierarchyItem root = new HierarchyItem(typeof(RootElement).Name, new RootElement(name));
            root.Name = name;
            // Data that is not enumerable, including null, gives a root with no children. A string
            // is enumerable, so it yields one child per character.
            if (data is IEnumerable)
            {
                IEnumerable enumerable = data as IEnumerable;
                foreach (var obj in enumerable)
                {
                    // Each element becomes a direct child whose kind is its runtime type name. A
                    // null element would throw here.
                    HierarchyItem itemReport = new HierarchyItem(obj.GetType().Name, obj);
                    itemReport.Parent = root;
                    root.Items.Add(itemReport);
                }
            }

            return root;
        }

        #endregion
    }
}
