/*
 * Builds a two-level tree for comparing a data view's structure part: a root for the object, and
 * one child per attribute entry keyed by its name. Each child has cells for name, external name,
 * data type and description. It uses the same StructureRoot and StructureItem image keys as the
 * data selector helper.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// A data view's attributes: each with its external name, type and description.
	/// </summary>
	internal class DataViewStructureDiffHelper : StructDiffHelper<DataViewStructurePart>
	{
		private static class DataViewImages
		{
			public const string Root = "StructureRoot";
			public const string Attribute = "StructureItem";
		}

		protected override DiffColumn[] CreateColumns()
		{
			// The External name header is a literal string, while the other headers come from
			// Messages.
			return new[] { new DiffColumn("Name", Messages.MMName, 100), new DiffColumn("ExternalName", "External name", 100), new DiffColumn("Type", Messages.MMType, 80), new DiffColumn("Description", Messages.MMDescription, 100) };
		}

		public override StructNodes GetNodes(DataViewStructurePart part)
		{
			StructNode rootNode = new StructNode("DataViewStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.KBObject.Name), string.Empty, string.Empty, part.KBObject.Description }, GetImage(DataViewImages.Root));
			foreach (DataViewAttribute attribute in part.Attributes)
			{
				Attribute att = attribute.Attribute;
				// An entry whose Attribute is null still gets a row, with empty Type and
				// Description cells; otherwise the type text is read from the attribute's
				// DataTypeString property.
				rootNode.Nodes.AddNode(new StructNode("DataViewAttribute", attribute.Name, new[] { attribute.Name, attribute.ExternalName, att == null ? string.Empty : att.GetPropertyValue<string>("DataTypeString"), att == null ? string.Empty : att.Description }, GetImage(DataViewImages.Attribute)));
			}
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(DataViewImages.Root, Images.StructureRoot);
			AddNormalizedIcon(DataViewImages.Attribute, Images.StructureItem);
		}
	}
}
