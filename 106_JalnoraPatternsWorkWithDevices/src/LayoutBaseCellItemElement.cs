/*
 * Represents one item of a layout cell that can hold child elements of 23 different kinds, each
 * kept in its own slot. LoadFrom reads a pattern instance element and fills the slots from its
 * children by child name. SaveTo writes the filled slots back as named children, and Clone copies
 * them into a new item. GetElement follows a path of child names down through these slots. Every
 * slot setter makes this item the Parent of the element it receives, so loading, cloning and
 * direct assignment all leave the same parent links. Child picks one filled slot by a fixed
 * priority.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The slots are independent, so several can be filled at the same time. The Child property and
	/// the save order decide which filled slot wins or comes first.
	/// </summary>
	public class LayoutBaseCellItemElement : LayoutBaseTableItemElement, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Each field holds one child slot, and null means the slot is empty. The fields are only
		/// written through Initialize or the matching property setter, and the setter is what sets
		/// the child's Parent.
		/// </summary>
		private LayoutTableElement m_Table;
		private LayoutGridElement m_Grid;
		private LayoutTabElement m_Tab;
		private LayoutGroupElement m_Group;
		private LayoutDataItemElement m_Data;
		private LayoutUCItemElement m_Uc;
		private LayoutUCWebItemElement m_Ucw;
		private LayoutActionItemElement m_Action;
		private LayoutTextblockElement m_Textblock;
		private LayoutImageElement m_Image;
		private LayoutSearchElement m_Search;
		private LayoutOneContentElement m_OneContent;
		private LayoutAllContentElement m_AllContent;
		private LayoutComponentElement m_Component;
		private LayoutHtmlElement m_Html;
		private LayoutActionGroupBlockElement m_Actiongroup;
		private LayoutSimpleGridElement m_Simplegrid;
		private LayoutErrorViewerElement m_Errorviewer;
		private LayoutContentPlaceHolderElement m_Contentholder;
		private LayoutEmbeddedPageElement m_Embeddedpage;
		private LayoutHyperLinkElement m_Hyperlink;
		private LayoutHorizontalRuleElement m_Horizontalrule;
		private LayoutSectionElement m_Section;

		/// <summary>
		/// Runs Initialize so that a new item starts with every slot empty, on top of whatever the
		/// base Initialize sets up.
		/// </summary>
		public LayoutBaseCellItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// Calls the base Initialize first, then clears all 23 slots. LoadFrom calls this before it
		/// reads anything, so slots filled by an earlier load do not survive a reload. Any new slot
		/// must also be cleared here.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			m_Table = null;
			m_Grid = null;
			m_Tab = null;
			m_Group = null;
			m_Data = null;
			m_Uc = null;
			m_Ucw = null;
			m_Action = null;
			m_Textblock = null;
			m_Image = null;
			m_Search = null;
			m_OneContent = null;
			m_AllContent = null;
			m_Component = null;
			m_Html = null;
			m_Actiongroup = null;
			m_Simplegrid = null;
			m_Errorviewer = null;
			m_Contentholder = null;
			m_Embeddedpage = null;
			m_Hyperlink = null;
			m_Horizontalrule = null;
			m_Section = null;
		}

		/// <summary>
		/// Every slot property uses the same pattern: the setter stores the value and, when it is
		/// not null, sets its Parent to this item. Setting null empties the slot and touches no
		/// Parent. Replacing an element leaves the old element's Parent unchanged.
		/// </summary>
		public LayoutTableElement Table
		{
			get { return m_Table; }
			set 
			{
				m_Table = value;
				if (m_Table != null)
				{
					m_Table.Parent = this;
				}
			}
		}

		/// <summary>
		/// Same store-and-reparent pattern as Table.
		/// </summary>
		public LayoutGridElement Grid
		{
			get { return m_Grid; }
			set 
			{
				m_Grid = value;
				if (m_Grid != null)
				{
					m_Grid.Parent = this;
				}
			}
		}

		public LayoutTabElement Tab
		{
			get { return m_Tab; }
			set 
			{
				m_Tab = value;
				if (m_Tab != null)
				{
					m_Tab.Parent = this;
				}
			}
		}

		public LayoutGroupElement Group
		{
			get { return m_Group; }
			set 
			{
				m_Group = value;
				if (m_Group != null)
				{
					m_Group.Parent = this;
				}
			}
		}

		/// <summary>
		/// Same store-and-reparent pattern as the other slots.
		/// </summary>
		public LayoutDataItemElement Data
		{
			get { return m_Data; }
			set 
			{
				m_Data = value;
				if (m_Data != null)
				{
					m_Data.Parent = this;
				}
			}
		}

		public LayoutUCItemElement Uc
		{
			get { return m_Uc; }
			set 
			{
				m_Uc = value;
				if (m_Uc != null)
				{
					m_Uc.Parent = this;
				}
			}
		}

		public LayoutUCWebItemElement Ucw
		{
			get { return m_Ucw; }
			set 
			{
				m_Ucw = value;
				if (m_Ucw != null)
				{
					m_Ucw.Parent = this;
				}
			}
		}

		public LayoutActionItemElement Action
		{
			get { return m_Action; }
			set 
			{
				m_Action = value;
				if (m_Action != null)
				{
					m_Action.Parent = this;
				}
			}
		}

		public LayoutTextblockElement Textblock
		{
			get { return m_Textblock; }
			set 
			{
				m_Textblock = value;
				if (m_Textblock != null)
				{
					m_Textblock.Parent = this;
				}
			}
		}

		public LayoutImageElement Image
		{
			get { return m_Image; }
			set 
			{
				m_Image = value;
				if (m_Image != null)
				{
					m_Image.Parent = this;
				}
			}
		}

		public LayoutSearchElement Search
		{
			get { return m_Search; }
			set 
			{
				m_Search = value;
				if (m_Search != null)
				{
					m_Search.Parent = this;
				}
			}
		}

		public LayoutOneContentElement OneContent
		{
			get { return m_OneContent; }
			set 
			{
				m_OneContent = value;
				if (m_OneContent != null)
				{
					m_OneContent.Parent = this;
				}
			}
		}

		public LayoutAllContentElement AllContent
		{
			get { return m_AllContent; }
			set 
			{
				m_AllContent = value;
				if (m_AllContent != null)
				{
					m_AllContent.Parent = this;
				}
			}
		}

		public LayoutComponentElement Component
		{
			get { return m_Component; }
			set 
			{
				m_Component = value;
				if (m_Component != null)
				{
					m_Component.Parent = this;
				}
			}
		}

		public LayoutHtmlElement Html
		{
			get { return m_Html; }
			set 
			{
				m_Html = value;
				if (m_Html != null)
				{
					m_Html.Parent = this;
				}
			}
		}

		public LayoutActionGroupBlockElement Actiongroup
		{
			get { return m_Actiongroup; }
			set 
			{
				m_Actiongroup = value;
				if (m_Actiongroup != null)
				{
					m_Actiongroup.Parent = this;
				}
			}
		}

		public LayoutSimpleGridElement Simplegrid
		{
			get { return m_Simplegrid; }
			set 
			{
				m_Simplegrid = value;
				if (m_Simplegrid != null)
				{
					m_Simplegrid.Parent = this;
				}
			}
		}

		public LayoutErrorViewerElement Errorviewer
		{
			get { return m_Errorviewer; }
			set 
			{
				m_Errorviewer = value;
				if (m_Errorviewer != null)
				{
					m_Errorviewer.Parent = this;
				}
			}
		}

		public LayoutContentPlaceHolderElement Contentholder
		{
			get { return m_Contentholder; }
			set 
			{
				m_Contentholder = value;
				if (m_Contentholder != null)
				{
					m_Contentholder.Parent = this;
				}
			}
		}

		public LayoutEmbeddedPageElement Embeddedpage
		{
			get { return m_Embeddedpage; }
			set 
			{
				m_Embeddedpage = value;
				if (m_Embeddedpage != null)
				{
					m_Embeddedpage.Parent = this;
				}
			}
		}

		public LayoutHyperLinkElement Hyperlink
		{
			get { return m_Hyperlink; }
			set 
			{
				m_Hyperlink = value;
				if (m_Hyperlink != null)
				{
					m_Hyperlink.Parent = this;
				}
			}
		}

		public LayoutHorizontalRuleElement Horizontalrule
		{
			get { return m_Horizontalrule; }
			set 
			{
				m_Horizontalrule = value;
				if (m_Horizontalrule != null)
				{
					m_Horizontalrule.Parent = this;
				}
			}
		}

		/// <summary>
		/// This is the last slot; Child, SaveTo, Clone and GetElement all check it after the
		/// others.
		/// </summary>
		public LayoutSectionElement Section
		{
			get { return m_Section; }
			set 
			{
				m_Section = value;
				if (m_Section != null)
				{
					m_Section.Parent = this;
				}
			}
		}

		/// <summary>
		/// Returns the first filled slot, checked in declaration order, as the interface type. For
		/// example, if both Grid and Image are set, Grid is returned and Image cannot be reached
		/// through this property.
		/// </summary>
		public IWorkWithDevicesInstanceElement Child
		{
			get 
			{
				// The order of these checks is the priority. Moving a line changes which child
				// callers see whenever more than one slot is filled.
				if (Table != null) { return Table; }
				if (Grid != null) { return Grid; }
				if (Tab != null) { return Tab; }
				if (Group != null) { return Group; }
				if (Data != null) { return Data; }
				if (Uc != null) { return Uc; }
				if (Ucw != null) { return Ucw; }
				if (Action != null) { return Action; }
				if (Textblock != null) { return Textblock; }
				if (Image != null) { return Image; }
				if (Search != null) { return Search; }
				if (OneContent != null) { return OneContent; }
				if (AllContent != null) { return AllContent; }
				if (Component != null) { return Component; }
				if (Html != null) { return Html; }
				if (Actiongroup != null) { return Actiongroup; }
				if (Simplegrid != null) { return Simplegrid; }
				if (Errorviewer != null) { return Errorviewer; }
				if (Contentholder != null) { return Contentholder; }
				if (Embeddedpage != null) { return Embeddedpage; }
				if (Hyperlink != null) { return Hyperlink; }
				if (Horizontalrule != null) { return Horizontalrule; }
				if (Section != null) { return Section; }
                // Reached only when all 23 slots are empty, so callers must handle a null child.
                return null;
			}
		}
		
		/// <summary>
		/// Rebuilds this item from a pattern instance element. It resets all state, lets the base
		/// class read its part, then builds one typed child for each known child name.
		/// </summary>
		internal override void LoadFrom(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			// InternalPath is copied from the source element before anything else happens.
			InternalPath = element.InternalPath;
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Clearing runs before the base load, so the base class reads into a freshly reset
			// object and no slot from an earlier load remains.
			Initialize();

			base.LoadFrom(element);
			// The element name is taken from the source so that the loaded item keeps the name it
			// was stored under.
			m_ElementName = element.Name;
			
			// Children are handled in document order. When two children share a name, the later
			// one overwrites the slot, because each case assigns through the setter.
			foreach (Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement in element.Children)
			{
				// Names are matched case-sensitively, for example "oneContent" and "allContent"
				// with capital C. Children with names not listed here are skipped without an
				// error.
				switch (itemElement.Name)
				{
					case "table":
					{
						// Each case follows the same steps: create the typed element, let it load
						// itself from the child, then assign it through the property so that its
						// Parent is set.
						LayoutTableElement tableElement = new LayoutTableElement();
						tableElement.LoadFrom(itemElement);
						this.Table = tableElement;
						break;
					}
					case "grid":
					{
						LayoutGridElement gridElement = new LayoutGridElement();
						gridElement.LoadFrom(itemElement);
						this.Grid = gridElement;
						break;
					}
					case "tab":
					{
						LayoutTabElement tabElement = new LayoutTabElement();
						tabElement.LoadFrom(itemElement);
						this.Tab = tabElement;
						break;
					}
					case "group":
					{
						LayoutGroupElement groupElement = new LayoutGroupElement();
						groupElement.LoadFrom(itemElement);
						this.Group = groupElement;
						break;
					}
					case "data":
					{
						LayoutDataItemElement dataElement = new LayoutDataItemElement();
						dataElement.LoadFrom(itemElement);
						this.Data = dataElement;
						break;
					}
					case "uc":
					{
						LayoutUCItemElement ucElement = new LayoutUCItemElement();
						ucElement.LoadFrom(itemElement);
						this.Uc = ucElement;
						break;
					}
					case "ucw":
					{
						LayoutUCWebItemElement ucwElement = new LayoutUCWebItemElement();
						ucwElement.LoadFrom(itemElement);
						this.Ucw = ucwElement;
						break;
					}
					case "action":
					{
						LayoutActionItemElement actionElement = new LayoutActionItemElement();
						actionElement.LoadFrom(itemElement);
						this.Action = actionElement;
						break;
					}
					case "textblock":
					{
						LayoutTextblockElement textblockElement = new LayoutTextblockElement();
						textblockElement.LoadFrom(itemElement);
						this.Textblock = textblockElement;
						break;
					}
					case "image":
					{
						LayoutImageElement imageElement = new LayoutImageElement();
						imageElement.LoadFrom(itemElement);
						this.Image = imageElement;
						break;
					}
					case "search":
					{
						LayoutSearchElement searchElement = new LayoutSearchElement();
						searchElement.LoadFrom(itemElement);
						this.Search = searchElement;
						break;
					}
					case "oneContent":
					{
						LayoutOneContentElement oneContentElement = new LayoutOneContentElement();
						oneContentElement.LoadFrom(itemElement);
						this.OneContent = oneContentElement;
						break;
					}
					case "allContent":
					{
						LayoutAllContentElement allContentElement = new LayoutAllContentElement();
						allContentElement.LoadFrom(itemElement);
						this.AllContent = allContentElement;
						break;
					}
					case "component":
					{
						LayoutComponentElement componentElement = new LayoutComponentElement();
						componentElement.LoadFrom(itemElement);
						this.Component = componentElement;
						break;
					}
					case "html":
					{
						LayoutHtmlElement htmlElement = new LayoutHtmlElement();
						htmlElement.LoadFrom(itemElement);
						this.Html = htmlElement;
						break;
					}
					case "actiongroup":
					{
						LayoutActionGroupBlockElement actiongroupElement = new LayoutActionGroupBlockElement();
						actiongroupElement.LoadFrom(itemElement);
						this.Actiongroup = actiongroupElement;
						break;
					}
					case "simplegrid":
					{
						LayoutSimpleGridElement simplegridElement = new LayoutSimpleGridElement();
						simplegridElement.LoadFrom(itemElement);
						this.Simplegrid = simplegridElement;
						break;
					}
					case "errorviewer":
					{
						LayoutErrorViewerElement errorviewerElement = new LayoutErrorViewerElement();
						errorviewerElement.LoadFrom(itemElement);
						this.Errorviewer = errorviewerElement;
						break;
					}
					case "contentholder":
					{
						LayoutContentPlaceHolderElement contentholderElement = new LayoutContentPlaceHolderElement();
						contentholderElement.LoadFrom(itemElement);
						this.Contentholder = contentholderElement;
						break;
					}
					case "embeddedpage":
					{
						LayoutEmbeddedPageElement embeddedpageElement = new LayoutEmbeddedPageElement();
						embeddedpageElement.LoadFrom(itemElement);
						this.Embeddedpage = embeddedpageElement;
						break;
					}
					case "hyperlink":
					{
						LayoutHyperLinkElement hyperlinkElement = new LayoutHyperLinkElement();
						hyperlinkElement.LoadFrom(itemElement);
						this.Hyperlink = hyperlinkElement;
						break;
					}
					case "horizontalrule":
					{
						LayoutHorizontalRuleElement horizontalruleElement = new LayoutHorizontalRuleElement();
						horizontalruleElement.LoadFrom(itemElement);
						this.Horizontalrule = horizontalruleElement;
						break;
					}
					case "section":
					{
						LayoutSectionElement sectionElement = new LayoutSectionElement();
						sectionElement.LoadFrom(itemElement);
						this.Section = sectionElement;
						break;
					}
				}

			}



		}

		/// <summary>
		/// Writes this item into a pattern instance element: the base attributes first, then one
		/// named child for each filled slot. The names match those that LoadFrom and GetElement
		/// recognise, so a save followed by a load gives back the same slots.
		/// </summary>
		internal override void SaveTo(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Initialize is called on the target before anything is written into it.
			element.Initialize();

			// The base class writes its own attributes before the serializing marker is set and
			// before any child is added.
			base.SaveTo(element);

            // Marks the target as being serialized while the children are added. The marker is set
            // silently and removed at the end of the method.
            element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			// Each filled slot adds a new child under its fixed name and lets the slot element
			// save itself into it. Children are written in this order, which matches the priority
			// order used by Child.
			if (m_Table != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("table");
				m_Table.SaveTo(itemElement);
			}
			if (m_Grid != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("grid");
				m_Grid.SaveTo(itemElement);
			}
			if (m_Tab != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("tab");
				m_Tab.SaveTo(itemElement);
			}
			if (m_Group != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("group");
				m_Group.SaveTo(itemElement);
			}
			if (m_Data != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("data");
				m_Data.SaveTo(itemElement);
			}
			if (m_Uc != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("uc");
				m_Uc.SaveTo(itemElement);
			}
			if (m_Ucw != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("ucw");
				m_Ucw.SaveTo(itemElement);
			}
			if (m_Action != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("action");
				m_Action.SaveTo(itemElement);
			}
			if (m_Textblock != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("textblock");
				m_Textblock.SaveTo(itemElement);
			}
			if (m_Image != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("image");
				m_Image.SaveTo(itemElement);
			}
			if (m_Search != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("search");
				m_Search.SaveTo(itemElement);
			}
			if (m_OneContent != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("oneContent");
				m_OneContent.SaveTo(itemElement);
			}
			if (m_AllContent != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("allContent");
				m_AllContent.SaveTo(itemElement);
			}
			if (m_Component != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("component");
				m_Component.SaveTo(itemElement);
			}
			if (m_Html != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("html");
				m_Html.SaveTo(itemElement);
			}
			if (m_Actiongroup != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("actiongroup");
				m_Actiongroup.SaveTo(itemElement);
			}
			if (m_Simplegrid != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("simplegrid");
				m_Simplegrid.SaveTo(itemElement);
			}
			if (m_Errorviewer != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("errorviewer");
				m_Errorviewer.SaveTo(itemElement);
			}
			if (m_Contentholder != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("contentholder");
				m_Contentholder.SaveTo(itemElement);
			}
			if (m_Embeddedpage != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("embeddedpage");
				m_Embeddedpage.SaveTo(itemElement);
			}
			if (m_Hyperlink != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("hyperlink");
				m_Hyperlink.SaveTo(itemElement);
			}
			if (m_Horizontalrule != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("horizontalrule");
				m_Horizontalrule.SaveTo(itemElement);
			}
			if (m_Section != null)
			{
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement itemElement = element.Children.AddNewElement("section");
				m_Section.SaveTo(itemElement);
			}

			// InternalPath is read back from the target only after all children have been added.
			InternalPath = element.InternalPath;

            // Removes the serializing marker set before the children were written, again silently.
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes one attribute silently, but only when the value is not null and the caller says
		/// it is not the default. For example, a null value or isAttDefault set to true writes
		/// nothing.
		/// </summary>
		private void SaveAttribute(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		
		/// <summary>
		/// Builds a new item with the same Id and gives it a clone of each filled slot. The clones
		/// are assigned through the setters, so their Parent is the new item and not this one.
		/// </summary>
		public LayoutBaseCellItemElement Clone()
		{
			LayoutBaseCellItemElement newElement = new LayoutBaseCellItemElement();
			// Id is the only value copied from the base state here.
			newElement.Id = this.Id;

			if (this.Table != null)
			{
				// Each slot element clones itself. The new tree shares no slot elements with the
				// source.
				newElement.Table = this.Table.Clone();
			}
			if (this.Grid != null)
			{
				newElement.Grid = this.Grid.Clone();
			}
			if (this.Tab != null)
			{
				newElement.Tab = this.Tab.Clone();
			}
			if (this.Group != null)
			{
				newElement.Group = this.Group.Clone();
			}
			if (this.Data != null)
			{
				newElement.Data = this.Data.Clone();
			}
			if (this.Uc != null)
			{
				newElement.Uc = this.Uc.Clone();
			}
			if (this.Ucw != null)
			{
				newElement.Ucw = this.Ucw.Clone();
			}
			if (this.Action != null)
			{
				newElement.Action = this.Action.Clone();
			}
			if (this.Textblock != null)
			{
				newElement.Textblock = this.Textblock.Clone();
			}
			if (this.Image != null)
			{
				newElement.Image = this.Image.Clone();
			}
			if (this.Search != null)
			{
				newElement.Search = this.Search.Clone();
			}
			if (this.OneContent != null)
			{
				newElement.OneContent = this.OneContent.Clone();
			}
			if (this.AllContent != null)
			{
				newElement.AllContent = this.AllContent.Clone();
			}
			if (this.Component != null)
			{
				newElement.Component = this.Component.Clone();
			}
			if (this.Html != null)
			{
				newElement.Html = this.Html.Clone();
			}
			if (this.Actiongroup != null)
			{
				newElement.Actiongroup = this.Actiongroup.Clone();
			}
			if (this.Simplegrid != null)
			{
				newElement.Simplegrid = this.Simplegrid.Clone();
			}
			if (this.Errorviewer != null)
			{
				newElement.Errorviewer = this.Errorviewer.Clone();
			}
			if (this.Contentholder != null)
			{
				newElement.Contentholder = this.Contentholder.Clone();
			}
			if (this.Embeddedpage != null)
			{
				newElement.Embeddedpage = this.Embeddedpage.Clone();
			}
			if (this.Hyperlink != null)
			{
				newElement.Hyperlink = this.Hyperlink.Clone();
			}
			if (this.Horizontalrule != null)
			{
				newElement.Horizontalrule = this.Horizontalrule.Clone();
			}
			if (this.Section != null)
			{
				newElement.Section = this.Section.Clone();
			}

			return newElement;
		}
		
		/// <summary>
		/// The explicit interface Clone passes through to the typed Clone, so both return the same
		/// kind of copy.
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Resolves a path of child names down through the slot tree. It handles the first segment
		/// here and gives the rest of the list to the chosen child. The list is changed in place,
		/// because one segment is removed at each level.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			// An empty path means this item itself was asked for. This is also how the walk stops
			// once every segment has been used.
			if (path.Count == 0) { return this; }
			string name;
			int itemIndex;
			// ParseChildPath splits the segment into a name and an index; only the name is used to
			// choose a slot.
			WorkWithDevicesInstance.ParseChildPath(path[0], out name, out itemIndex);
			// The segment is removed before the call goes down a level, so the child sees only the
			// rest of the path. The caller's list is shorter after the call.
			path.RemoveAt(0);
			// The names match those used by LoadFrom and SaveTo. A known name whose slot is empty
			// falls through to return null.
			switch (name)
			{
				case "table":
				{
					if (this.Table != null) { return this.Table.GetElement(path); }
					break;
				}
				case "grid":
				{
					if (this.Grid != null) { return this.Grid.GetElement(path); }
					break;
				}
				case "tab":
				{
					if (this.Tab != null) { return this.Tab.GetElement(path); }
					break;
				}
				case "group":
				{
					if (this.Group != null) { return this.Group.GetElement(path); }
					break;
				}
				case "data":
				{
					if (this.Data != null) { return this.Data.GetElement(path); }
					break;
				}
				case "uc":
				{
					if (this.Uc != null) { return this.Uc.GetElement(path); }
					break;
				}
				case "ucw":
				{
					if (this.Ucw != null) { return this.Ucw.GetElement(path); }
					break;
				}
				case "action":
				{
					if (this.Action != null) { return this.Action.GetElement(path); }
					break;
				}
				case "textblock":
				{
					if (this.Textblock != null) { return this.Textblock.GetElement(path); }
					break;
				}
				case "image":
				{
					if (this.Image != null) { return this.Image.GetElement(path); }
					break;
				}
				case "search":
				{
					if (this.Search != null) { return this.Search.GetElement(path); }
					break;
				}
				case "oneContent":
				{
					if (this.OneContent != null) { return this.OneContent.GetElement(path); }
					break;
				}
				case "allContent":
				{
					if (this.AllContent != null) { return this.AllContent.GetElement(path); }
					break;
				}
				case "component":
				{
					if (this.Component != null) { return this.Component.GetElement(path); }
					break;
				}
				case "html":
				{
					if (this.Html != null) { return this.Html.GetElement(path); }
					break;
				}
				case "actiongroup":
				{
					if (this.Actiongroup != null) { return this.Actiongroup.GetElement(path); }
					break;
				}
				case "simplegrid":
				{
					if (this.Simplegrid != null) { return this.Simplegrid.GetElement(path); }
					break;
				}
				case "errorviewer":
				{
					if (this.Errorviewer != null) { return this.Errorviewer.GetElement(path); }
					break;
				}
				case "contentholder":
				{
					if (this.Contentholder != null) { return this.Contentholder.GetElement(path); }
					break;
				}
				case "embeddedpage":
				{
					if (this.Embeddedpage != null) { return this.Embeddedpage.GetElement(path); }
					break;
				}
				case "hyperlink":
				{
					if (this.Hyperlink != null) { return this.Hyperlink.GetElement(path); }
					break;
				}
				case "horizontalrule":
				{
					if (this.Horizontalrule != null) { return this.Horizontalrule.GetElement(path); }
					break;
				}
				case "section":
				{
					if (this.Section != null) { return this.Section.GetElement(path); }
					break;
				}
				// A name that is not one of the 23 slot names throws and names both the segment
				// and this type. For example, "Table" with a capital T throws instead of returning
				// null.
				default:
				{
					throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", name, this.GetType()));
				}
			}
			// Reached when the name was valid but its slot is empty.
			return null;
		}

		/// <summary>
		/// Always returns the same fixed label, whatever the slots contain.
		/// </summary>
		public override string ToString()
		{
			return "(item)";
		}
	}
}
