/*
 * Models one tab of a tab control in a device layout: its id, control name, theme classes,
 * caption, visibility, enabled state, selected and unselected images with their position, and one
 * child table holding the tab's contents. Each scalar value is paired with a default flag.
 * LoadFrom reads values and flags from a LayoutTabItem pattern element, and SaveTo writes only the
 * explicit ones before recursing into the table's "table" child element. Theme classes and images
 * are kept as references and resolved against the model of the owning instance, reached through
 * Parent, so those accessors need the item attached to a tab.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Common.Localization;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using System.Xml.Serialization;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutTabItemElement : ILayoutElement, IWorkWithDevicesInstanceElement
	{
		#region SD_LayoutTabItemElement

		protected string m_ElementName = "<Unknown>";
		private string m_Id = "";
		private bool m_IsIdDefault = true;
		private string m_ItemControlName = "";
		private bool m_IsItemControlNameDefault = true;
		/// <summary>
		/// Theme classes are held as reference objects; the SelClass and ItemClass string
		/// properties convert to and from them through the instance model.
		/// </summary>
		private PatternThemeClassReference m_SelClass = null;
		private bool m_IsSelClassDefault = true;
		private PatternThemeClassReference m_ItemClass = null;
		private bool m_IsItemClassDefault = true;
		private string m_Caption = "";
		private bool m_IsCaptionDefault = true;
		private bool m_ItemVisible = true;
		private bool m_IsItemVisibleDefault = true;
		private bool m_ItemEnabled = true;
		private bool m_IsItemEnabledDefault = true;
		/// <summary>
		/// m_Image is only a cache. m_ImageReference is what gets loaded and saved, and the Image
		/// getter fills the cache from it on demand. The unselected image follows the same scheme.
		/// </summary>
		private Image m_Image = null;
		private KBObjectReference m_ImageReference;
		private bool m_IsImageDefault = true;
		private Image m_UnselectedImage = null;
		private KBObjectReference m_UnselectedImageReference;
		private bool m_IsUnselectedImageDefault = true;
		private string m_ImagePosition = ImagePositionValue.PlatformDefault;
		private bool m_IsImagePositionDefault = true;
		/// <summary>
		/// Not null after construction or load, because Initialize creates a table and the Table
		/// setter rejects null.
		/// </summary>
		private LayoutTableElement m_Table = null;

		/// <summary>
		/// Accepted values for ImagePosition. The property stores a plain string, and its setter
		/// does not check the value against this list.
		/// </summary>
		public static class ImagePositionValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string AboveText = "Above Text";
			public const string BelowText = "Below Text";
			public const string BeforeText = "Before Text";
			public const string AfterText = "After Text";
			public const string BehindText = "Behind Text";
		}

		/// <summary>
		/// One-based position of this item in its parent tab's Items. The first item gives 1, and
		/// an item missing from the list gives IndexOf's -1 plus 1, which is 0. Reading it needs
		/// Parent set.
		/// </summary>
		public int ST_Index
		{
			get { return ((IList<LayoutTabItemElement>)this.Parent.Items).IndexOf(this) + 1; }
		}

		/// <summary>
		/// Exposes the table as the only layout child, or no children when Table is null.
		/// </summary>
		IEnumerable<ILayoutElement> ILayoutElement.Items
		{
			get { if (this.Table != null) yield return this.Table; }
		}

		public LayoutTabItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// Id is assigned through its setter, so it counts as explicit and SaveTo writes it even if
		/// it equals the initial value.
		/// </summary>
		public LayoutTabItemElement(string id)
		{
			Initialize();
			this.Id = id;
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Id = "";
			m_IsIdDefault = true;
			m_ItemControlName = "";
			m_IsItemControlNameDefault = true;
			m_SelClass = null;
			m_IsSelClassDefault = true;
			m_ItemClass = null;
			m_IsItemClassDefault = true;
			m_Caption = "";
			m_IsCaptionDefault = true;
			m_ItemVisible = true;
			m_IsItemVisibleDefault = true;
			m_ItemEnabled = true;
			m_IsItemEnabledDefault = true;
			m_Image = null;
			m_ImageReference = null;
			m_IsImageDefault = true;
			m_UnselectedImage = null;
			m_UnselectedImageReference = null;
			m_IsUnselectedImageDefault = true;
			m_ImagePosition = ImagePositionValue.PlatformDefault;
			m_IsImagePositionDefault = true;
			// A fresh empty table parented to this item is created on every reset, so LoadFrom
			// only replaces it when the source has a "table" child.
			m_Table = new LayoutTableElement();
			m_Table.Parent = this;
		}

		public WorkWithDevicesInstance Instance
		{
			get { return ((IWorkWithDevicesInstanceElement)this.Parent).Instance; }
		}

		private LayoutTabElement m_Parent = null;

		public LayoutTabElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return this.Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public string Id
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}

		public string ItemControlName
		{
			get { return m_ItemControlName; }
			set
			{
				m_ItemControlName = value;
				m_IsItemControlNameDefault = false;
			}
		}

		public PatternThemeClassReference SelClassReference
		{
			get { return m_SelClass; }
			set
			{
				m_SelClass = value;
				m_IsSelClassDefault = false;
			}
		}

		/// <summary>
		/// Returns the class reference rendered through the instance model, or an empty string when
		/// there is no reference. The setter ignores null, so it cannot clear the reference; only
		/// SelClassReference can. ItemClass behaves the same way.
		/// </summary>
		public string SelClass
		{
			get
			{
				if (this.SelClassReference != null)
				{
					return this.SelClassReference.ToString(this.Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					this.SelClassReference = new PatternThemeClassReference(this.Instance.Model, value);
					m_IsSelClassDefault = false;
				}
			}
		}

		public PatternThemeClassReference ItemClassReference
		{
			get { return m_ItemClass; }
			set
			{
				m_ItemClass = value;
				m_IsItemClassDefault = false;
			}
		}

		public string ItemClass
		{
			get
			{
				if (this.ItemClassReference != null)
				{
					return this.ItemClassReference.ToString(this.Instance.Model);
				}
				return string.Empty;
			}
			set
			{
				if (value != null)
				{
					this.ItemClassReference = new PatternThemeClassReference(this.Instance.Model, value);
					m_IsItemClassDefault = false;
				}
			}
		}

		public string Caption
		{
			get { return m_Caption; }
			set
			{
				m_Caption = value;
				m_IsCaptionDefault = false;
			}
		}

		public bool ItemVisible
		{
			get { return m_ItemVisible; }
			set
			{
				m_ItemVisible = value;
				m_IsItemVisibleDefault = false;
			}
		}

		public bool ItemEnabled
		{
			get { return m_ItemEnabled; }
			set
			{
				m_ItemEnabled = value;
				m_IsItemEnabledDefault = false;
			}
		}

		/// <summary>
		/// When only a reference is present, for example right after LoadFrom, the first read
		/// resolves it with GetKBObject against the instance model and caches the result. The
		/// setter keeps object and reference in step, and assigning null clears both.
		/// </summary>
		public Image Image
		{
			get
			{
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(this.Instance.Model);
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
				m_ImageReference = (value != null ? new KBObjectReference(value) : null);
				m_IsImageDefault = false;
			}
		}

		/// <summary>
		/// Null when no image is set or the reference resolves to null.
		/// </summary>
		public string ImageName
		{
			get { return (this.Image != null ? this.Image.Name : null); }
		}

		public Image UnselectedImage
		{
			get
			{
				if (m_UnselectedImage == null && m_UnselectedImageReference != null)
				{
					m_UnselectedImage = (Image)m_UnselectedImageReference.GetKBObject(this.Instance.Model);
				}
				return m_UnselectedImage;
			}
			set
			{
				m_UnselectedImage = value;
				m_UnselectedImageReference = (value != null ? new KBObjectReference(value) : null);
				m_IsUnselectedImageDefault = false;
			}
		}

		public string UnselectedImageName
		{
			get { return (this.UnselectedImage != null ? this.UnselectedImage.Name : null); }
		}

		public string ImagePosition
		{
			get { return m_ImagePosition; }
			set
			{
				m_ImagePosition = value;
				m_IsImagePositionDefault = false;
			}
		}

		/// <summary>
		/// The setter rejects null and re-parents the assigned table to this item, which is why a
		/// cloned table ends up owned by the clone.
		/// </summary>
		public LayoutTableElement Table
		{
			get
			{
				return m_Table;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				m_Table = value;
				m_Table.Parent = this;
			}
		}

		private string m_InternalPath;

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion //SD_LayoutTabItemElement

		#region Serialization

#pragma warning disable 162
#pragma warning disable 168
		/// <summary>
		/// Images are read only as references, so m_Image stays null until the Image getter
		/// resolves it. Among the children only "table" is recognised and others are skipped. If
		/// several are present, each replaces the previous one and the last wins.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutTabItem")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutTabItem"));
			}

			Initialize();

			m_ElementName = element.Name;
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_ItemControlName = element.Attributes.GetPropertyValue<string>("itemControlName");
			m_IsItemControlNameDefault = element.Attributes.IsPropertyDefault("itemControlName");
			m_SelClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("selClass");
			m_IsSelClassDefault = element.Attributes.IsPropertyDefault("selClass");
			m_ItemClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("itemClass");
			m_IsItemClassDefault = element.Attributes.IsPropertyDefault("itemClass");
			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_ItemVisible = element.Attributes.GetPropertyValue<bool>("itemVisible");
			m_IsItemVisibleDefault = element.Attributes.IsPropertyDefault("itemVisible");
			m_ItemEnabled = element.Attributes.GetPropertyValue<bool>("itemEnabled");
			m_IsItemEnabledDefault = element.Attributes.IsPropertyDefault("itemEnabled");
			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("imageReference");
			m_IsImageDefault = element.Attributes.IsPropertyDefault("imageReference");  //<<Im>> forced by design. Attribute is Image, store it ImageReference 
			m_UnselectedImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("unselectedImageReference");
			m_IsUnselectedImageDefault = element.Attributes.IsPropertyDefault("unselectedImageReference");  //<<Im>> forced by design. Attribute is Image, store it ImageReference 
			m_ImagePosition = element.Attributes.GetPropertyValue<string>("imagePosition");
			m_IsImagePositionDefault = element.Attributes.IsPropertyDefault("imagePosition");

			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "table":
						LayoutTableElement table = new LayoutTableElement();
						table.LoadFrom(childElement);
						this.Table = table;
						break;

					default:
						break;
				}
			}
		}
#pragma warning restore 168
#pragma warning restore 162


		/// <summary>
		/// Clears the target, marks it as serializing, writes only the explicit attributes, then
		/// saves the table into the child element fetched by the name "table". InternalPath is
		/// recorded after the child is written, and the marker is reset last.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutTabItem")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutTabItem"));
			}

			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			SaveAttribute(element, "itemControlName", m_ItemControlName, m_IsItemControlNameDefault);
			SaveAttribute(element, "selClass", m_SelClass, m_IsSelClassDefault);
			SaveAttribute(element, "itemClass", m_ItemClass, m_IsItemClassDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "itemVisible", m_ItemVisible, m_IsItemVisibleDefault);
			SaveAttribute(element, "itemEnabled", m_ItemEnabled, m_IsItemEnabledDefault);
			SaveAttribute(element, "imageReference", m_ImageReference, m_IsImageDefault);  //<<Im>> forced by design. Attribute is Image, store it ImageReference
			SaveAttribute(element, "unselectedImageReference", m_UnselectedImageReference, m_IsUnselectedImageDefault);  //<<Im>> forced by design. Attribute is Image, store it ImageReference
			SaveAttribute(element, "imagePosition", m_ImagePosition, m_IsImagePositionDefault);

			if (m_Table != null)
			{
				PatternInstanceElement childElement = element.Children["table"];
				m_Table.SaveTo(childElement);
			}
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Same rule as the other elements: a value is written only when its flag says it was set
		/// and it is not null. Booleans are boxed and never null, so for those the flag alone
		/// decides.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion //Serialization

		#region UtilityMethods Region
		/// <summary>
		/// Every value is copied through its setter, so all flags on the clone are false and every
		/// non-null value will be saved. Copying Image and UnselectedImage goes through their
		/// getters, which resolve stored references against the instance model, so this needs
		/// Parent attached when references are present. The table is cloned in turn.
		/// </summary>
		public LayoutTabItemElement Clone()
		{
			LayoutTabItemElement clone = new LayoutTabItemElement();

			clone.Id = this.Id;
			clone.ItemControlName = this.ItemControlName;
			clone.SelClassReference = this.SelClassReference;
			clone.ItemClassReference = this.ItemClassReference;
			clone.Caption = this.Caption;
			clone.ItemVisible = this.ItemVisible;
			clone.ItemEnabled = this.ItemEnabled;
			clone.Image = this.Image;
			clone.UnselectedImage = this.UnselectedImage;
			clone.ImagePosition = this.ImagePosition;
			clone.Table = this.Table.Clone();
			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Parses the first path segment into a child name and an index, removes that segment from
		/// the caller's list, and hands the rest to the table. For example "table" followed by
		/// further segments resolves inside the table. The parsed index is not used, and an unknown
		/// name throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}
			string child;
			int index;
			WorkWithDevicesInstance.ParseChildPath(path[0], out child, out index);
			path.RemoveAt(0);
			switch (child)
			{
				case "table":
					return (this.Table != null ? this.Table.GetElement(path) : null);

				default:
					break;
			}

			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", child, this.GetType()));
		}

		/// <summary>
		/// For a caption of Home this returns "Tab (Home)".
		/// </summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, "Tab ({0})", Caption);
		}

		#endregion //UtilityMethods Region
	}
}
