/*
 * Builds the comparer's tree for an external object's structure part. It makes one root row for
 * the object, three folder rows (Properties, Methods, Events) under it, and one row per item
 * inside each folder. CreateColumns fixes four cells per row (name, type, external type,
 * description), so every cell array built in GetNodes and AddFolder must keep that order and
 * length. LoadNormalizedIcons registers the three image keys that GetImage looks up when the nodes
 * are made.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// An external object's properties, methods and events, each under its folder.
	/// </summary>
	internal class EXODiffHelper : StructDiffHelper<EXOStructurePart>
	{
		private static class EXOImages
		{
			public const string Root = "StructureRoot";
			public const string Folder = "StructureLevel";
			public const string Item = "StructureItem";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Name", Messages.MMName, 100), new DiffColumn("Type", Messages.MMType, 80), new DiffColumn("ExternalType", "External type", 80), new DiffColumn("Description", Messages.MMDescription, 100) };
		}

		public override StructNodes GetNodes(EXOStructurePart part)
		{
			StructNode rootNode = new StructNode("EXOStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.KBObject.Name), string.Empty, string.Empty, part.KBObject.Description }, GetImage(EXOImages.Root));
			AddFolder(rootNode, "Properties", part.ExternalProperties);
			AddFolder(rootNode, "Methods", part.ExternalMethods);
			AddFolder(rootNode, "Events", part.ExternalEvents);
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		/// <summary>
		/// The folder is always added, even when items is empty, so both compared sides show the
		/// same three folders. Item rows get the kind "EXO" plus the folder name, e.g.
		/// "EXOMethods", and are keyed by item name. A null InternalType shows as an empty type
		/// cell.
		/// </summary>
		private void AddFolder<TItem>(StructNode rootNode, string name, System.Collections.Generic.IEnumerable<TItem> items) where TItem : ExternalObjectItem
		{
			StructNode folder = new StructNode("EXOFolder", name, new[] { name, string.Empty, string.Empty, string.Empty }, GetImage(EXOImages.Folder));
			foreach (TItem item in items)
				folder.Nodes.AddNode(new StructNode("EXO" + name, item.Name, new[] { item.Name, item.InternalType == null ? string.Empty : item.InternalType.ToString(), item.ExternalType, item.Description }, GetImage(EXOImages.Item)));
			rootNode.Nodes.AddNode(folder);
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(EXOImages.Root, Images.StructureRoot);
			AddNormalizedIcon(EXOImages.Folder, Images.StructureLevel);
			AddNormalizedIcon(EXOImages.Item, Images.StructureItem);
		}
	}
}
