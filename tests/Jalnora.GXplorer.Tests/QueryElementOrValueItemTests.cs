/*
 * Checks that a value typed on a DATETIME attribute's query value item is rewritten as a date
 * literal; the test makes its own KB on m_Server and closes and drops it even when the assertion
 * fails.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Tests
{
	public partial class QueryObjectTests
	{
		/// <summary>
		/// A date-time typed with '/' and no space fails the first parse and is read again as a date literal.
		/// </summary>
		[Fact]
		public void ADateTimeValueWithSlashesAndNoSpaceIsReadAsADateLiteral()
		{
			// A KB of its own, so the objects made here stay out of other tests' KBs.
			KBConnectionInfo info = m_Server.NewKB("queryvalueitem");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Attribute attribute = new Attribute(kb.DesignModel) { Name = "OrderDate", Type = CaldaTro.Common.eDBType.DATETIME };
				QueryStructurePart structure = new QueryObject(kb.DesignModel) { Name = "Orders" }.QueryStructurePart;
				QueryValueCollection values = new QueryValueCollection(structure, (BindingList<QueryElementOrValueItem>)null, attribute);
				QueryElementOrValueItem item = new QueryElementOrValueItem(attribute, structure, values);

				item.Value = "2024/01/15T10:30";

				// Traced: "2024/01/15T10:30" reads back with dashes for slashes, the time kept,
				// wrapped in '#'.
				Assert.Equal("#2024-01-15T10:30#", item.Value);
			}
			finally
			{
				// Closed before the drop.
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
