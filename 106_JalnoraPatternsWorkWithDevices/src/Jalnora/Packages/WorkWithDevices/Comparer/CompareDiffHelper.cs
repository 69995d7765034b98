/*
 * Supplies the structural diff view with a tree of nodes built from a pattern element and its
 * descendants. GetNodes recognises only the two parts given at construction, matched by reference,
 * and returns at most one root node, built from that side's element. Node names and keys join the
 * pattern definition's Id with the element's Type or Path, so the view pairs nodes across the two
 * sides by path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Patterns.WorkWithDevices.Definition.Elements;
using Jalnora.Architecture.UI.Framework.Data;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Objects.Containment;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.WorkWithDevices.Comparer
{
	class CompareDiffHelper : StructDiffHelper<PatternBasePart>
	{
    private readonly PatternBasePart m_LeftParent;
    private readonly PatternBasePart m_RightParent;
    private readonly PatternInstanceElement m_LeftParentElement;
    private readonly PatternInstanceElement m_RightParentElement;

    internal CompareDiffHelper(PatternBasePart leftParent, PatternInstanceElement leftRoot, PatternBasePart rightParent, PatternInstanceElement rightRoot)
    {
      m_LeftParentElement = leftRoot;
      m_RightParentElement = rightRoot;
      m_LeftParent = leftParent;
      m_RightParent = rightParent;
    }

    public override bool ShowLineByLineDiff
    {
      get
      {
        return true;
      }
    }

    public override StructNodes GetNodes(PatternBasePart part)
		{
			StructNodes nodes = new StructNodes();
      StructNode node = GetNode(part);
      if (node != null)
      {
        nodes.AddNode(node);
      }
      return nodes;
		}

    private StructNode GetNode(PatternBasePart part)
    {
      if (part == null)
      {
        return null;
      }
      // Reference equality tells the two sides apart. A part that matches neither side gets no
      // node, which leaves GetNodes with an empty collection.
      if (object.ReferenceEquals(m_LeftParent, part))
      {
        return GetNode(m_LeftParentElement);
      }
      else if (object.ReferenceEquals(m_RightParent, part))
      {
        return GetNode(m_RightParentElement);
      }
      else
      {
        return null;
      }
    }

    private static StructNode GetNode(PatternInstanceElement root)
    {
      return GetNode(root, root);
    }

    private static StructNode GetNode(PatternInstanceElement root, PatternInstanceElement element)
    {
      // The display text is the element's ToString, and its attributes are attached to the node as
      // extended info.
      StructNode node = new StructNode(GetNodeName(element), GetNodeKey(element), new string[] { element.ToString() }, element.Specification.Icon);
      SetExtendedInfo(node, element.Attributes);


      // Under a Detail root, a Section becomes a leaf: its node is added but its children are not
      // walked. For example, a Section holding two controls shows as a single node with no
      // children.
      if (root.Type == "Detail" && element.Type == "Section")
      {
        return node;
      }
      StructNode newNode;

      foreach (PatternInstanceElement child in element.Children)
      {
        newNode = GetNode(root, child);
        node.Nodes.AddNode(newNode);
      }
      return node;
    }

    internal static string GetNodeName(PatternInstanceElement element)
    {
      return FormatString(element.Instance.Definition, element.Type);
    }

    internal static string GetNodeKey(PatternInstanceElement element)
    {
      return FormatString(element.Instance.Definition, element.Path);
    }

    private static string FormatString(Jalnora.Packages.Patterns.Definition.PatternDefinition pattern, string value)
    {
      // For example, Id "P" and Path "Root.Main" give the key "P::Root.Main".
      return string.Format("{0}::{1}", pattern.Id, value);
    }

	}
}
