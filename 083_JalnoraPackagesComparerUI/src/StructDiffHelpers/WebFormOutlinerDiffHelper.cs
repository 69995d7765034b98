/*
 * Builds a tree of comparer nodes from a web form part by walking its tags with a navigator.
 * GetNodes recurses through the tags: tags accepted by ShowInOutliner become nodes with a name, an
 * icon and extended properties, while other tags are left out but their children are attached at
 * the same level. Names come from GetTagName and get a numeric suffix when a sibling already uses
 * them. Icons are cached under a key from GetTagTypeKey and loaded through GetTagImg2 only on a
 * cache miss. The navigator's position is shared state, so every descent into children is undone
 * with MoveToParent before moving on to the next sibling.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Services;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class WebFormOutlinerDiffHelper : StructDiffHelper<WebFormPart>
	{
		public override StructNodes GetNodes(WebFormPart part)
		{
			// If the navigator has no current tag, an empty collection is returned and no walk
			// happens.
			StructNodes ret = new StructNodes();
			INavigator nav = WebFormHelper.CreateNavigator(part);
			if (nav.Current != null)
			{
				GetNodes(ret, nav, part);
			}
			return ret;
		}

		/// <summary>
		/// Expects nav.Current to be non-null, and visits that tag and each following sibling in
		/// turn.
		/// </summary>
		private void GetNodes(StructNodes nodes, INavigator nav, WebFormPart part)
		{
			do
			{
				IWebTag tag = nav.Current;
				StructNodes next = null;
				if (ShowInOutliner(tag))
				{
					String tagName = GetTagName(tag, part);
					// When no name is found, the tag gets no node and its whole subtree is
					// dropped, because next stays null.
					if (tagName != null)
					{
						String tagType = tagName;
						int i = 1;
						// Sibling names must be unique. For example, a third "Button" finds
						// "Button" taken, tries "Button2" (i becomes 2), finds that taken too, and
						// ends as "Button3".
						while (nodes["WebTag:" + tagName] != null)
						{
							tagName = tagType + (++i);
						}
						// The name without its suffix is passed in the array, so renamed siblings
						// still carry their base name.
						StructNode newNode = new StructNode("WebTag", tagName, new String[] { tagType }, GetTagImg(tag));
						PropertiesObject propertiesObject = tag.Properties;
						if (propertiesObject != null)
						{
							SetExtendedInfo(newNode, propertiesObject);
						}
						nodes.AddNode(newNode);
						next = newNode.Nodes;
					}
				}
				else
				{
					// A hidden tag adds no level, so its children are lifted into the current
					// collection.
					next = nodes;
				}

				if (next != null)
				{
					if (nav.MoveToFirst())
					{
						GetNodes(next, nav, part);
						// Returning to the parent puts the navigator back at this level, so
						// MoveToNext continues with this tag's siblings and not with its
						// children's.
						nav.MoveToParent();
					}
				}
			} while (nav.MoveToNext());
		}

		/// <summary>
		/// Decides which tags appear in the tree. Among raw HTML tags, only div, hr and a are
		/// shown.
		/// </summary>
		private static bool ShowInOutliner(IWebTag tag)
		{
			switch (tag.Type)
			{
				case WebTagType.Attribute:
				case WebTagType.Button:
				case WebTagType.EmbeddedPage:
				case WebTagType.ErrorViewer:
				case WebTagType.Grid:
				case WebTagType.Layout:
				case WebTagType.TextBlock:
				case WebTagType.WebComponent:
				case WebTagType.ContentPlaceHolder:
				case WebTagType.DataArea:
				case WebTagType.Column:
				case WebTagType.FreestyleGrid:
				case WebTagType.Figure:
				case WebTagType.Img:
				case WebTagType.Table:
				case WebTagType.Fieldset:
				case WebTagType.Secure:
				case WebTagType.DynamicLayout:
				case WebTagType.Cell:
				case WebTagType.Row:
					return true;
				case WebTagType.UserControl:
					return true;
				case WebTagType.HTML:
					// The tag name is lowercased, so the match ignores case.
					switch (tag.Node.Name.ToLower())
					{
						case "div":
						case "hr":
						case "a":
							return true;
						default:
							return false;
					}
				default:
					return false;
			}
		}

		/// <summary>
		/// Images are cached under the type key. A miss normalizes the icon and stores it under
		/// that key, so later tags with the same key reuse it.
		/// </summary>
		private Image GetTagImg(IWebTag tag)
		{
			String key = GetTagTypeKey(tag);
			Image img = GetImage(key);
			if (img == null)
			{
				Icon icon = GetTagImg2(tag);
				img = AddNormalizedIcon(key, icon);
			}
			return img;
		}

		/// <summary>
		/// Cell, Row, Figure and Secure share one key. Each user control id gets its own key, so
		/// controls with different icons don't overwrite each other in the cache.
		/// </summary>
		private static string GetTagTypeKey(IWebTag tag)
		{
			switch (tag.Type)
			{
				case WebTagType.Attribute:
				case WebTagType.Button:
				case WebTagType.EmbeddedPage:
				case WebTagType.ErrorViewer:
				case WebTagType.Grid:
				case WebTagType.Layout:
				case WebTagType.TextBlock:
				case WebTagType.WebComponent:
				case WebTagType.ContentPlaceHolder:
				case WebTagType.DataArea:
				case WebTagType.Column:
				case WebTagType.FreestyleGrid:
				case WebTagType.Img:
				case WebTagType.Table:
				case WebTagType.Fieldset:
				case WebTagType.DynamicLayout:
					return tag.Type.ToString();
				case WebTagType.Cell:
				case WebTagType.Row:
				case WebTagType.Figure:
				case WebTagType.Secure:
					return "htmlElement";
				case WebTagType.HTML:
					switch (tag.Node.Name.ToLower())
					{
						case "div":
							return "htmlDiv";
						case "hr":
							return "htmlHr";
						case "a":
							return "htmlA";
					}
					break;
				case WebTagType.UserControl:
					return "userControl" + tag.UserControlId;
			}
			// Reached for HTML tags other than div, hr and a, and for any type not listed. Tags
			// that pass ShowInOutliner never get here.
			throw new ArgumentOutOfRangeException();
		}

		private static Icon GetTagImg2(IWebTag tag)
		{
			switch (tag.Type)
			{
				case WebTagType.TextBlock:
					return Images.htmlTextBlock;
				case WebTagType.Attribute:
					return Images.htmlAttribute;
				case WebTagType.Button:
					return Images.htmlButton;
				case WebTagType.Grid:
					return Images.htmlGrid;
				case WebTagType.Column:
					return Images.htmlColumn;
				case WebTagType.EmbeddedPage:
					return Images.htmlEmbeddedPage;
				case WebTagType.Layout:
					return Images.htmlLayout;
				case WebTagType.ErrorViewer:
					return Images.htmlErrorViewer;
				case WebTagType.WebComponent:
					return Images.htmlWebComponent;
				case WebTagType.ContentPlaceHolder:
					return Images.htmlContentPlaceHolder;
				case WebTagType.DataArea:
					return Images.htmlDataArea;
				case WebTagType.FreestyleGrid:
					return Images.htmlFreeStyleGrid;
				case WebTagType.Img:
					return Images.htmlImg;
				case WebTagType.Table:
					return Images.htmlTable;
				case WebTagType.HTML:
					switch (tag.Node.Name.ToLower())
					{
						case "div":
							return Images.htmlDiv;
						case "hr":
							return Images.htmlHr;
						case "a":
							return Images.htmlA;
					}
					break;
				case WebTagType.Cell:
				case WebTagType.Row:
				case WebTagType.Figure:
				case WebTagType.Secure:
					return Images.htmlElement;
				case WebTagType.UserControl:
					// The icon comes from the user control definition looked up by the tag's id.
					return CalroRaServices.UserControlsManager.GetDefinition(tag.UserControlId).GetIcon();
				case WebTagType.Fieldset:
					return Images.htmlFieldset;
				case WebTagType.DynamicLayout:
					return null;
			}
			throw new ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Gives the display name used for the node. A null result from GetControlName for the
		/// first group of types makes the caller skip the tag.
		/// </summary>
		private static String GetTagName(IWebTag tag, WebFormPart part)
		{
			switch (tag.Type)
			{
				case WebTagType.Attribute:
				case WebTagType.Button:
				case WebTagType.EmbeddedPage:
				case WebTagType.ErrorViewer:
				case WebTagType.Grid:
				case WebTagType.Layout:
				case WebTagType.TextBlock:
				case WebTagType.WebComponent:
				case WebTagType.ContentPlaceHolder:
				case WebTagType.DataArea:
				case WebTagType.Column:
				case WebTagType.FreestyleGrid:
				case WebTagType.Img:
				case WebTagType.Table:
				case WebTagType.Fieldset:
				case WebTagType.DynamicLayout:
				case WebTagType.Figure:
					return WebFormHelper.GetControlName(tag, part);
				case WebTagType.Cell:
				case WebTagType.Row:
				case WebTagType.Secure:
					{
						String name = WebFormHelper.GetControlName(tag, part);
						if (!String.IsNullOrEmpty(name))
						{
							return name;
						}
						// If no control name is set, Cell and Secure both fall back to "Cell", and
						// Row falls back to "Row".
						switch (tag.Type)
						{
							case WebTagType.Cell:
							case WebTagType.Secure:
								return "Cell";
							case WebTagType.Row:
								return "Row";
						}
					}
					break;
				case WebTagType.HTML:
					switch (tag.Node.Name.ToLower())
					{
						case "div":
						case "hr":
							{
								String name = WebFormHelper.GetControlName(tag, part);
								// Picks the fallback name: a div without a control name becomes
								// "Section", and an hr becomes "HorizontalRule".
								if (tag.Node.Name.ToLower().Equals("div"))
								{
									if (!String.IsNullOrEmpty(name))
									{
										return name;
									}
									return "Section";
								}
								else
								{
									if (!String.IsNullOrEmpty(name))
									{
										return name;
									}
									return "HorizontalRule";
								}
							}
						case "a":
							// Links always get the fixed name and never look up a control name.
							return "HyperLink";
					}
					break;
				case WebTagType.UserControl:
					// User controls are named by their definition's description rather than by a
					// control name.
					return CalroRaServices.UserControlsManager.GetDefinition(tag.UserControlId).Description;
			}
			throw new ArgumentOutOfRangeException();
		}

		public override bool ShowLineByLineDiff
		{
			get
			{
				return true;
			}
		}
	}
}
