/*
 * Converts an HTML web form, read as a tree of web tags, into the element tree of a responsive
 * layout panel. ConvertFromHtml loads the panel, finds its layout/table element and passes the tag
 * tree to ConvertWebTag. ConvertWebTag picks an ITagAction from s_Map by tag type and lets it add
 * elements under the current parent. Actions recurse by calling ConvertWebTag for each child tree,
 * so the layout is built top-down with the parent element passed along as the only shared state.
 * Actions derived from ConvertCell first add the row and cell elements a control needs, and IProp
 * objects copy or set attributes on each element created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Controls.ToolStrip;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using static Jalnora.Patterns.WorkWithDevices.Editor.AttributeControlProperties;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class WebLayoutConverter
	{
		/// <summary>
		/// Entry point. If the loaded panel has no layout/table element, nothing is converted and
		/// the layout form element is not saved.
		/// </summary>
		public static void ConvertFromHtml(KBObject kbObj, XmlElement htmlFormElem, XmlElement layoutFormElem)
		{
			PatternInstanceElement layoutPanel = WebLayoutHandler.LoadPanelElement(kbObj, null, layoutFormElem);
			PatternInstanceElement layoutTable = layoutPanel.SelectSingleElement("layout/table");
			if (layoutTable != null)
			{
				Tree<IWebTag> tree = WebFormHelper.GetWebTagTree(kbObj, htmlFormElem);
				ConvertWebTag(layoutTable, tree);
				// Saving runs only after the whole recursive conversion, so every element added
				// under layoutTable is included in what is written back.
				WebLayoutHandler.SavePanelElement(layoutPanel, layoutFormElem);
			}
		}

		/// <summary>
		/// Dispatches on the root tag's type. A type with no entry in s_Map falls back to
		/// Ignore.Warning, which logs a warning and still converts the tag's children into the same
		/// parent, so their content is kept.
		/// </summary>
		static void ConvertWebTag(PatternInstanceElement parentElement, Tree<IWebTag> tree)
		{
			ITagAction action;
			if (!s_Map.TryGetValue(tree.Root.Type, out action))
				action = Ignore.Warning;
			action.Do(parentElement, tree);
		}

		/// <summary>
		/// Maps each web tag type to the action that converts it. ConvertCell entries place the new
		/// element inside a cell first, while Convert entries (GridColumn, Cell and the row
		/// fallback) add it directly under the given parent. A true recursive flag converts the
		/// tag's children under the new element, and a "table" argument puts them under a table
		/// inside it. DataControl gets labelPosition None here, which ConvertAttributeRow resets
		/// when it finds a label. GridColumn maps both AttID and ColAttId to attribute, so when
		/// both are present the later ColAttId value wins.
		/// </summary>
		static IDictionary<WebTagType, ITagAction> s_Map = new Dictionary<WebTagType, ITagAction>
		{
			{ 
				WebTagType.DataControl, 
				new ConvertCell("data", 
					new TransferProp("ControlName", "controlName"),
					new TransferProp("AttID", "attribute", attVarRef => ControlAttVarReference.FromAttributeVariableReference((AttributeVariableReference)attVarRef)),
					new TransferPropAsString("FieldSpecifier", "fieldSpecifier"),
					new SetProp("labelPosition", "None"),
					new TransferProp("ReadOnly", "readonly", r => (((bool)r)? "True" : "False")),
					new TransferProp("Class", "class", ConvertClass),
					new TransferProp("invitemsg", "inviteMessage"),					
					new TransferProp("ReturnOnClick", "ReturnOnClick"),
					new UserControlProp("WebUserControlProperties")
				) 
			},
			{ 
				WebTagType.PromptControl, 
				new ConvertCell("action", 
					new TransferProp("ControlName", "controlName"),
					new TransferPropAsString("CaptionExpression", "caption"),
					new TransferProp("Event", "onClickEvent"),
					new TransferProp("Class", "class", ConvertClass)
				) 
			},
			{ 
				WebTagType.Image, 
				new ConvertCell("image", 
					new TransferProp("id", "controlName"),
					new TransferProp("imagereference", "imageReference"),
					new TransferProp("classref", "class", ConvertClass)
				) 
			},
			{ 
				WebTagType.LiteralText, 
				new ConvertCell("textblock", 
					new TransferProp("id", "controlName"),
					new TransferPropAsString("CaptionExpression", "caption"),
					new TransferProp("Class", "class", ConvertClass)
				) 
			},
			{ 
				WebTagType.Error, 
				new ConvertCell("errorviewer", 
					new TransferProp("ControlName", "controlName"),
					new TransferProp("Class", "class", ConvertClass)
				) 
			},
			{ 
				WebTagType.Group, 
				new ConvertCell("group", true, "table",
					new TransferProp("id", "controlName"),
					new TransferPropAsString("CaptionExpression", "caption"),
					new TransferProp("classref", "class", ConvertClass)
				) 
			},
			{ 
				WebTagType.ManagedComponent, 
				new ConvertCell("component", 
					new TransferProp("ControlName", "controlName"),
					new TransferProp("Object", "webObject"),
					new TransferProp("Params", "parameters")
				) 
			},
			{
				WebTagType.ContentHolder,
				new ConvertCell("contentholder",
					new TransferProp("ControlName", "controlName")
				)
			},
			{
				WebTagType.EmbeddedPage, 
				new ConvertCell("embeddedpage", new TransferProp("ControlName", "controlName"))
			},
			{
				WebTagType.HyperLink, 
				new ConvertCell("hyperlink",
					new TransferText("text"),
					new TransferProp("classref", "class", ConvertClass)
				)
			},
			{
				WebTagType.HtmlArea, 
				new ConvertCell("html",
					new TransferProp("ControlName", "controlName"),
					new TransferProp("formId", "formId"),
					new SetProp("formType", "Layout")
				)
			},
			{ 
				WebTagType.SimpleGrid, 
				new ConvertCell("simplegrid", true,
					new TransferProp("ControlName", "controlName"),
					new TransferProp("Class", "class", ConvertClass),
					new TransferPropAsString("SdtColMember", "collection")
				)
			},
			{ 
				WebTagType.GridColumn, 
				new Convert("item", 
					new TransferProp("ControlName", "controlName"),
					new TransferProp("AttID", "attribute", attVarRef => ControlAttVarReference.FromAttributeVariableReference((AttributeVariableReference)attVarRef)),
					new TransferProp("ColAttId", "attribute", attVarRef => ControlAttVarReference.FromAttributeVariableReference((AttributeVariableReference)attVarRef)),
					new TransferPropAsString("FieldSpecifier", "fieldSpecifier"),
					new TransferPropAsString("ColTitleExpression", "titleExp"),
					new TransferProp("Class", "class", ConvertClass),
					new UserControlProp("WebUserControlProperties")
				) 
			},
			{ 
				WebTagType.Grid, 
				new ConvertCell("grid", true, "table",
					new TransferProp("ControlName", "controlName"),
					new TransferProp("Class", "class", ConvertClass),
					new TransferPropAsString("SdtColMember", "collection"),
					new TransferPropAsString("MaxRows", "rows"),
					new TransferPropAsString("MaxCols", "multi_columns"),
					new TransferProp("idDataSelector", "dataSelectorReference"),
					new TransferPropAsString("idDataSelectorParms", "dataSelectorParameters")
				) 
			},
			{ 
				WebTagType.Section, 
				new ConvertCell("section", true, 
					new TransferProp("id", "controlName")
				)
			},
			
			{ 
				WebTagType.Table, 
				new ConvertCell("table", true, 
					new SetProp("tableType", "Responsive"),
					new TransferProp("id", "controlName"), 
					new TransferProp("classref", "class", ConvertClass)
				)
			},
			{ 
				WebTagType.Cell, 
				new Convert("cell", true,
					new TransferProp("id", "cellControlName"), 
					new TransferProp("classref", "cellClass", ConvertClass),
					new TransferProp("rowspan", "rowSpan" ),
					new TransferProp("colspan", "colSpan" ),
					new TransferProp("align", "hAlign" ),
					new TransferProp("vAlign", "vAlign" )
				)
			},
			{ 
				WebTagType.GridRow, 
				new Composite(new ConvertAttributeRow(), new Convert("row"))
			},

			{
				WebTagType.UserControl, 
				new ConvertUserControl("ucw")
			},
			{
				WebTagType.InjectedCode, 
				Ignore.All
			},
			{
				WebTagType.EventDefinition, 
				new ConvertSplit(new Dictionary<string, ITagAction> {
					{"p",		new ConvertAddRow()}, 
					{"tbody",	Ignore.All}, 
					{"legend",	Ignore.Skip}, 
					{"hr",		new ConvertCell("horizontalrule")} 
				})
			},
			{ 
				WebTagType.Text, 
				new ConvertText()
			}
		};
		/// <summary>
		/// Wraps a theme class reference list in a pattern theme class reference. Any value that is
		/// not a ThemeClassReferenceList gives null, and TransferProp then writes that null to the
		/// attribute.
		/// </summary>
		static object ConvertClass(object obj)
		{
			ThemeClassReferenceList list = obj as ThemeClassReferenceList;
			if (list == null)
				return null;
			return new PatternThemeClassReference(list);
		}
		/// <summary>
		/// Tries its actions in order and stops at the first one that returns true; it returns
		/// false only when every action declines. For GridRow, ConvertAttributeRow is tried first
		/// and Convert("row") takes every other row, because Convert always returns true.
		/// </summary>
		class Composite : ITagAction
		{
			private ITagAction[] m_Actions;
			public Composite(params ITagAction[] actions)
			{
				m_Actions = actions;
			}
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				foreach (ITagAction action in m_Actions)
				{
					if (action.Do(parentElement, tree))
						return true;
				}
				return false;
			}
		}
		class ConvertAttributeRow : ITagAction
		{
			/// <summary>
			/// Recognises a row with exactly two children, each holding exactly one tag: a literal
			/// text label, then a data control. Such a row becomes one layout row holding the data
			/// control, and the label text becomes the control's labelCaption instead of a separate
			/// text block. Any other shape returns false, so Composite falls back to a plain row.
			/// </summary>
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				// lbl_AttributeName
				// inp_AttributeName
				if (tree.Children != null && 
					tree.Children.Count == 2 &&
					tree.Children[0].Children != null &&
					tree.Children[0].Children.Count == 1 &&
					tree.Children[0].Children[0].Root.Type == WebTagType.LiteralText &&
					tree.Children[1].Children != null &&
					tree.Children[1].Children.Count == 1 &&
					tree.Children[1].Children[0].Root.Type == WebTagType.DataControl)
				{
					PatternInstanceElement rowElement = parentElement.Children.AddNewElement("row");
					// Only the second child, the one holding the data control, is converted; the
					// label's tree is never passed to ConvertWebTag.
					ConvertWebTag(rowElement, tree.Children[1]);
					// The caption is applied only when the new row has exactly one child, which in
					// turn has exactly one child, and that grandchild is used as the data control.
					// Otherwise the row is kept without a caption.
					if (rowElement.Children.Count == 1 && rowElement.Children[0].Children.Count == 1)
					{
						PatternInstanceElement dataControl = rowElement.Children[0].Children[0];
						string caption = tree.Children[0].Children[0].Root.Properties.GetPropertyValueString("CaptionExpression");
						// An empty or missing caption leaves labelPosition at the None value set
						// in s_Map; otherwise that value is reset before the caption is stored.
						if (!string.IsNullOrEmpty(caption))
						{
							// E.g. <lbl_EmployeeFirstName> "First Name" </lbl_EmployeeFirstName>
							dataControl.Attributes.ResetProperty("labelPosition");
							dataControl.Attributes.SetPropertyValue("labelCaption", caption);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Base converter. It adds one element named m_ChildName under the parent, copies
		/// attributes onto it, and can convert the tag's children beneath it. Do always returns
		/// true.
		/// </summary>
		class Convert : ITagAction
		{
			string m_ChildName;
			/// <summary>
			/// When set, the children are converted into a nested element, either the new element's
			/// first child or a new child with this name, rather than directly under the new
			/// element.
			/// </summary>
			string m_TableChildName;
			bool m_Recursive;
			/// <summary>
			/// Null when no properties are given. In that case neither the explicit IProp steps nor
			/// the custom property copy runs.
			/// </summary>
			IProp[] m_Properties;

			/// <summary>
			/// construct Litral/Converter (barebones converter record; just convert xml tag to element).
			/// </summary>
			/// <param name="childName"></param>
			public Convert(string childName) : this(childName, true, (IProp[])null)
			{
			}
			/// <summary>
			/// Non-recursive form: the tag's children are not converted.
			/// </summary>
			public Convert(string childName, params IProp[] properties) : this(childName, false, null, properties)
			{
			}
			public Convert(string childName, bool recursive, params IProp[] properties) : this(childName, recursive, null, properties)
			{
			}
			public Convert(string childName, bool recursive, string tableChildName, params IProp[] properties)
			{
				m_ChildName = childName;
				m_TableChildName = tableChildName;
				m_Recursive = recursive;
				m_Properties = properties;
			}
			public virtual bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				PatternInstanceElement childElement = parentElement.Children.AddNewElement(m_ChildName);

				if (m_Properties != null)
				{
					IWebTag tag = tree.Root;
					foreach (IProp p in m_Properties)
					{
						p.Set(childElement, tag);
					}

					// After the explicit IProp steps, each tag property that is not at its default
					// and whose name matches a custom property definition of the new element is
					// copied as is. This overwrites an explicit value with the same name.
					foreach(PropDefinition pd in childElement.Specification.CustomPropertyDefinition.Properties)
					{
						if (!tag.Properties.IsPropertyDefault(pd.Name))
						{
							object value = tag.Properties.GetPropertyValue(pd.Name);
							childElement.Attributes.SetPropertyValue(pd.Name, value);
						}
					}
				}
				
				if (m_Recursive && tree.Children != null)
				{
					if (m_TableChildName!=null)
					{
						// Uses the new element's first child if it already has one, otherwise adds
						// a child named m_TableChildName. In both cases that target is marked
						// Responsive and receives the children.
						if(childElement.Children.Count > 0)
						{
							childElement = childElement.Children[0];
						}
						else
						{
							childElement = childElement.Children.AddNewElement(m_TableChildName);
						}
						childElement.Attributes.SetPropertyValue("tableType", "Responsive");
					}
					else if (tree.Root.Type == WebTagType.Cell && tree.Children.Count > 1)
					{	// An html Table/Cell goes to a LayoutTable/LayoutRow/LayoutCell
						// A cell with more than one child becomes a LayoutCell with a LayoutSectionTable there.
						childElement = childElement.Children.AddNewElement("table");
						childElement.Attributes.SetPropertyValue("tableType", "Responsive");
					}

					// Children go under whichever element was chosen above: the new element
					// itself, its table child, or the section table of a cell with several
					// children.
					foreach (Tree<IWebTag> childTree in tree.Children)
					{
						WebLayoutConverter.ConvertWebTag(childElement, childTree);
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Same as Convert, but it first moves down through EnsureCell. Controls found directly
		/// under a table, row or section therefore still end up inside a cell or item element.
		/// </summary>
		class ConvertCell : Convert
		{
			public ConvertCell(string childName) : this(childName, false, (IProp[])null)
			{
			}
			public ConvertCell(string childName, params IProp[] properties) : this(childName, false, null, properties)
			{
			}
			public ConvertCell(string childName, bool recursive, params IProp[] properties) : this(childName, recursive, null, properties)
			{
			}
			public ConvertCell(string childName, bool recursive, string tableChildName, params IProp[] properties) : base(childName, recursive, tableChildName, properties)
			{
			}
			/// <summary>
			/// Bugfix 138706. On conversion from an HTML layout to the Responsive layout,
			/// the conversion must generate parent elements until reaching a LayoutCell element.
			/// </summary>
			/// <param name="parentElement">LayoutTable, LayoutRow, LayoutCell or LayoutSection element.</param>
			/// <returns>LayoutCell element</returns>
			public static PatternInstanceElement EnsureCell(PatternInstanceElement parentElement)
			{
				// The checks run in sequence, so a LayoutTable gets a new row and, when that row's
				// type is LayoutTableRow, a new cell as well. Each call adds fresh elements, so
				// two controls placed directly under one table end up in separate rows. Any other
				// parent type is returned unchanged.
				if (parentElement.Type == "LayoutTable")
				{
					parentElement = parentElement.Children.AddNewElement("row");
				}
				if (parentElement.Type == "LayoutTableRow")
				{
					parentElement = parentElement.Children.AddNewElement("cell");
				}
				if (parentElement.Type == "LayoutSection")
				{
					parentElement = parentElement.Children.AddNewElement("item");
				}
				return parentElement;
			}
			public override bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				parentElement = ConvertCell.EnsureCell(parentElement);
				return base.Do(parentElement, tree);
			}
		}
		/// <summary>
		/// Converts a user control tag into an element whose type comes from the registered control
		/// definition. A tag with no user control id, or with an id that has no definition,
		/// produces no element and its children are not converted; Do still returns true.
		/// </summary>
		class ConvertUserControl : ITagAction
		{
			string m_ChildName;
			public ConvertUserControl(string childName)
			{
				m_ChildName = childName;
			}
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				IWebTag tag = tree.Root;

				if( !string.IsNullOrEmpty(tag.UserControlId) )
				{
					ControlDefinition controlDefinition = CalroRaServices.UserControlsManager.GetDefinition(tag.UserControlId);
					if( controlDefinition != null )
					{
						// The element is created inside a cell, and gxControlType stores the
						// definition's ControlInfoId.
						PatternInstanceElement childElement = ConvertCell.EnsureCell(parentElement).Children.AddNewElement(m_ChildName, null, controlDefinition.ControlInfoId.ToString());

						// the classname of the control
						childElement.Attributes.SetPropertyValue("gxControlType", controlDefinition.ControlInfoId);

						// Unlike Convert, this copies every non-default tag property by name, not
						// only those that match the element's custom property definitions.
						foreach (PropDefinition pd in tag.Properties.GetPropertiesDefinition())
						{
							if (!tag.Properties.IsPropertyDefault(pd.Name))
							{
								object value = tag.Properties.GetPropertyValue(pd.Name);
								childElement.Attributes.SetPropertyValue(pd.Name, value);
							}
						}
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Handles EventDefinition tags by choosing an action from the lower-cased HTML node name.
		/// Names that are not in the map fall back to Ignore.Warning.
		/// </summary>
		class ConvertSplit : ITagAction
		{
			IDictionary<string, ITagAction> m_Map;
			public ConvertSplit(IDictionary<string, ITagAction> map)
			{
				m_Map = map;
			}
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				ITagAction action;
				// For example, a TBODY node is looked up as tbody and skipped silently while its
				// children are still converted. A legend node is dropped together with its whole
				// subtree, and hr becomes a horizontalrule cell.
				if (!m_Map.TryGetValue(tree.Root.Node.Name.ToLower(), out action))
					action = Ignore.Warning;
				return action.Do(parentElement, tree);
			}
		}

		/// <summary>
		/// Converts the children of a p node in place of the node itself, and a p with no children
		/// produces nothing. Under a LayoutTable a row is added first, so the children go under a
		/// row rather than straight under the table.
		/// </summary>
		class ConvertAddRow : ITagAction
		{
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				if (tree.Children != null)
				{
					if (parentElement.Type == "LayoutTable")
					{
						// HTML: <table><p>\...
						// Layout: table/row/cell
						parentElement = parentElement.Children.AddNewElement("row");
					}

					foreach (Tree<IWebTag> childTree in tree.Children)
						WebLayoutConverter.ConvertWebTag(parentElement, childTree);
				}
				return true;
			}
		}

		/// <summary>
		/// A Text tag that has children is reported as ignored, and its children are converted into
		/// the same parent. A leaf Text tag becomes a textblock in a cell, with the node's inner
		/// text as its caption, which may be empty.
		/// </summary>
		class ConvertText : ITagAction
		{
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				if (tree.Children != null)
				{
					Ignore.ShowMessage(tree.Root);

					foreach (Tree<IWebTag> childTree in tree.Children)
						WebLayoutConverter.ConvertWebTag(parentElement, childTree);
				}
				else
				{
					PatternInstanceElement label = WebLayoutConverter.ConvertCell.EnsureCell(parentElement).Children.AddNewElement("textblock");
					label.Attributes.SetPropertyValue("caption", tree.Root.Node.InnerText);
				}

				return true;
			}
		}

		/// <summary>
		/// Skips a tag's own conversion. A warning is logged only when the instance was built with
		/// node names and the tag's lower-cased name is not among them. All and Skip are built with
		/// no names, so they stay silent.
		/// </summary>
		class Ignore : ITagAction
		{
			public static ITagAction All = new Ignore();
			public static ITagAction Warning = new Ignore("");//never ignore
			public static ITagAction Skip = new Ignore();

			string[] m_IgnoreNodeNames;

			public Ignore(params string[] ignoreNodeNames)
			{
				m_IgnoreNodeNames = ignoreNodeNames;
			}
			public bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree)
			{
				if (m_IgnoreNodeNames.Length > 0 && !m_IgnoreNodeNames.Contains(tree.Root.Node.Name.ToLower()))
				{
					ShowMessage(tree.Root);
				}
				// Skip is compared by reference, so only the shared Skip instance drops the
				// subtree. Any other instance, including All, converts the children into the same
				// parent.
				if (tree.Children != null && this != Skip)
				{
					foreach (Tree<IWebTag> childTree in tree.Children)
						WebLayoutConverter.ConvertWebTag(parentElement, childTree);
				}
				return true;
			}
			internal static void ShowMessage(IWebTag tag)
			{
				// The warning gives the tag type and the HTML node name, e.g. "Text Ignored
				// <span>" for a Text tag on a span node.
				CommonServices.Output.AddWarningLine(String.Format("{0} Ignored <{1}>", tag.Type, tag.Node.Name));
			}
		}

		/// <summary>
		/// Writes one attribute on a newly created layout element, reading from the source tag
		/// where needed.
		/// </summary>
		interface IProp
		{
			void Set(PatternInstanceElement element, IWebTag tag);
		}
		/// <summary>
		/// Copies one property from the HTML tag to a layout attribute with another name,
		/// optionally passing it through Convert. A null source value leaves the attribute
		/// untouched, so Convert never receives null.
		/// </summary>
		class TransferProp : IProp
		{
			public string HtmlName;
			public string LayoutName;
			public Func<object, object> Convert;
			public TransferProp(string htmlName, string layoutName) : this(htmlName, layoutName, null)
			{
			}
			public TransferProp(string htmlName, string layoutName, Func<object, object> convert)
			{
				this.HtmlName = htmlName;
				this.LayoutName = layoutName;
				this.Convert = convert;
			}
			public void Set(PatternInstanceElement element, IWebTag tag)
			{
				object value = tag.Properties.GetPropertyValue(HtmlName);
				if (value != null)
				{
					// Same format - just transfer
					element.Attributes.SetPropertyValue(LayoutName, Convert == null ? value : Convert(value));
				}
			}
		}
		/// <summary>
		/// Reads the property as a string and lets the layout attribute parse it into its own type
		/// with GetPropertyValueFromString. For example, MaxRows is read in its string form and
		/// parsed into rows. A null or empty string leaves the attribute untouched.
		/// </summary>
		class TransferPropAsString : IProp
		{
			string m_HtmlName;
			string m_LayoutName;

			public TransferPropAsString(string htmlName, string layoutName)
			{
				m_HtmlName = htmlName;
				m_LayoutName = layoutName;
			}
			public void Set(PatternInstanceElement element, IWebTag tag)
			{
				string value = tag.Properties.GetPropertyValueString(m_HtmlName);
				if (!string.IsNullOrEmpty(value))
				{
					// Possible problem: parsing an ExpressionOrConstant
					object prop = element.Attributes.GetPropertyValueFromString(m_LayoutName, value);
					element.Attributes.SetPropertyValue(m_LayoutName, prop);
				}
			}
		}
		/// <summary>
		/// Takes the inner text of the HTML node, such as a hyperlink's visible text, and stores it
		/// only when it is not empty.
		/// </summary>
		class TransferText : IProp
		{
			string m_LayoutName;

			public TransferText(string layoutName)
			{
				m_LayoutName = layoutName;
			}
			public void Set(PatternInstanceElement element, IWebTag tag)
			{
				string value = tag.Node.InnerText;
				if (!string.IsNullOrEmpty(value))
				{
					element.Attributes.SetPropertyValue(m_LayoutName, value);
				}
			}
		}
		/// <summary>
		/// Writes a fixed value whatever the tag holds, e.g. tableType Responsive for tables or
		/// formType Layout for HTML areas.
		/// </summary>
		class SetProp : IProp
		{
			string m_LayoutName;
			object m_Value;

			public SetProp(string layoutName, object value)
			{
				m_LayoutName = layoutName;
				m_Value = value;
			}
			public void Set(PatternInstanceElement element, IWebTag tag)
			{
				element.Attributes.SetPropertyValue(m_LayoutName, m_Value);
			}
		}
		/// <summary>
		/// Serializes the tag's properties, filtered through UserControlFilter, into an XML string
		/// and stores that string in the layout attribute.
		/// </summary>
		class UserControlProp : IProp
		{
			string m_LayoutName;
			public UserControlProp(string layoutName)
			{
				m_LayoutName = layoutName;
			}
			public void Set(PatternInstanceElement element, IWebTag tag)
			{
				// Serialize existing props to layout element and add
				StringBuilder stringBuilder = new StringBuilder();
				StringWriter stringWriter = new StringWriter(stringBuilder);
				using (XmlWriter xmlWriter = new XmlTextWriter(stringWriter))
				{
					UserControlFilter filter = new UserControlFilter(tag.Properties);
					SerializerVisitor visitor = new SerializerVisitor(filter);
					tag.Properties.SerializeToXml<StringStorage>(xmlWriter, visitor);
				}
				// Output equal to an empty Properties element means no property passed the filter,
				// so nothing is stored.
				if (stringBuilder.ToString() != "<Properties />")
				{
					element.Attributes.SetPropertyValue(m_LayoutName, stringBuilder.ToString());
				}
			}
		}

		/// <summary>
		/// Converts one tag tree under the given parent element. Only Composite reads the return
		/// value, where true means the tag was handled.
		/// </summary>
		interface ITagAction
		{
			bool Do(PatternInstanceElement parentElement, Tree<IWebTag> tree);
		}
	}
}
