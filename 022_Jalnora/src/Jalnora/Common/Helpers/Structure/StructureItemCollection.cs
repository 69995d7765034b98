/*
 * A child list that sets each added item's Parent to the owning node, after the base collection's
 * own handling.
 */
using Jalnora.Common.Collections;

namespace Jalnora.Common.Helpers.Structure
{
    public class StructureItemCollection : BaseCollection<IStructureItem>
    {
        private readonly IInternalStructureItem m_Parent;

        internal StructureItemCollection(IInternalStructureItem parent)
        {
            m_Parent = parent;
        }

        protected override void OnItemAdded(IStructureItem item)
        {
            base.OnItemAdded(item);
            item.Parent = m_Parent;
        }
    }
}
