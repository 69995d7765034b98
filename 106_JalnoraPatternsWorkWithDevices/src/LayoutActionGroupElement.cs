/*
 * Models one action group of a device layout as an editable object that is read from and written
 * to a generic pattern instance element tree. Each scalar property is paired with an
 * m_Is...Default flag. Initialize and LoadFrom set the flag, any public setter clears it, and
 * SaveTo writes only values that are neither default nor null. Items is the child list, and its
 * ItemAdded handler makes this group the parent of each item added, which lets the item reach
 * Instance through the Parent chain. An item can hold a nested action group, so LoadFrom, SaveTo,
 * Clone and GetElement all recurse through that group-item-group structure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Library.Attributes;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Packages.Patterns.Specification;
using CaldaTro.Common.CustomTypes;
using System.Drawing.Design;
using System.Globalization;
using System.IO;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutActionGroupElement : IWorkWithDevicesInstanceElement
	{
		#region Name, ToString, Initialize
		/// <summary>
		/// Holds the name of the element this group was loaded from, or "&lt;Unknown&gt;" for
		/// objects built in code or cloned.
		/// </summary>
		protected string m_ElementName;

		public LayoutActionGroupElement()
		{
			Initialize();
		}

		/// <summary>
		/// Resets every property to its starting value and marks each one default. It also replaces
		/// the item collection with a new empty one and subscribes the parent-assigning handler, so
		/// calling it on a loaded object drops all items.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = @"<Unknown>";
			
			m_ControlName = string.Empty;
			m_IsControlNameDefault = true;
			
			m_Class = null;
			m_IsClassDefault = true;
			
			m_ControlType = @"Bar";
			m_IsControlTypeDefault = true;
			
			m_Caption = string.Empty;
			m_IsCaptionDefault = true;
			
			m_Visible = true;
			m_IsVisibleDefault = true;
			
			m_Enabled = true;
			m_IsEnabledDefault = true;
			
			m_Image = null;
			m_ImageReference = null;
			m_IsImageDefault = true;
			
			m_DisabledImage = null;
			m_DisabledImageReference = null;
			m_IsDisabledImageDefault = true;
			
			m_Items = new BaseCollection<LayoutActionGroupItemElement>();
			m_Items.ItemAdded += Items_ItemAdded;
		}
		#endregion
		#region Instance, Parent

		/// <summary>
		/// Resolved through the Parent chain on each call, so it throws NullReferenceException
		/// until Parent has been set; Class, Image and DisabledImage depend on it to reach the
		/// model.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get { return Parent.Instance; }
		}

		IWorkWithDevicesInstanceElement m_Parent = null;

		/// <summary>
		/// Gets or sets the value of the Parent.
		/// Use only when elements are created programmatically and added to a WorkWithDevicesInstance object.
		/// </summary>
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		/// <summary>
		/// Private implementation (for the IWorkWithDevicesInstanceElement interface).
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		#endregion
		#region ElementName

		internal string ElementName
		{
			get { return this.m_ElementName; }
		}
		#endregion
		#region ControlName
		private string m_ControlName;
		private bool m_IsControlNameDefault;

		public string ControlName
		{
			get { return m_ControlName; }
			set { m_ControlName = value; m_IsControlNameDefault = false; }
		}
		#endregion

		#region Class

		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;

		public PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set { m_Class = value;m_IsClassDefault=false;}
		}

		[ThemeClassAttribute(typeof(PatternThemeClassCategory))]
		[Editor(typeof(PatternThemeClassReferenceUIEditor), typeof(UITypeEditor))]
		public string Class
		{
			get
			{
				// Formats the stored reference against the owning instance's model; an unset
				// reference reads as an empty string.
				if(ClassReference != null)
				{
					return this.ClassReference.ToString(Instance.Model);
				}
				else
				{
					return string.Empty;
				}
			}
			set		
			{
				// A null value is ignored and leaves the current reference and its flag unchanged;
				// any other string is resolved against the model into a new reference.
				if (value != null)
				{
					ClassReference = new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}
		#endregion
		#region ControlType
		private string m_ControlType;
		private bool m_IsControlTypeDefault;

		public string ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; m_IsControlTypeDefault = false; }
		}
		/// <summary>
		/// Names accepted for ControlType; Bar is the value Initialize assigns.
		/// </summary>
		public static class ControlTypeValue
		{
			public const string Bar = @"Bar";
			public const string ActionSheet = @"Action Sheet";
			public const string Menu = @"Menu";
		}
		#endregion
		#region Caption
		private string m_Caption;
		private bool m_IsCaptionDefault;

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; m_IsCaptionDefault = false; }
		}
		#endregion
		#region Visible
		private bool m_Visible;
		private bool m_IsVisibleDefault;

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; m_IsVisibleDefault = false; }
		}
		#endregion
		#region Enabled
		private bool m_Enabled;
		private bool m_IsEnabledDefault;

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; m_IsEnabledDefault = false; }
		}
		#endregion
		#region Image

		private Image m_Image;
		private KBObjectReference m_ImageReference;
		private bool m_IsImageDefault;

		public Image Image
		{
			get
			{
				// The image is resolved lazily. After LoadFrom only the reference is known, so the
				// first read fetches the object from the model and caches it in m_Image.
				if (m_Image == null && m_ImageReference != null)
				{
					m_Image = (Image)m_ImageReference.GetKBObject(Instance.Model);
				}
				return m_Image;
			}
			set
			{
				 m_Image=value;
				 // The reference is rebuilt from the object so that SaveTo, which writes
				 // m_ImageReference, stays in step with the image; null clears both.
				 m_ImageReference = value != null ? new KBObjectReference(value) : null;
				 m_IsImageDefault = false;
			}
		}

		public string ImageName
		{
			// Reading Image here may trigger the lazy model lookup; returns null when no image is
			// set.
			get { return (Image != null) ? Image.Name : null; }
		}	
		#endregion

		#region DisabledImage

		private Image m_DisabledImage;
		private KBObjectReference m_DisabledImageReference;
		private bool m_IsDisabledImageDefault;

		public Image DisabledImage
		{
			get
			{
				// Same lazy resolve-and-cache as Image, using the disabled-image reference.
				if (m_DisabledImage == null && m_DisabledImageReference != null)
				{
					m_DisabledImage = (Image)m_DisabledImageReference.GetKBObject(Instance.Model);
				}
				return m_DisabledImage;
			}
			set
			{
				 m_DisabledImage=value;
				 m_DisabledImageReference = value != null ? new KBObjectReference(value) : null;
				 m_IsDisabledImageDefault = false;
			}
		}

		public string DisabledImageName
		{
			get { return (DisabledImage != null) ? DisabledImage.Name : null; }
		}	
		#endregion

		#region Items

		private BaseCollection<LayoutActionGroupItemElement> m_Items;

		public IBaseCollection<LayoutActionGroupItemElement> Items
		{
			get { return m_Items; }
		}

		/// <summary>
		/// Adds a new 'LayoutActionGroupItem' element.
		/// </summary>
		public LayoutActionGroupItemElement AddLayoutActionGroupItem()
		{
			LayoutActionGroupItemElement addedItem = new LayoutActionGroupItemElement();
			// The item is parented by Items_ItemAdded during Add, so it can reach Instance as soon
			// as it is returned.
			m_Items.Add(addedItem);
			return addedItem;
		}

		/// <summary>
		/// Runs for every add into m_Items, including those made by LoadFrom and Clone, and is how
		/// items added through the collection get their Parent.
		/// </summary>
		private void Items_ItemAdded(object sender, CollectionItemEventArgs<LayoutActionGroupItemElement> e)
		{
			e.Data.Parent = this;
		}
		#endregion


		#region Path control
		/// <summary>
		/// Path of the element last loaded from or saved to; null until either runs.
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

		#region LoadFrom
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != @"LayoutActionGroup")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutActionGroup"));
			
			// Discards items from any earlier load before the children are read.
			Initialize();
			
			m_ElementName = element.Name;
			
			// Each value is copied together with whether the source reports it as default, so a
			// later SaveTo writes back only what was explicitly set there.
			m_ControlName = element.Attributes.GetPropertyValue<string>(@"controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault(@"controlName");
			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>(@"class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault(@"class");
			m_ControlType = element.Attributes.GetPropertyValue<string>(@"controlType");
			m_IsControlTypeDefault = element.Attributes.IsPropertyDefault(@"controlType");
			m_Caption = element.Attributes.GetPropertyValue<string>(@"caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault(@"caption");
			m_Visible = element.Attributes.GetPropertyValue<bool>(@"visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault(@"visible");
			m_Enabled = element.Attributes.GetPropertyValue<bool>(@"enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault(@"enabled");
			// Only references are loaded; the Image objects are fetched lazily on first read.
			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>(@"imageReference");
			m_IsImageDefault = element.Attributes.IsPropertyDefault(@"imageReference");
			m_DisabledImageReference = element.Attributes.GetPropertyValue<KBObjectReference>(@"disabledImageReference");
			m_IsDisabledImageDefault = element.Attributes.IsPropertyDefault(@"disabledImageReference");

			// Children not named item are ignored. Each item is loaded before being added, so its
			// Parent is set by Items_ItemAdded only after its own LoadFrom finishes.
			foreach(PatternInstanceElement child in element.Children)
			{
				switch(child.Name)
				{
					case "item" :
						{
							LayoutActionGroupItemElement childElement = new LayoutActionGroupItemElement();
							childElement.LoadFrom(child);
							Items.Add(childElement);
						}
						break;
				}
			}
		}
		#endregion

		#region SaveTo
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != @"LayoutActionGroup")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutActionGroup"));
			
			// The target is reinitialized and marked as serializing while attributes and children
			// are written; the marker is silently reset at the end.
			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			// Example: a fresh group whose Caption was set to "Edit" writes only caption.
			// controlType stays unwritten because its flag is still default, even though it holds
			// "Bar".
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "controlType", m_ControlType, m_IsControlTypeDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			// Booleans are boxed and never null, so they are written whenever their flag is
			// cleared.
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "imageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "disabledImageReference", m_DisabledImageReference, m_IsDisabledImageDefault);
			
			if (m_Items != null)
			{
				// Items are saved in collection order as item children, recursing into each item's
				// own SaveTo.
				foreach(LayoutActionGroupItemElement childElement in Items)
				{
					PatternInstanceElement child = element.Children.AddNewElement("item");
					childElement.SaveTo(child);
				}
			}
			
			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Skips values that are default or null, leaving those attributes absent from the
			// target.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		public LayoutActionGroupElement Clone()
		{
			LayoutActionGroupElement clone = new LayoutActionGroupElement();
			
			// The copy gets no Parent and keeps ElementName "<Unknown>". Because each setter
			// clears its default flag, every copied property counts as explicitly set on the
			// clone, so the clone's SaveTo writes all non-null values.
			clone.ControlName = this.ControlName;
			clone.ClassReference = this.ClassReference;
			clone.ControlType = this.ControlType;
			clone.Caption = this.Caption;
			clone.Visible = this.Visible;
			clone.Enabled = this.Enabled;
			// Reading Image and DisabledImage resolves any pending references, which needs this
			// object's Parent when only a reference is held.
			clone.Image = this.Image;
			clone.DisabledImage = this.DisabledImage;

			// Items are deep-cloned, and adding them to clone.Items makes the clone their parent.
			foreach(LayoutActionGroupItemElement child in this.Items)
			{
				clone.Items.Add(child.Clone());
			}

			return clone;
		}

		/// <summary>
		/// Private implementation (for the IWorkWithDevicesInstanceElement interface).
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region GetElement
		/// <summary>
		/// Walks a path of child segments and consumes the list in place: the first segment is
		/// removed before recursing, so the caller's list ends up shortened. An empty path returns
		/// this group.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childType;
			int childIndex;

			WorkWithDevicesInstance.ParseChildPath(path[0], out childType, out childIndex);

			path.RemoveAt(0);

			switch (childType)
			{
				case "item" :
					// A negative or out-of-range index falls through and returns null, while an
					// unknown child type throws.
					if (this.Items != null && childIndex >= 0 && childIndex < this.Items.Count)
						return this.Items[childIndex].GetElement(path);
					break;
				default :
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, this.GetType()));
			}
			return null;
		}
		#endregion
		#region ToString

		public override string ToString()
		{
			// A null ControlName formats as an empty string.
			return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}
		#endregion
	}
}
