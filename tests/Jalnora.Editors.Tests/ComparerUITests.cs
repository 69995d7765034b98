using System.Linq;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Xunit;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// The comparer's UI package (083) as the host loads it: its comparer service and the marks it gives two
	/// versions of a structure.
	/// </summary>
	[Collection("Host")]
	public class ComparerUITests
	{
		readonly HostFixture m_Host;

		public ComparerUITests(HostFixture host)
		{
			m_Host = host;
		}

		static StructNodes Structure(params string[][] attributes)
		{
			StructNode root = new StructNode("TransactionLevel", "Customer", new[] { "Customer", string.Empty });
			foreach (string[] attribute in attributes)
				root.Nodes.AddNode(new StructNode("TransactionAttribute", attribute[0], attribute));
			StructNodes nodes = new StructNodes();
			nodes.AddNode(root);
			return nodes;
		}

		[Fact]
		public void TheHostLoadsTheComparerUIPackageAndRegistersTheComparer()
		{
			Assert.Contains("Jalnora.Packages.Comparer.UI.Package", m_Host.Catalog.Packages.Select(p => p.Type));
			Assert.Equal("Jalnora.Packages.Comparer.UI.Services.ComparerService", UIServices.Comparer.GetType().FullName);
		}

		/// <summary>
		/// A structure of two attributes against its next version: the kept attribute with a new type is
		/// modified, the removed one is only on the left, the added one only on the right.
		/// </summary>
		[Fact]
		public void TwoVersionsOfAStructure_TheirAttributesAreMarked()
		{
			StructNodes before = Structure(new[] { "CustomerId", "Numeric(4)" }, new[] { "CustomerName", "Character(20)" });
			StructNodes after = Structure(new[] { "CustomerId", "Numeric(6)" }, new[] { "CustomerEmail", "Character(40)" });

			UIServices.Comparer.CompareStructNodes(before, after);

			Assert.Equal(NodeType.Equal, before[0].NodeType);
			Assert.Equal(NodeType.Modified, before[0].Nodes.Find("TransactionAttribute/CustomerId").NodeType);
			Assert.Equal(NodeType.Modified, after[0].Nodes.Find("TransactionAttribute/CustomerId").NodeType);
			Assert.Equal(NodeType.LeftOnly, before[0].Nodes.Find("TransactionAttribute/CustomerName").NodeType);
			Assert.Equal(NodeType.RightOnly, after[0].Nodes.Find("TransactionAttribute/CustomerEmail").NodeType);
		}

		/// <summary>
		/// Against an empty version every node of the structure, children included, is only on the left.
		/// </summary>
		[Fact]
		public void AStructureAgainstAnEmptyVersion_IsAllLeftOnly()
		{
			StructNodes before = Structure(new[] { "CustomerId", "Numeric(4)" }, new[] { "CustomerName", "Character(20)" });

			UIServices.Comparer.CompareStructNodes(before, new StructNodes());

			Assert.Equal(NodeType.LeftOnly, before[0].NodeType);
			Assert.All(before[0].Nodes, node => Assert.Equal(NodeType.LeftOnly, node.NodeType));
		}
	}
}
