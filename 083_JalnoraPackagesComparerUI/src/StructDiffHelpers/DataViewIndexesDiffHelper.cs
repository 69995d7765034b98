/*
 * Builds a two-level tree for comparing a data view's indexes part: a root node for the object
 * with its description, and one child per index, keyed by index name. Each child shows the name,
 * the index type as text and the description. The column order in CreateColumns fixes the order of
 * each node's cell values.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// A data view's indexes: each with its kind and description.
	/// </summary>
	internal class DataViewIndexesDiffHelper : StructDiffHelper<DataViewIndexesPart>
	{
		private static class DataViewIndexImages
		{
			public const string Root = "IndexesRoot";
			public const string Index = "Index";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Name", Messages.MMName, 100), new DiffColumn("Type", Messages.MMType, 80), new DiffColumn("Description", Messages.MMDescription, 100) };
		}

		public override StructNodes GetNodes(DataViewIndexesPart part)
		{
			// Root cells line up with the three columns: the formatted object name, an empty Type
			// cell and the object's description.
			StructNode rootNode = new StructNode("DataViewIndexesPart", "1", new[] { Messages.FormatIndexesRootNameCellValue(part.KBObject.Name), string.Empty, part.KBObject.Description }, GetImage(DataViewIndexImages.Root));
			foreach (DataViewIndex index in part.Indexes)
				rootNode.Nodes.AddNode(new StructNode("DataViewIndex", index.Name, new[] { index.Name, index.IndexType.ToString(), index.Description }, GetImage(DataViewIndexImages.Index)));
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(DataViewIndexImages.Root, Images.IndexesRoot);
			AddNormalizedIcon(DataViewIndexImages.Index, Images.Index);
		}
	}
}
