/*
 * Models a tab layout element in a work-with-devices pattern instance. Each setting lives in a
 * field paired with an "is default" flag; the public setters of those settings clear the flag, and
 * SaveTo writes only attributes whose flag is cleared and whose value is non-null. LoadFrom resets
 * everything through Initialize, reads each attribute together with its default flag, then builds
 * one LayoutTabItemElement per "item" child. The items collection's ItemAdded handler makes this
 * element the Parent of every added item. Image settings are persisted as KBObjectReference values
 * and resolved lazily through Instance.Model, so they need Parent to be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The explicit interface members for Parent, Items and Clone forward to the public members of
	/// the same name.
	/// </summary>
	public class LayoutTabElement : ILayoutElement, IWorkWithDevicesInstanceElement
	{
		#region " Constants "

		#region " InvisibleModeValue "

		/// <summary>
		/// Values stored in InvisibleMode; the InvisibleMode setter does not check the value
		/// against this list.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}

		#endregion

		#region " TabsBehaviorValue "

		/// <summary>
		/// Values stored in TabsBehavior; the TabsBehavior setter does not check the value against
		/// this list.
		/// </summary>
		public static class TabsBehaviorValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string ShowMoreButton = "Show More Button";
			public const string Scroll = "Scroll";
		}

		#endregion

		#endregion

		#region " Variables "

		/// <summary>
		/// Holds "&lt;Unknown&gt;" until LoadFrom copies the loaded element's Name into it.
		/// </summary>
		protected string m_ElementName = "<Unknown>";
		private string m_Id = "";
		/// <summary>
		/// Each m_Is...Default flag stays true until the value is assigned through its property or
		/// loaded as a non-default attribute; while it is true, SaveTo omits the attribute.
		/// </summary>
		private bool m_IsIdDefault = true;
		private string m_ControlName = "";
		private bool m_IsControlNameDefault = true;
		private PatternThemeClassReference m_Class = null;
		private bool m_IsClassDefault = true;
		private bool m_Visible = true;
		private bool m_IsVisibleDefault = true;
		private string m_InvisibleMode = InvisibleModeValue.KeepSpace;
		private bool m_IsInvisibleModeDefault = true;
		private bool m_Enabled = true;
		private bool m_IsEnabledDefault = true;
		private string m_TabsBehavior = TabsBehaviorValue.PlatformDefault;
		private bool m_IsTabsBehaviorDefault = true;
		/// <summary>
		/// Each image setting keeps both the resolved Image and its KBObjectReference. The
		/// reference is what gets saved, and the Image acts as a cache filled on the first read.
		/// </summary>
		private CaldaTro.Common.Objects.Image m_MoreButtonSelectedImage = null;
		private KBObjectReference m_MoreButtonSelectedImageReference = null;
		private bool m_IsMoreButtonSelectedImageDefault = true;
		private CaldaTro.Common.Objects.Image m_MoreButtonUnselectedImage = null;
		private KBObjectReference m_MoreButtonUnselectedImageReference = null;
		private bool m_IsMoreButtonUnselectedImageDefault = true;
		private CaldaTro.Common.Objects.Image m_ScrollLeftIndicator = null;
		private KBObjectReference m_ScrollLeftIndicatorReference = null;
		private bool m_IsScrollLeftIndicatorDefault = true;
		private CaldaTro.Common.Objects.Image m_ScrollRightIndicator = null;
		private KBObjectReference m_ScrollRightIndicatorReference = null;
		private bool m_IsScrollRightIndicatorDefault = true;
		private bool m_HistoryManagement = false;
		private bool m_IsHistoryManagementDefault = true;
		/// <summary>
		/// Initialize replaces this collection, so a collection reference obtained from Items
		/// before a LoadFrom no longer reflects the element afterwards.
		/// </summary>
		private BaseCollection<LayoutTabItemElement> m_Items;
		private IWorkWithDevicesInstanceElement m_Parent;

		#endregion
		#region " Constructors "

		public LayoutTabElement()
		{
			// Initialize must run before any other use, because it creates the items collection
			// and subscribes the handler that sets each item's Parent.
			Initialize();
		}

		public LayoutTabElement(string id)
		{
			Initialize();

			// Going through the property marks Id as non-default, so a non-null id passed here is
			// written by SaveTo.
			Id = id;
		}

		#endregion

		/// <summary>
		/// Resets every setting and its default flag, then installs a new empty items collection
		/// with Items_ItemAdded subscribed. Parent and InternalPath are not touched, so an element
		/// that is reloaded stays attached to its parent.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = "";
			m_IsIdDefault = true;
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_InvisibleMode = InvisibleModeValue.KeepSpace;
			m_IsInvisibleModeDefault = true;
			m_Enabled = true;
			m_IsEnabledDefault = true;
			m_TabsBehavior = TabsBehaviorValue.PlatformDefault;
			m_IsTabsBehaviorDefault = true;
			m_MoreButtonSelectedImage = null;
			m_MoreButtonSelectedImageReference = null;
			m_IsMoreButtonSelectedImageDefault = true;
			m_MoreButtonUnselectedImage = null;
			m_MoreButtonUnselectedImageReference = null;
			m_IsMoreButtonUnselectedImageDefault = true;
			m_ScrollLeftIndicator = null;
			m_ScrollLeftIndicatorReference = null;
			m_IsScrollLeftIndicatorDefault = true;
			m_ScrollRightIndicator = null;
			m_ScrollRightIndicatorReference = null;
			m_IsScrollRightIndicatorDefault = true;
			m_HistoryManagement = false;
			m_IsHistoryManagementDefault = true;
			m_Items = new BaseCollection<LayoutTabItemElement>();
			m_Items.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutTabItemElement>>(Items_ItemAdded);
		}

		#region " Properties "


		#region " Instance "


		/// <summary>
		/// Reads through Parent, so it throws NullReferenceException while Parent is null. The
		/// Class property and the lazy image getters depend on it.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get
			{
				return Parent.Instance;
			}
		}


		#endregion
		#region " Parent "


		public IWorkWithDevicesInstanceElement Parent
		{
			get
			{
				return m_Parent;
			}
			// Initialize does not reset this value.
			internal set
			{
				m_Parent = value;
			}
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get
			{
				return Parent;
			}
		}


		#endregion
		#region " ElementName "


		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
		}


		#endregion
		#region " Id "


		public string Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}


		#endregion
		#region " ControlName "


		public string ControlName
		{
			get
			{
				return m_ControlName;
			}
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}


		#endregion
		#region " Class "

		/// <summary>
		/// Stores the reference exactly as given, with no model lookup, whereas Class converts to
		/// and from a string through Instance.Model.
		/// </summary>
		public PatternThemeClassReference ClassReference
		{
			get
			{
				return m_Class;
			}
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}
		
		public string Class
		{
			get
			{
				// Returns an empty string, not null, when no class is set.
				if (m_Class != null)
					return m_Class.ToString(Instance.Model);
				else
					return string.Empty;
			}
			set
			{
				// A null assignment is ignored: m_Class and its default flag keep their current
				// values. Clearing the class is done through ClassReference.
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}


		#endregion
		#region " Visible "


		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}


		#endregion
		#region " InvisibleMode "


		public string InvisibleMode
		{
			get
			{
				return m_InvisibleMode;
			}
			set
			{
				m_InvisibleMode = value;
				m_IsInvisibleModeDefault = false;
			}
		}


		#endregion
		#region " Enabled "


		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
				m_IsEnabledDefault = false;
			}
		}


		#endregion
		#region " TabsBehavior "


		public string TabsBehavior
		{
			get
			{
				return m_TabsBehavior;
			}
			set
			{
				m_TabsBehavior = value;
				m_IsTabsBehaviorDefault = false;
			}
		}


		#endregion
		#region " MoreButtonSelectedImage "

		public CaldaTro.Common.Objects.Image MoreButtonSelectedImage
		{
			get
			{
				// After LoadFrom only the reference is populated, so the first read fetches the
				// object from Instance.Model and caches it. If the lookup yields null, every later
				// read repeats it, and a non-Image result fails the cast.
				if (m_MoreButtonSelectedImage == null && m_MoreButtonSelectedImageReference != null)
				{
					m_MoreButtonSelectedImage = (CaldaTro.Common.Objects.Image)m_MoreButtonSelectedImageReference.GetKBObject(Instance.Model);
				}
				return m_MoreButtonSelectedImage;
			}
			set
			{
				// Keeps the image and its reference in step. Assigning null clears both but still
				// marks the setting non-default; because the reference is null, SaveAttribute
				// writes nothing for it.
				m_MoreButtonSelectedImage = value;
				if (value != null)
				{
					m_MoreButtonSelectedImageReference = new KBObjectReference(value);
				}
				else
				{
					m_MoreButtonSelectedImageReference = null;
				}
				m_IsMoreButtonSelectedImageDefault = false;
			}
		}

		/// <summary>
		/// Null when no image is set or the reference cannot be resolved. Reading it can trigger
		/// the lazy lookup.
		/// </summary>
		public string MoreButtonSelectedImageName
		{
			get
			{
				if (MoreButtonSelectedImage != null)
					return MoreButtonSelectedImage.Name;
				else
					return null;
			}
		}


		#endregion
		#region " MoreButtonUnselectedImage "

		public CaldaTro.Common.Objects.Image MoreButtonUnselectedImage
		{
			get
			{
				// Uses the same lazy resolution as MoreButtonSelectedImage, cached in its own
				// field.
				if (m_MoreButtonUnselectedImage == null && m_MoreButtonUnselectedImageReference != null)
				{
					m_MoreButtonUnselectedImage = (CaldaTro.Common.Objects.Image)m_MoreButtonUnselectedImageReference.GetKBObject(Instance.Model);
				}
				return m_MoreButtonUnselectedImage;
			}
			set
			{
				m_MoreButtonUnselectedImage = value;
				if (value != null)
				{
					m_MoreButtonUnselectedImageReference = new KBObjectReference(value);
				}
				else
				{
					m_MoreButtonUnselectedImageReference = null;
				}
				m_IsMoreButtonUnselectedImageDefault = false;
			}
		}

		public string MoreButtonUnselectedImageName
		{
			get
			{
				if (MoreButtonUnselectedImage != null)
					return MoreButtonUnselectedImage.Name;
				else
					return null;
			}
		}


		#endregion
		#region " ScrollLeftIndicator "

		public CaldaTro.Common.Objects.Image ScrollLeftIndicator
		{
			get
			{
				// Uses the same lazy resolution as MoreButtonSelectedImage, cached in its own
				// field.
				if (m_ScrollLeftIndicator == null && m_ScrollLeftIndicatorReference != null)
				{
					m_ScrollLeftIndicator = (CaldaTro.Common.Objects.Image)m_ScrollLeftIndicatorReference.GetKBObject(Instance.Model);
				}
				return m_ScrollLeftIndicator;
			}
			set
			{
				m_ScrollLeftIndicator = value;
				if (value != null)
				{
					m_ScrollLeftIndicatorReference = new KBObjectReference(value);
				}
				else
				{
					m_ScrollLeftIndicatorReference = null;
				}
				m_IsScrollLeftIndicatorDefault = false;
			}
		}

		public string ScrollLeftIndicatorName
		{
			get
			{
				if (ScrollLeftIndicator != null)
					return ScrollLeftIndicator.Name;
				else
					return null;
			}
		}


		#endregion
		#region " ScrollRightIndicator "

		public CaldaTro.Common.Objects.Image ScrollRightIndicator
		{
			get
			{
				// Uses the same lazy resolution as MoreButtonSelectedImage, cached in its own
				// field.
				if (m_ScrollRightIndicator == null && m_ScrollRightIndicatorReference != null)
				{
					m_ScrollRightIndicator = (CaldaTro.Common.Objects.Image)m_ScrollRightIndicatorReference.GetKBObject(Instance.Model);
				}
				return m_ScrollRightIndicator;
			}
			set
			{
				m_ScrollRightIndicator = value;
				if (value != null)
				{
					m_ScrollRightIndicatorReference = new KBObjectReference(value);
				}
				else
				{
					m_ScrollRightIndicatorReference = null;
				}
				m_IsScrollRightIndicatorDefault = false;
			}
		}

		public string ScrollRightIndicatorName
		{
			get
			{
				if (ScrollRightIndicator != null)
					return ScrollRightIndicator.Name;
				else
					return null;
			}
		}


		#endregion
		#region " HistoryManagement "


		public bool HistoryManagement
		{
			get
			{
				return m_HistoryManagement;
			}
			set
			{
				m_HistoryManagement = value;
				m_IsHistoryManagementDefault = false;
			}
		}


		#endregion
		#region " Items "


		public IBaseCollection<LayoutTabItemElement> Items
		{
			get
			{
				return m_Items;
			}
		}

		IEnumerable<ILayoutElement> ILayoutElement.Items
		{
			get
			{
				// Exposes the tab items to layout-wide code as ILayoutElement values.
				return Items.ConvertEnumerable<ILayoutElement>();
			}
		}

		/// <summary>
		/// Adding to m_Items raises ItemAdded, so the returned item already has this element as its
		/// Parent.
		/// </summary>
		public LayoutTabItemElement AddLayoutTabItem()
		{
			LayoutTabItemElement item = new LayoutTabItemElement();
			m_Items.Add(item);
			return item;
		}

		public LayoutTabItemElement AddLayoutTabItem(string id)
		{
			LayoutTabItemElement item = new LayoutTabItemElement(id);
			m_Items.Add(item);
			return item;
		}

		/// <summary>
		/// Compares Id with string equality, which is ordinal and case-sensitive; a null id matches
		/// items whose Id is null.
		/// </summary>
		public LayoutTabItemElement FindLayoutTabItem(string id)
		{
			return Items.Find(
				new Predicate<LayoutTabItemElement>(
					delegate(LayoutTabItemElement layoutTabItemElement)
					{
						bool isSameItem = (layoutTabItemElement.Id == id);
						return isSameItem;
					}
			));
		}

		private void Items_ItemAdded(object sender, CollectionItemEventArgs<LayoutTabItemElement> e)
		{
			// Runs for every addition, including those made by LoadFrom, Clone and the
			// AddLayoutTabItem methods. This keeps each item's Parent chain leading back to this
			// element.
			e.Data.Parent = this;
		}

		#endregion
		#region " InternalPath "


		/// <summary>
		/// Assigned by LoadFrom from the source element and by SaveTo from the target element.
		/// </summary>
		private string m_InternalPath;

		public string InternalPath
		{
			get
			{
				return m_InternalPath;
			}
			internal set
			{
				m_InternalPath = value;
			}
		}


		#endregion


		#endregion
		#region " Load/Save "
		#region " LoadFrom "


		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			// InternalPath is assigned before the type check, so an element of the wrong type
			// still changes it before the exception is thrown.
			InternalPath = element.InternalPath;
			if (element.Type != "LayoutTab")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutTab"));

			// Resetting only after validation leaves the current settings and items in place when
			// the element is rejected.
			Initialize();

			m_ElementName = element.Name;

			// Each value is read together with its default flag, so a later SaveTo writes back
			// exactly the attributes that were explicitly present.
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");

			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");

			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");

			m_TabsBehavior = element.Attributes.GetPropertyValue<string>("tabsBehavior");
			m_IsTabsBehaviorDefault = element.Attributes.IsPropertyDefault("tabsBehavior");

			// Only references are loaded here; the matching Image fields stay null until a getter
			// resolves them.
			m_MoreButtonSelectedImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("moreButtonSelectedImageReference");
			m_IsMoreButtonSelectedImageDefault = element.Attributes.IsPropertyDefault("moreButtonSelectedImageReference");

			m_MoreButtonUnselectedImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("moreButtonUnselectedImageReference");
			m_IsMoreButtonUnselectedImageDefault = element.Attributes.IsPropertyDefault("moreButtonUnselectedImageReference");

			m_ScrollLeftIndicatorReference = element.Attributes.GetPropertyValue<KBObjectReference>("scrollLeftIndicatorReference");
			m_IsScrollLeftIndicatorDefault = element.Attributes.IsPropertyDefault("scrollLeftIndicatorReference");

			m_ScrollRightIndicatorReference = element.Attributes.GetPropertyValue<KBObjectReference>("scrollRightIndicatorReference");
			m_IsScrollRightIndicatorDefault = element.Attributes.IsPropertyDefault("scrollRightIndicatorReference");

			m_HistoryManagement = element.Attributes.GetPropertyValue<bool>("historyManagement");
			m_IsHistoryManagementDefault = element.Attributes.IsPropertyDefault("historyManagement");

			// Children with any name other than "item" are skipped. Each item is loaded before it
			// is added, and the add then sets its Parent.
			foreach (PatternInstanceElement child in element.Children)
			{
				switch (child.Name)
				{
					case "item":
						{
							LayoutTabItemElement layoutTabItem = new LayoutTabItemElement();
							layoutTabItem.LoadFrom(child);
							Items.Add(layoutTabItem);
							break;
						}
				}
			}
		}


		#endregion
		#region " SaveTo "


		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutTab")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutTab"));

			// The target is reinitialized before anything is written, so attributes and children
			// come only from this object.
			element.Initialize();

			// The "PatternInstanceElementIsSerializing" attribute stays set while the attributes
			// and children are written, and is reset at the end.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			// Attributes whose default flag is still true are not written, so they load back as
			// defaults.
			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "tabsBehavior", m_TabsBehavior, m_IsTabsBehaviorDefault);
			SaveAttribute(element, "moreButtonSelectedImageReference", m_MoreButtonSelectedImageReference, m_IsMoreButtonSelectedImageDefault);
			SaveAttribute(element, "moreButtonUnselectedImageReference", m_MoreButtonUnselectedImageReference, m_IsMoreButtonUnselectedImageDefault);
			SaveAttribute(element, "scrollLeftIndicatorReference", m_ScrollLeftIndicatorReference, m_IsScrollLeftIndicatorDefault);
			SaveAttribute(element, "scrollRightIndicatorReference", m_ScrollRightIndicatorReference, m_IsScrollRightIndicatorDefault);
			SaveAttribute(element, "historyManagement", m_HistoryManagement, m_IsHistoryManagementDefault);

			if (m_Items != null)
			{
				// Writes one "item" child per item in collection order, which is the order
				// LoadFrom reads them back.
				foreach (LayoutTabItemElement layoutTabItem in Items)
				{
					PatternInstanceElement newDataElement = element.Children.AddNewElement("item");
					layoutTabItem.SaveTo(newDataElement);
				}
			}

			// InternalPath is read after the children have been written.
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Example: if Visible was never assigned, its flag is true and nothing is written; after
		/// Visible = false, the flag is false and "visible" is written as false. A non-default null
		/// value is still skipped.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion
		#endregion
		#region " Child Object Model "

		#region " Clone "


		/// <summary>
		/// Copies the settings through the public setters, so every setting becomes non-default in
		/// the copy. For example, an unset TabsBehavior is saved as "Platform Default" by the
		/// clone. ClassReference is shared rather than duplicated, and reading the image properties
		/// may resolve them through Instance. Items are cloned one by one, and each clone gets the
		/// new element as its Parent. Parent, ElementName and InternalPath are not copied.
		/// </summary>
		public LayoutTabElement Clone()
		{
			LayoutTabElement layoutTab = new LayoutTabElement();

			layoutTab.Id = Id;
			layoutTab.ControlName = ControlName;
			layoutTab.ClassReference = ClassReference;
			layoutTab.Visible = Visible;
			layoutTab.InvisibleMode = InvisibleMode;
			layoutTab.Enabled = Enabled;
			layoutTab.TabsBehavior = TabsBehavior;
			layoutTab.MoreButtonSelectedImage = MoreButtonSelectedImage;
			layoutTab.MoreButtonUnselectedImage = MoreButtonUnselectedImage;
			layoutTab.ScrollLeftIndicator = ScrollLeftIndicator;
			layoutTab.ScrollRightIndicator = ScrollRightIndicator;
			layoutTab.HistoryManagement = HistoryManagement;
			foreach (LayoutTabItemElement item in Items)
			{
				layoutTab.Items.Add(item.Clone());
			}

			return layoutTab;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}


		#endregion
		#region " GetElement "


		/// <summary>
		/// Consumes the list from the front and mutates it. The first segment is split by
		/// ParseChildPath into a child type and an index and then removed, and the rest of the path
		/// goes to that item. Example: type "item" with index 2 and three items recurses into
		/// Items[2], while index 3 or -1 returns null. Any other type throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;
			else
			{
				string childType;
				int childIndex;
				WorkWithDevicesInstance.ParseChildPath(path[0], out childType, out childIndex);
				path.RemoveAt(0);

				switch (childType)
				{
					case "item":
					{
						if ((Items != null) && (childIndex >= 0) && (childIndex < Items.Count))
							return Items[childIndex].GetElement(path);
						return null;
					}
				}
				throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, GetType()));
			}
		}


		#endregion

		#endregion

		#region " ToString "


		public override string ToString()
		{
			// Returns the empty string while ControlName is unset.
			return string.Format("{0}", ControlName);
		}


		#endregion
	}
}
