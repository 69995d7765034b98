using System.Windows.Forms;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.FrameworkDE.Comparer.Controls;

namespace Jalnora.Packages.Comparer.UI
{
	/// <summary>
	/// A structure part of both sides as two trees side by side: the part's helper gives each side's
	/// nodes, the comparer marks them, and a node only one side has faces an empty line on the other.
	/// </summary>
	public class StructDiffView : ComparerView
	{
		private KBObjectPart m_Left;
		private KBObjectPart m_Right;
		private readonly IStructDiffHelper m_Helper;
		private DiffControl<StructDiffPane> m_DiffControl;
		private bool m_HasDifferences;

		public StructDiffView(KBObjectPart left, KBObjectPart right, IStructDiffHelper helper, string name)
			: base(name)
		{
			m_Left = left;
			m_Right = right;
			m_Helper = helper;
		}

		public override Control Control { get { return m_DiffControl; } }

		/// <summary>
		/// Different when a node is missing on a side or differs; Equal otherwise.
		/// </summary>
		public override PartMode CompareParts()
		{
			StructNodes leftNodes = m_Helper.GetNodes(m_Left);
			StructNodes rightNodes = m_Helper.GetNodes(m_Right);
			UIServices.Comparer.CompareStructNodes(leftNodes, rightNodes);

			StructDiffPane leftPane = new StructDiffPane(DiffViewPart.Left, m_Helper.Columns, true);
			StructDiffPane rightPane = new StructDiffPane(DiffViewPart.Right, m_Helper.Columns, true);
			m_HasDifferences = false;
			AddLevel(leftPane, rightPane, leftNodes, rightNodes);
			leftPane.ExpandAll();
			rightPane.ExpandAll();

			m_DiffControl = new DiffControl<StructDiffPane>(leftPane, rightPane, m_Helper.ShowLineByLineDiff);
			m_DiffControl.Dock = DockStyle.Fill;
			return m_HasDifferences ? PartMode.Different : PartMode.Equal;
		}

		/// <summary>
		/// The left nodes in their order, each facing its right match (or an empty line), then the
		/// nodes only the right side has.
		/// </summary>
		private void AddLevel(StructDiffPane leftPane, StructDiffPane rightPane, StructNodes leftNodes, StructNodes rightNodes)
		{
			foreach (StructNode leftNode in leftNodes)
			{
				StructNode rightNode = rightNodes == null ? null : rightNodes[leftNode.Key];
				AddNode(leftPane, rightPane, leftNode, rightNode);
			}
			if (rightNodes == null)
				return;
			foreach (StructNode rightNode in rightNodes)
			{
				if (leftNodes == null || leftNodes[rightNode.Key] == null)
					AddNode(leftPane, rightPane, null, rightNode);
			}
		}

		private void AddNode(StructDiffPane leftPane, StructDiffPane rightPane, StructNode leftNode, StructNode rightNode)
		{
			AddLine(leftPane, leftNode);
			AddLine(rightPane, rightNode);
			StructNode node = leftNode ?? rightNode;
			if (leftNode == null || rightNode == null || node.NodeType != NodeType.Equal)
				m_HasDifferences = true;

			StructNodes leftChildren = leftNode == null ? null : leftNode.Nodes;
			StructNodes rightChildren = rightNode == null ? null : rightNode.Nodes;
			if ((leftChildren == null || leftChildren.Count == 0) && (rightChildren == null || rightChildren.Count == 0))
				return;

			leftPane.AddLevel();
			rightPane.AddLevel();
			if (leftChildren != null)
				AddLevel(leftPane, rightPane, leftChildren, rightChildren);
			else
				AddLevel(rightPane, leftPane, rightChildren, null, true);
			leftPane.EndLevel();
			rightPane.EndLevel();
		}

		/// <summary>
		/// The children of a node only one side has: lines on that side, empty lines on the other.
		/// </summary>
		private void AddLevel(StructDiffPane ownPane, StructDiffPane otherPane, StructNodes nodes, StructNodes none, bool ownIsRight)
		{
			foreach (StructNode node in nodes)
			{
				if (ownIsRight)
					AddNode(otherPane, ownPane, null, node);
				else
					AddNode(ownPane, otherPane, node, null);
			}
		}

		private static void AddLine(StructDiffPane pane, StructNode node)
		{
			if (node == null)
				pane.AddEmptyLine();
			else
				pane.AddLine(node);
		}

		public override void SwapSides()
		{
			KBObjectPart left = m_Left;
			m_Left = m_Right;
			m_Right = left;
			if (m_DiffControl != null)
				m_DiffControl.SwapSides();
		}

		public override void OnColorChanged()
		{
			if (m_DiffControl != null)
				m_DiffControl.OnColorChanged();
		}

		public override void Release()
		{
			if (m_DiffControl != null)
			{
				m_DiffControl.Release();
				m_DiffControl.Dispose();
				m_DiffControl = null;
			}
		}
	}
}
