/*
 * Turns a theme's styles part into a single root node tree for structural comparison. GetNodes
 * picks the layout by theme type: web themes get the VeltaZa classes folder, a Custom classes
 * folder, a Fonts folder read from the sibling ThemeFontsPart and a Rules folder, while other
 * themes get VeltaZa plus Transformations. AddStructNodes recurses through each style's child
 * styles and, for web themes, attaches its per-rule responsive styles. LoadNormalizedIcons fills
 * the icon cache under the ThemeImages keys that GetImage looks up. Every level is gathered in a
 * SortedList first, so children are added in key order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Themes;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class ThemeDiffHelper : StructDiffHelper<ThemeStylesPart>
	{
		/// <summary>
		/// Icon cache keys; GxClass styles use their BaseClassName as the key, so a base class
		/// named "Grid" picks up the Grid icon.
		/// </summary>
		private static class ThemeImages
		{
			public const string Root = "Root";
			public const string Folder = "Folder";

			public const string Attribute = "Attribute";
			public const string Button = "Button";
			public const string ErrorViewer = "ErrorViewer";
			public const string Form = "Form";
			public const string FreeStyle = "FreeStyleGrid";
			public const string Grid = "Grid";
			public const string Group = "Group";
			public const string HyperLink = "HyperLink";
			public const string Image = "Image";
			public const string Messages = "Messages";
			public const string Section = "Section";
			public const string Table = "Table";
			public const string TextBlock = "TextBlock";

			public const string Element = "Element";
			public const string Class = "Class";
			public const string Id = "Id";			
		}
		
		public override StructNodes GetNodes(ThemeStylesPart part)
		{
			// The owning object is cast to Theme; only a Web type switches on custom classes,
			// fonts and rules.
			bool isWebTheme = ((CaldaTro.Common.Objects.Theme)part.KBObject).Type == CaldaTro.Common.Properties.Theme.Type_Enum.Web;

			// Singleton folder nodes all use the fixed key "1".
			StructNode rootNode = new StructNode("ThemeStylesPart", "1", new string[] { part.KBObject.Name }, GetImage(ThemeImages.Root));
			rootNode.ExtendedInfo = StringInfo.Empty;
			StructNode veltaZaNode = new StructNode("VeltaZa", "1", new string[] { "Classes" }, GetImage(ThemeImages.Folder));
			veltaZaNode.ExtendedInfo = StringInfo.Empty;
			rootNode.Nodes.AddNode(veltaZaNode);

			SortedList<string, StructNode> veltaZaThemeStyleNodes = new SortedList<string, StructNode>();
			// Left null for non-web themes.
			SortedList<string, StructNode> customStyleNodes = isWebTheme ? new SortedList<string, StructNode>() : null;

			foreach (ThemeStyle style in part.Styles)
			{
				string nodeType, nodeImage;
				SortedList<string, StructNode> nodeCollection;
				
				// GxClass styles go under VeltaZa; every other style type goes to the custom list.
				if (style is GxClassThemeStyle)
				{
					nodeCollection = veltaZaThemeStyleNodes;
					nodeType = "GxClassThemeStyle";
					nodeImage = style.BaseClassName;
				}
				else
				{
					nodeCollection = customStyleNodes;

					if (style is ElementThemeStyle)
					{
						nodeType = "ElementThemeStyle";
						nodeImage = "Element";
					}
					else if (style is IdThemeStyle)
					{
						nodeType = "IdThemeStyle";
						nodeImage = "Id";
					}
					else if (style is ClassThemeStyle)
					{
						nodeType = "ClassThemeStyle";
						nodeImage = "Class";
					}
					else
					{
						nodeType = "UnknownThemeStyle";
						nodeImage = "Unknown";
					}
				}

				// A missing icon falls back to the Root image, e.g. a GxClass style whose
				// BaseClassName has no registered icon.
				StructNode node = new StructNode(nodeType, style.Name, new string[] { style.Name }, GetImage(nodeImage) ?? GetImage(ThemeImages.Root));
				SetExtendedInfo(node, style);
				// The key joins name and type, so "Title:IdThemeStyle" and "Title:ClassThemeStyle"
				// can both exist; the same pair twice throws ArgumentException.
				nodeCollection.Add(style.Name + ":" + nodeType, node);

				// The child subtree is filled in before the node itself is placed under its
				// folder.
				AddStructNodes(part, isWebTheme, style, node);
			}

			veltaZaNode.Nodes.AddNodes(veltaZaThemeStyleNodes.Values);

			if (isWebTheme)
			{
				StructNode customClassesNode = new StructNode("Classes", "1", new string[] { "Custom" }, GetImage(ThemeImages.Folder));
				customClassesNode.ExtendedInfo = StringInfo.Empty;
				rootNode.Nodes.AddNode(customClassesNode);
				customClassesNode.Nodes.AddNodes(customStyleNodes.Values);

				// fonts

				StructNode fontsNode = new StructNode("Fonts", "1", new string[] { "Fonts" }, GetImage(ThemeImages.Folder));
				fontsNode.ExtendedInfo = StringInfo.Empty;
				rootNode.Nodes.AddNode(fontsNode);

				// Fonts are read from the ThemeFontsPart of the same theme object, not from this
				// part.
				ThemeFontsPart fonts = part.KBObject.Parts.Get<ThemeFontsPart>();
				SortedList<string, StructNode> fontNodes = new SortedList<string, StructNode>();
				foreach (ThemeFont font in fonts.Fonts)
				{
					StructNode fontNode = new StructNode("ThemeFont", font.Name, new string[] { font.Name });
					SetExtendedInfo(fontNode, font);
					fontNodes.Add(font.Name, fontNode);
				}

				fontsNode.Nodes.AddNodes(fontNodes.Values);

				// rules

				StructNode rulesNode = new StructNode("Rules", "1", new string[] { "Rules" }, GetImage(ThemeImages.Folder));
				rulesNode.ExtendedInfo = StringInfo.Empty;
				rootNode.Nodes.AddNode(rulesNode);

				SortedList<string, StructNode> ruleNodes = new SortedList<string, StructNode>();
				foreach (ThemeResponsiveRule rule in part.ResponsiveRules)
				{
					// Rules are keyed by RuleId and shown by RuleName.
					StructNode ruleNode = new StructNode("ThemeRule", rule.RuleId, new string[] { rule.RuleName }, GetImage(ThemeImages.Root));
					SetExtendedInfo(ruleNode, rule);
					ruleNodes.Add(rule.RuleId, ruleNode);
				}

				rulesNode.Nodes.AddNodes(ruleNodes.Values);
			}
			else
			{
				StructNode transforms = new StructNode("Transoformations", "1", new string[] { "Transformations" }, GetImage(ThemeImages.Folder));
				transforms.ExtendedInfo = StringInfo.Empty;
				rootNode.Nodes.AddNode(transforms);

				SortedList<string, StructNode> transformNodes = new SortedList<string, StructNode>();
				foreach (ThemeTransform transform in part.Transforms)
				{
					// Transforms are keyed by their entity GUID, so the key does not change when
					// the name does.
					string key = transform.EntityGuid.ToString();
					StructNode transformNode = new StructNode("ThemeTransform", key, new string[] { transform.Name }, GetImage(ThemeImages.Root));
					SetExtendedInfo(transformNode, transform);
					transformNodes.Add(key, transformNode);
				}

				transforms.Nodes.AddNodes(transformNodes.Values);
			}

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		/// <summary>
		/// Recursive step that hangs a style's children under its node: for web themes, first a
		/// Rules folder of responsive styles, then the nested styles in key order.
		/// </summary>
		private void AddStructNodes(ThemeStylesPart part, bool isWebTheme, ThemeStyle parentStyle, StructNode parentNode)
		{
			if (isWebTheme)
			{
				SortedList<string, StructNode> ruleStyles = new SortedList<string, StructNode>();
				foreach (ThemeStyle style in parentStyle.ResponsiveStyles)
				{
					// Each responsive style names its rule through the "ResponsiveRuleId"
					// property; styles whose id matches no rule in the part are dropped.
					string ruleId = style.GetPropertyValue<string>("ResponsiveRuleId");
					ThemeResponsiveRule rule = part.ResponsiveRules.FirstOrDefault(r => r.RuleId == ruleId);
					if (rule != null)
					{
						StructNode node = new StructNode("ResposiveStyle", ruleId, new string[] { rule.RuleName }, parentNode.Image);
						SetExtendedInfo(node, style);
						// Keyed by rule id, so two responsive styles for the same rule make Add
						// throw ArgumentException.
						ruleStyles.Add(ruleId, node);
					}
				}

				// The Rules folder is added only when at least one responsive style matched a
				// rule.
				if (ruleStyles.Any())
				{
					StructNode rulesNode = new StructNode("Rules", "1", new string[] { "Rules" }, GetImage(ThemeImages.Folder));
					rulesNode.ExtendedInfo = StringInfo.Empty;
					rulesNode.Nodes.AddNodes(ruleStyles.Values);
					parentNode.Nodes.AddNode(rulesNode);
				}
			}

			// Capacity is preset to the number of child styles.
			SortedList<string, StructNode> itemValues = new SortedList<string, StructNode>(parentStyle.Styles.Count);
			foreach (ThemeStyle style in parentStyle.Styles)
			{
				string nodeType, nodeImage;
				
				// Element, Id and Class are tested before GxClass, so a style matching several of
				// these types is treated as the first match.
				if (style is ElementThemeStyle)
				{
					nodeType = "ElementThemeStyle";
					nodeImage = "Element";
				}
				else if (style is IdThemeStyle)
				{
					nodeType = "IdThemeStyle";
					nodeImage = "Id";
				}
				else if (style is ClassThemeStyle)
				{
					nodeType = "ClassThemeStyle";
					nodeImage = "Class";
				}
				else if (style is GxClassThemeStyle)
				{
					nodeType = "GxClassThemeStyle";
					// A null image key makes a nested GxClass style reuse its parent node's image.
					nodeImage = null;
				}
				else
				{
					nodeType = "UnknownThemeStyle";
					// No icon is registered under "Unknown" in LoadNormalizedIcons.
					nodeImage = "Unknown";
				}

				StructNode node = new StructNode(nodeType, style.Name, new string[] { style.Name }, nodeImage != null ? GetImage(nodeImage) : parentNode.Image);
				SetExtendedInfo(node, style);
				itemValues.Add(style.Name + ":" + nodeType, node);

				AddStructNodes(part, isWebTheme, style, node);
			}

			// Nested styles are added after the Rules folder, so that folder comes first among the
			// children.
			parentNode.Nodes.AddNodes(itemValues.Values);
		}

		/// <summary>
		/// Calls the base first, then registers this helper's icons under the ThemeImages keys used
		/// by GetNodes and AddStructNodes.
		/// </summary>
		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();

			AddNormalizedIcon(ThemeImages.Root, CaldaTro.Common.Resources.Images.Theme);
			AddNormalizedIcon(ThemeImages.Root, CaldaTro.Common.Resources.Images.Theme);

			AddNormalizedIcon(ThemeImages.Folder, Jalnora.Architecture.Common.Resources.Icons.FolderOpen);

			AddNormalizedIcon(ThemeImages.Attribute, CaldaTro.UI.Resources.Images.Edit);
			AddNormalizedIcon(ThemeImages.Button, CaldaTro.UI.Resources.Images.Button);
			AddNormalizedIcon(ThemeImages.ErrorViewer, CaldaTro.UI.Resources.Images.ErrorViewer);
			AddNormalizedIcon(ThemeImages.Form, CaldaTro.UI.Resources.Images.Layout);
			AddNormalizedIcon(ThemeImages.FreeStyle, CaldaTro.UI.Resources.Images.FreeStyleGrid);
			AddNormalizedIcon(ThemeImages.Grid, CaldaTro.UI.Resources.Images.Grid);
			AddNormalizedIcon(ThemeImages.Group, CaldaTro.UI.Resources.Images.Group);
			AddNormalizedIcon(ThemeImages.HyperLink, CaldaTro.UI.Resources.Images.Hyperlink);
			AddNormalizedIcon(ThemeImages.Image, CaldaTro.UI.Resources.Images.Image);
			AddNormalizedIcon(ThemeImages.Messages, CaldaTro.UI.Resources.Images.Messages);
			AddNormalizedIcon(ThemeImages.Section, CaldaTro.UI.Resources.Images.Section);
			AddNormalizedIcon(ThemeImages.Table, CaldaTro.UI.Resources.Images.Table);
			AddNormalizedIcon(ThemeImages.TextBlock, CaldaTro.UI.Resources.Images.TextBlock);

			AddNormalizedIcon(ThemeImages.Element, CaldaTro.UI.Resources.Images.htmlElement);
			AddNormalizedIcon(ThemeImages.Class, CaldaTro.UI.Resources.Images.htmlClass);
			AddNormalizedIcon(ThemeImages.Id, CaldaTro.UI.Resources.Images.htmlId);
		}

		/// <summary>
		/// Enables the line-by-line diff view for this part.
		/// </summary>
		public override bool ShowLineByLineDiff => true;
	}
}
