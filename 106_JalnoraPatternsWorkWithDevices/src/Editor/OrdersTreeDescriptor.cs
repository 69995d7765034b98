/*
 * Supplies the orders editor tree's top level: the grid's orders node followed by its break-by
 * node. Each node is looked up through the factory the first time it is enumerated and then
 * reused.
 */
using System.Collections.Generic;

using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class OrdersTreeDescriptor : FilterTreeDescriptor
	{
		/// <summary>
		/// Cached after the first lookup; if the lookup gives null, it is repeated on the next
		/// enumeration.
		/// </summary>
		PatternInstanceElement m_Orders;
		PatternInstanceElement m_BreakBy;

		public OrdersTreeDescriptor(PatternInstanceElement gridData)
			: base(gridData)
		{
		}

		protected override IEnumerable<PatternInstanceElement> GetRootChildren(IPatternElementFactory factory, PatternInstanceElement gridData)
		{
			if (m_Orders == null)
			{
				// The cache ignores any later gridData argument, which is safe only because the
				// base always passes the same root.
				m_Orders = factory.GetElementWeak(gridData, PatternDefinition.GridOrders);
			}
			yield return m_Orders;

			if (m_BreakBy == null)
			{
				m_BreakBy = factory.GetElementWeak(gridData, PatternDefinition.GridBreakBy);
			}
			yield return m_BreakBy;
		}
	}
}
