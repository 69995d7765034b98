/*
 * Builds a comparison tree for a transaction structure part, with one root node holding its levels
 * and attributes nested beneath it. The public GetNodes creates the root node, and the private
 * GetNodes walks each level recursively. Each node gets three display values in the order the
 * columns are declared (name, type, description), an icon key, and key/value extended info.
 * Attribute icons come from GetImageKey, which combines formula, key, supertype, redundant and
 * description flags. Every key that GetImage is asked for has to be registered with an image in
 * LoadNormalizedIcons.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	class TrnDiffHelper : StructDiffHelper<StructurePart>
	{
		/// <summary>
		/// The order of these columns has to match the order of the values in each node's data
		/// array built below.
		/// </summary>
		protected override DiffColumn[] CreateColumns()
		{
			return new DiffColumn[] 
			{
				new DiffColumn("Name", CaldaTro.UI.Resources.Messages.MMName, 100),
				new DiffColumn("Type", CaldaTro.UI.Resources.Messages.MMType, 80),
				new DiffColumn("Description", CaldaTro.UI.Resources.Messages.MMDescription, 100)
			};
		}

		/// <summary>
		/// Registers one image for each public icon key in TrnImages, after the base icons. A key
		/// passed to GetImage that is missing here has no icon registered for it.
		/// </summary>
		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			base.AddNormalizedIcon(TrnImages.Root, CaldaTro.Common.Resources.Images.Transaction);
			base.AddNormalizedIcon(TrnImages.Level, CaldaTro.UI.Resources.Images.StructureLevel);
			base.AddNormalizedIcon(TrnImages.Attribute, CaldaTro.UI.Resources.Images.StructureItem);
			base.AddNormalizedIcon(TrnImages.AttributeKey, CaldaTro.UI.Resources.Images.AttributeKey);
			base.AddNormalizedIcon(TrnImages.AttributeSubtype, CaldaTro.UI.Resources.Images.AttributeSubtype);
			base.AddNormalizedIcon(TrnImages.AttributeKeySubtype, CaldaTro.UI.Resources.Images.AttributeKeySubtype);
			base.AddNormalizedIcon(TrnImages.AttributeFormula, CaldaTro.UI.Resources.Images.AttributeFormula);
			base.AddNormalizedIcon(TrnImages.AttributeRedundant, CaldaTro.UI.Resources.Images.AttributeRedundant);
			base.AddNormalizedIcon(TrnImages.AttributeSubtypeRedundant, CaldaTro.UI.Resources.Images.AttributeSubtypeRedundant);
			base.AddNormalizedIcon(TrnImages.AttributeFormulaRedundant, CaldaTro.UI.Resources.Images.AttributeFormulaRedundant);
			base.AddNormalizedIcon(TrnImages.AttributeDescription, CaldaTro.UI.Resources.Images.AttributeDescription);
			base.AddNormalizedIcon(TrnImages.AttributeKeyDescription, CaldaTro.UI.Resources.Images.AttributeKeyDescription);
			base.AddNormalizedIcon(TrnImages.AttributeSubtypeDescription, CaldaTro.UI.Resources.Images.AttributeSubtypeDescription);
			base.AddNormalizedIcon(TrnImages.AttributeKeySubtypeDescription, CaldaTro.UI.Resources.Images.AttributeKeySubtypeDescription);
		}

		public override StructNodes GetNodes(StructurePart part)
		{
			// The root gets the fixed identifier "1" rather than a name.
			StructNode rootNode = new StructNode("StructureFirstLevel", "1", new[] { part.Root.Name, part.Root.Type, part.Root.Description },
				this.GetImage(TrnImages.Root));
			SetExtendedInfo(rootNode, part.Root.Properties);
			rootNode.Nodes.AddNodes(this.GetNodes(part.Root));

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);

			return nodes;
		}

		/// <summary>
		/// Lazily yields one node for each TransactionAttribute or TransactionLevel in the level
		/// and skips items of any other type. Levels recurse through this same method, so child
		/// nodes are built only as AddNodes enumerates them.
		/// </summary>
		private IEnumerable<StructNode> GetNodes(IInternalStructureItem trnLevel)
		{
			foreach (IStructureItem item in trnLevel.Items)
			{
				if (item is TransactionAttribute)
				{
					TransactionAttribute att = item as TransactionAttribute;
					// Attribute nodes are identified by their Guid string, whereas level nodes
					// below are identified by their name.
					StructNode node = new StructNode("StructureAttribute", att.Guid.ToString(),
						new[] { att.Name, att.Attribute.GetPropertyValue<string>("DataTypeString"), att.Attribute.Description },
						this.GetImage(GetImageKey(att)));
					// Extended info lists Nullable and Redundant first, then the description and
					// image entries, which appear only when they apply.
					node.ExtendedInfo = new Jalnora.Architecture.Common.Comparer.KeyPairInfo(GetTblAttInfo(att).Concat(GetMiscellaneousAttInfo(att)));
					yield return node;
				}
				else if (item is TransactionLevel)
				{
					TransactionLevel level = item as TransactionLevel;
					StructNode node = new StructNode("StructureLevel", level.Name,
						new[] { level.Name, level.Type, level.Description },
						this.GetImage(TrnImages.Level));
					SetExtendedInfo(node, level.Properties);
					// Replaces the info set by SetExtendedInfo with Name, Description and Type
					// pairs placed ahead of the pairs that call produced.
					node.ExtendedInfo = new Jalnora.Architecture.Common.Comparer.KeyPairInfo(GetLevelInfo(level).Concat(((Jalnora.Architecture.Common.Comparer.KeyPairInfo)node.ExtendedInfo).Pairs));
					node.Nodes.AddNodes(this.GetNodes(level));
					yield return node;
				}
			}
		}

		/// <summary>
		/// When the attribute is the parent's description or image attribute, yields a pair whose
		/// value is "True", or "True (Default)" when the parent's matching attribute reports
		/// IsDefault. When neither applies, it yields nothing.
		/// </summary>
		private static IEnumerable<KeyValuePair<string, string>> GetMiscellaneousAttInfo(TransactionAttribute att)
		{
			if (att.IsDescriptionAttribute)
			{
				string strIsDefault = att.Parent.DescriptionAttribute.IsDefault ? " (Default)" : string.Empty;
				yield return new KeyValuePair<string, string>("Description Attribute", string.Format("{0}{1}", att.IsDescriptionAttribute.ToString(), strIsDefault));
			}
			if (att.IsImageAttribute)
			{
				string strIsDefault = att.Parent.ImageAttribute.IsDefault ? " (Default)" : string.Empty;
				yield return new KeyValuePair<string, string>("Image Attribute", string.Format("{0}{1}", att.IsImageAttribute.ToString(), strIsDefault));
			}
		}

		private static IEnumerable<KeyValuePair<string, string>> GetTblAttInfo(TransactionAttribute att)
		{
			yield return new KeyValuePair<string, string>("Nullable", att.IsNullable.ToString());
			yield return new KeyValuePair<string, string>("Redundant", att.IsRedundant.ToString());
		}

		private static IEnumerable<KeyValuePair<string, string>> GetLevelInfo(TransactionLevel level)
		{
			yield return new KeyValuePair<string, string>("Name", level.Name);
			yield return new KeyValuePair<string, string>("Description", level.Description);
			yield return new KeyValuePair<string, string>("Type", level.Type);
		}

		/// <summary>
		/// Flags are checked in a fixed order: formula first, then key, then supertype, then
		/// redundant, then description. For example, a key attribute with a supertype that is also
		/// the description attribute gets AttributeKeySubtypeDescription. A key attribute never
		/// gets a redundant icon, and a formula attribute ignores every other flag.
		/// </summary>
		private static string GetImageKey(TransactionAttribute att)
		{
			if (att.Attribute.Formula != null)
			{
				if (att.IsRedundant)
					return TrnImages.AttributeFormulaRedundant;
				return TrnImages.AttributeFormula;
			}

			if (att.IsKey)
			{
				if (att.Attribute.SuperType != null)
				{
					if (!att.IsDescriptionAttribute)
						return TrnImages.AttributeKeySubtype;
					return TrnImages.AttributeKeySubtypeDescription;
				}
				if (!att.IsDescriptionAttribute)
					return TrnImages.AttributeKey;
				return TrnImages.AttributeKeyDescription;
			}
			// Redundant is tested before description here, so a redundant subtype that is also the
			// description attribute gets AttributeSubtypeRedundant.
			if (att.Attribute.SuperType != null)
			{
				if (att.IsRedundant)
					return TrnImages.AttributeSubtypeRedundant;
				if (!att.IsDescriptionAttribute)
					return TrnImages.AttributeSubtype;
				return TrnImages.AttributeSubtypeDescription;
			}
			if (att.IsRedundant)
				return TrnImages.AttributeRedundant;
			if (!att.IsDescriptionAttribute)
				return TrnImages.Attribute;
			return TrnImages.AttributeDescription;
		}

		/// <summary>
		/// The string values are the keys that LoadNormalizedIcons uses to store images and that
		/// GetImage uses to look them up.
		/// </summary>
		private static class TrnImages
		{
			public const string Root = "Root";
			public const string Level = "Level";
			public const string Attribute = "Attribute";
			public const string AttributeKey = "AttributeKey";
			public const string AttributeSubtype = "AttributeSubtype";
			public const string AttributeKeySubtype = "AttributeKeySubtype";
			public const string AttributeFormula = "AttributeFormula";
			public const string AttributeRedundant = "AttributeRedundant";
			public const string AttributeSubtypeRedundant = "AttributeSubtypeRedundant";
			public const string AttributeFormulaRedundant = "AttributeFormulaRedundant";
			public const string AttributeDescription = "AttributeDescription";
			public const string AttributeKeyDescription = "AttributeKeyDescription";
			public const string AttributeSubtypeDescription = "AttributeSubtypeDescription";
			public const string AttributeKeySubtypeDescription = "AttributeKeySubtypeDescription";

			private const string Key = "Key";
			private const string Subtype = "Subtype";
			private const string DescriptionAttribute = "Description";
			private const string Formula = "Formula";
			private const string Redundant = "Redundant";
		}

		public override bool ShowLineByLineDiff { get { return true; } }
	}
}
