/*
 * Builds a two-level tree for comparing a data selector part: one root node for the object, and
 * under it one child per parameter in the part's order. Each child shows the parameter's name and
 * content type, one per column. The image keys resolve to the icons registered in
 * LoadNormalizedIcons.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// A data selector's parameters (attributes or variables), in their order.
	/// </summary>
	internal class DataSelectorDiffHelper : StructDiffHelper<DataSelectorStructurePart>
	{
		private static class DataSelectorImages
		{
			public const string Root = "StructureRoot";
			public const string Parameter = "StructureItem";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Name", Messages.MMName, 100), new DiffColumn("Kind", Messages.MMType, 80) };
		}

		public override StructNodes GetNodes(DataSelectorStructurePart part)
		{
			// The root's key is the constant "1", and each child's key is its parameter name; the
			// root's Kind cell is left empty so every row has one value per column.
			StructNode rootNode = new StructNode("DataSelectorStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.KBObject.Name), string.Empty }, GetImage(DataSelectorImages.Root));
			foreach (DataSelectorParameter parameter in part.Parameters)
				rootNode.Nodes.AddNode(new StructNode("DataSelectorParameter", parameter.Name, new[] { parameter.Name, parameter.ContentTypeName }, GetImage(DataSelectorImages.Parameter)));
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(DataSelectorImages.Root, Images.StructureRoot);
			AddNormalizedIcon(DataSelectorImages.Parameter, Images.StructureItem);
		}
	}
}
