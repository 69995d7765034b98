/*
 * Builds a comparison tree for a variables part under a single "Variables" root. User variables
 * are listed directly under the root. Standard variables are grouped under a "Standard Variables"
 * child, which is placed first and only created when there is at least one. Both groups are sorted
 * by name through SortedList, and each node's data follows the four columns declared in
 * CreateColumns.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Comparer.UI.Resources;
using System.Collections.Generic;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	class VariablesDiffHelper : StructDiffHelper<VariablesPart>
	{
		public override StructNodes GetNodes(VariablesPart part)
		{
			// SortedList.Add throws ArgumentException on a duplicate key, so two variables with
			// the same name in the same group make this method fail.
			SortedList<string, StructNode> primaries = new SortedList<string, StructNode>();
			SortedList<string, StructNode> secondaries = new SortedList<string, StructNode>();
			StructNode node;
			foreach (CaldaTro.Common.Variable var in part.Variables)
			{
				if (var.IsStandard)
				{
					node = new StructNode("Variable", var.Name, GetData(var, var.IsCollection),
						this.GetImage(var.IsCollection ? VarImages.VariableCollection : VarImages.Variable));
					SetExtendedInfo(node, var);
					secondaries.Add(var.Name, node);
				}
				else
				{
					node = new StructNode("Variable", var.Name, GetData(var, var.IsCollection),
						this.GetImage(var.IsCollection ? VarImages.VariableCollection : VarImages.Variable));
					SetExtendedInfo(node, var);
					primaries.Add(var.Name, node);
				}
			}

			StructNode rootNode = new StructNode("Variables", "Variables", new[] { "Variables" }, this.GetImage(VarImages.Root));
			// The standard group node is added before the user variables, so it always appears as
			// the root's first child when it exists.
			if (secondaries.Count > 0)
			{
				StructNode secondaryNode = new StructNode("Variables", "StdVariables", new[] { "Standard Variables" }, this.GetImage(VarImages.Root));
				secondaryNode.Nodes.AddNodes(secondaries.Values);
				rootNode.Nodes.AddNode(secondaryNode);
			}
			rootNode.Nodes.AddNodes(primaries.Values);

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);

			return nodes;
		}

		/// <summary>
		/// Returns name, data type string, Yes or No for collections, and description, in the same
		/// order as the columns.
		/// </summary>
		private static string[] GetData(CaldaTro.Common.Variable var, bool isCollection)
		{
			return new[] { 
				var.Name, 
				var.GetPropertyValue<string>("DataTypeString"), 
				isCollection ?Messages.Yes : Messages.No,
				var.Description 
			};
		}

		private static class VarImages
		{
			public const string Root = "Variables";
			public const string Variable = "Variable";
			public const string VariableCollection = "VariableCollection";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new DiffColumn[] 
			{
				new DiffColumn("Name",CaldaTro.UI.Resources.Messages.MMName, 100),
				new DiffColumn("Type", CaldaTro.UI.Resources.Messages.MMType, 80),
				new DiffColumn("IsCollection", CaldaTro.UI.Resources.Messages.MMIsCollection, 40),
				new DiffColumn("Description", CaldaTro.UI.Resources.Messages.MMDescription, 100)
			};
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			base.AddNormalizedIcon(VarImages.Root, CaldaTro.Common.Resources.Images.VariablesPart);
			base.AddNormalizedIcon(VarImages.Variable, CaldaTro.UI.Resources.Images.StructureItem);
			base.AddNormalizedIcon(VarImages.VariableCollection, CaldaTro.UI.Resources.Images.Collection);
		}

		public override bool ShowLineByLineDiff { get { return true; } }
	}
}
