/*
 * Supplies the search editor tree's top level: the grid's simple search node followed by its
 * advanced filter node. Each node is fetched through the factory on first enumeration and kept in
 * a field for later calls.
 */
using System.Collections.Generic;

using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class SearchTreeDescriptor : FilterTreeDescriptor
	{
		/// <summary>
		/// Cached after the first lookup; if the lookup gives null, it is repeated on the next
		/// enumeration.
		/// </summary>
		PatternInstanceElement m_Search;
		PatternInstanceElement m_Advanced;

		public SearchTreeDescriptor(PatternInstanceElement gridData)
			: base(gridData)
		{
		}

		protected override IEnumerable<PatternInstanceElement> GetRootChildren(IPatternElementFactory factory, PatternInstanceElement gridData)
		{
			if (m_Search == null)
			{
				m_Search = factory.GetElementWeak(gridData, PatternDefinition.GridFilterSearch);
			}
			yield return m_Search;

			if (m_Advanced == null)
			{
				// The lookup runs only if the caller keeps enumerating past the search node.
				m_Advanced = factory.GetElementWeak(gridData, PatternDefinition.GridFilterAdvanced);
			}
			yield return m_Advanced;
		}
	}
}
