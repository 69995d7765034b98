using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.FrameworkDE.Comparer.Controls;
using Jalnora.Packages.Comparer.UI;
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

		/// <summary>
		/// Gives the left version's nodes, then the right one's, as a part's structure helper does.
		/// </summary>
		sealed class TwoVersions : IStructDiffHelper
		{
			readonly Queue<StructNodes> m_Versions;

			public TwoVersions(StructNodes left, StructNodes right)
			{
				m_Versions = new Queue<StructNodes>(new[] { left, right });
			}

			public StructNodes GetNodes(object part) { return m_Versions.Dequeue(); }
			public DiffColumn[] Columns { get { return new[] { new DiffColumn("Name", "Name", 120), new DiffColumn("Type", "Type", 100) }; } }
			public bool ShowLineByLineDiff { get { return false; } }
		}

		DiffControl<StructDiffPane> Show(ComparerView view)
		{
			Form form = m_Host.Window;
			form.Controls.Clear();
			view.Control.Dock = DockStyle.Fill;
			form.Controls.Add(view.Control);
			form.Show();
			Application.DoEvents();
			return (DiffControl<StructDiffPane>)view.Control;
		}

		/// <summary>
		/// The structure view puts both versions side by side: the root and the kept attribute face each
		/// other, the removed attribute faces an empty line on the right, the added one on the left.
		/// </summary>
		[Fact]
		public void TheStructureView_ShowsBothVersionsOfATwoAttributeStructureSideBySide()
		{
			StructNodes before = Structure(new[] { "CustomerId", "Numeric(4)" }, new[] { "CustomerName", "Character(20)" });
			StructNodes after = Structure(new[] { "CustomerId", "Numeric(6)" }, new[] { "CustomerEmail", "Character(40)" });
			StructDiffView view = new StructDiffView(null, null, new TwoVersions(before, after), "Structure");

			PartMode mode = view.CompareParts();
			DiffControl<StructDiffPane> control = Show(view);

			Assert.Equal(PartMode.Different, mode);
			Assert.Equal(4, control.LeftPane.LinesCount);
			Assert.Equal(4, control.RightPane.LinesCount);
			Assert.Equal(new[] { NodeType.Equal, NodeType.Modified, NodeType.LeftOnly }, control.LeftPane.Lines.Take(3).Select(line => line.LineType).ToArray());
			Assert.Equal(NodeType.RightOnly, control.RightPane.Lines[3].LineType);
			view.Release();
		}

		/// <summary>
		/// The same structure on both sides: every line equal, the view says so.
		/// </summary>
		[Fact]
		public void TheStructureView_OfTwoEqualVersions_IsEqual()
		{
			StructDiffView view = new StructDiffView(null, null, new TwoVersions(
				Structure(new[] { "CustomerId", "Numeric(4)" }, new[] { "CustomerName", "Character(20)" }),
				Structure(new[] { "CustomerId", "Numeric(4)" }, new[] { "CustomerName", "Character(20)" })), "Structure");

			Assert.Equal(PartMode.Equal, view.CompareParts());
			view.Release();
		}
	}
}
