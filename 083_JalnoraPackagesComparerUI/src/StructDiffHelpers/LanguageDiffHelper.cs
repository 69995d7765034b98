/*
 * Builds the comparer's tree for a language object: a root row and, under it, one row per
 * translation. Each translation row holds the message, the translated text and the message type,
 * in the order CreateColumns declares. The root's other two cells stay empty.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	/// <summary>
	/// A language's translations: each message (by its text) with its translation.
	/// </summary>
	internal class LanguageDiffHelper : StructDiffHelper<LNGStructurePart>
	{
		private static class LanguageImages
		{
			public const string Root = "StructureRoot";
			public const string Translation = "StructureItem";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Message", "Message", 200), new DiffColumn("Translation", "Translation", 200), new DiffColumn("Type", Messages.MMType, 60) };
		}

		public override StructNodes GetNodes(LNGStructurePart part)
		{
			StructNode rootNode = new StructNode("LNGStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.KBObject.Name), string.Empty, string.Empty }, GetImage(LanguageImages.Root));
			// Rows are keyed by the message text itself, so two translations with the same message
			// get the same key; MsgType is shown through its ToString.
			foreach (Translation translation in part.Translations)
				rootNode.Nodes.AddNode(new StructNode("Translation", translation.Message, new[] { translation.Message, translation.TranslatedMsg, translation.MsgType.ToString() }, GetImage(LanguageImages.Translation)));
			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		protected override void LoadNormalizedIcons()
		{
			AddNormalizedIcon(LanguageImages.Root, Images.StructureRoot);
			AddNormalizedIcon(LanguageImages.Translation, Images.StructureItem);
		}
	}
}
