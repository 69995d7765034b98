/*
 * Builds the comparer's tree for a subtype group: a root row for the group object and one flat row
 * per member. Each row has three cells (name, supertype, description) in the order CreateColumns
 * declares. Rows are keyed by the subtype's name, and the icon keys used in GetNodes are the ones
 * LoadNormalizedIcons registers.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// A subtype group's members: each subtype under the root, with its supertype.
	/// </summary>
	internal class GroupDiffHelper : StructDiffHelper<GroupStructurePart>
	{
		private static class GroupImages
		{
			public const string Root = "StructureRoot";
			public const string Member = "StructureItem";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Name", Messages.MMName, 100), new DiffColumn("Supertype", "Supertype", 100), new DiffColumn("Description", Messages.MMDescription, 100) };
		}

		public override StructNodes GetNodes(GroupStructurePart part)
		{
			StructNode rootNode = new StructNode("GroupStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.KBObject.Name), string.Empty, part.KBObject.Description }, GetImage(GroupImages.Root));
			foreach (GroupMember member in part.Members)
			{
				// A member without a subtype has no name to key its row by, so it is left out of
				// the tree; a missing supertype only leaves its cell empty.
				Attribute subtype = member.Subtype;
				if (subtype == null)
					continue;
				Attribute supertype = member.Supertype;
				rootNode.Nodes.AddNode(new StructNode("GroupMember", subtype.Name, new[] { subtype.Name, supertype == null ? string.Empty : supertype.Name, subtype.Description }, GetImage(GroupImages.Member)));
			}
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(GroupImages.Root, Images.StructureRoot);
			AddNormalizedIcon(GroupImages.Member, Images.StructureItem);
		}
	}
}
