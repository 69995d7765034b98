using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Represents an element in the instance of type layoutActionBar
	/// </summary>
	public class LayoutActionBarElement : IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Node name taken from the last LoadFrom, "&lt;Unknown&gt;" until then. ToString returns
		/// it.
		/// </summary>
		protected string m_ElementName;

		private string m_ControlName;
		private bool m_IsControlNameDefault;
		private bool m_ShowApplicationBars;
		private bool m_IsShowApplicationBarsDefault;
		private PatternThemeClassReference m_ApplicationBarsClass;
		private bool m_IsApplicationBarsClassDefault;
		private BaseCollection<LayoutActionGroupItemElement> m_Items;
		private LayoutElement m_Parent;
		private string m_InternalPath;

		/// <summary>
		/// Initializes a new instance of the <see cref="LayoutActionBarElement"/> class.
		/// </summary>
		public LayoutActionBarElement ()
		{
			Initialize();
		}

		/// <summary>
		/// Initializes the current object.
		/// </summary>
		public void Initialize ()
		{
			m_ElementName = "<Unknown>";
			// Defaults are ControlName "ApplicationBar", bars shown and no class. SaveTo omits
			// these while their flags stay set.
			m_ControlName = "ApplicationBar";
			m_IsControlNameDefault = true;
			m_ShowApplicationBars = true;
			m_IsShowApplicationBarsDefault = true;
			m_ApplicationBarsClass = null;
			m_IsApplicationBarsClassDefault = true;

			m_Items = new BaseCollection<LayoutActionGroupItemElement>();
			// Every item added through AddLayoutActionGroupItem, LoadFrom or Clone gets this bar
			// as its parent.
			m_Items.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutActionGroupItemElement>>(Items_ItemAdded);
		}

		/// <summary>
		/// Returns the instance of the WorkWithDevices pattern.
		/// </summary>
		/// <value>The instance.</value>
		public WorkWithDevicesInstance Instance
		{
			get
			{
				// Requires Parent to be set. The ApplicationBarsClass getter and setter both
				// depend on this.
				return this.Parent.Instance;
			}
		}

		/// <summary>
		/// Gets the parent of this child object.
		/// </summary>
		/// <value>The parent</value>
		public LayoutElement Parent
		{
			get
			{
				return m_Parent;
			}
			internal set
			{
				m_Parent = value;
			}
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get
			{
				return this.Parent;
			}
		}

		internal string ElementName
		{
			get
			{
				return m_ElementName;
			}
		}

		/// <summary>
		/// Gets or sets the value of the controlName.
		/// </summary>
		/// <value>The controlName.</value>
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

		/// <summary>
		/// Gets or sets the value of the showApplicationBars.
		/// </summary>
		/// <value>The showApplicationBars.</value>
		public bool ShowApplicationBars
		{
			get
			{
				return m_ShowApplicationBars;
			}
			set
			{
				m_ShowApplicationBars = value;
				m_IsShowApplicationBarsDefault = false;
			}
		}

		/// <summary>
		/// Sets the reference without needing a model. Null is accepted and marks the value as set,
		/// but SaveAttribute then writes nothing.
		/// </summary>
		public PatternThemeClassReference ApplicationBarsClassReference
		{
			get { return m_ApplicationBarsClass; }
			set
			{
				m_ApplicationBarsClass = value;
				m_IsApplicationBarsClassDefault = false;
			}
		}

		/// <summary>
		/// Gets or sets the value of the ApplicationBarsClass.
		/// </summary>
		/// <value>The ApplicationBarsClass.</value>
		public string ApplicationBarsClass
		{
			get
			{
				// Converting to text needs Instance.Model, so a non-null class requires an
				// attached element. With no class set, an empty string is returned rather than
				// null.
				if (m_ApplicationBarsClass != null)
				{
					return m_ApplicationBarsClass.ToString(Instance.Model);
				}
				return String.Empty;
			}
			set
			{
				// A null assignment is ignored, leaving the current class and its default flag
				// unchanged. Parsing needs Instance.Model, so the element must be attached first.
				if (value != null)
				{
					m_ApplicationBarsClass = new PatternThemeClassReference(Instance.Model, value);
					m_IsApplicationBarsClassDefault = false;
				}
			}
		}

		/// <summary>
		/// This element can have a list of Items.
		/// </summary>
		public IBaseCollection<LayoutActionGroupItemElement> Items
		{
			get
			{
				return m_Items;
			}
		}
		/// <summary>
		/// Adds a Item element.
		/// </summary>
		public LayoutActionGroupItemElement AddLayoutActionGroupItem()
		{
			LayoutActionGroupItemElement element = new LayoutActionGroupItemElement();
			m_Items.Add(element);
			return element;
		}

		private void Items_ItemAdded(object sender, CollectionItemEventArgs<LayoutActionGroupItemElement> e)
		{
			e.Data.Parent = this;
		}

		/// <summary>
		/// WARNING: This is not final. This may not be part of the patterns API.
		///
		/// Gets the internal path in the form of a slash-separated string, for example:
		/// RootElement/Child1[0]/GrandChild3[6]
		/// Each path element includes an index, since it can be ambiguous to locate
		/// a specific element by search.
		/// </summary>
		/// <value>The path.</value>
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

		/// <summary>
		/// Gets properties from an instance of the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="element">The PatternElement object.</param>
		internal void LoadFrom (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			if (element.Type != "LayoutActionBar")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutActionBar"));
			}

			// Initialize must run before reading so items from an earlier load are discarded. It
			// also resets m_ElementName, so the name is assigned after it.
			this.Initialize();
			m_ElementName = element.Name;

			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_ShowApplicationBars = element.Attributes.GetPropertyValue<bool>("showApplicationBars");
			m_IsShowApplicationBarsDefault = element.Attributes.IsPropertyDefault("showApplicationBars");
			m_ApplicationBarsClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("applicationBarsClass");
			m_IsApplicationBarsClassDefault = element.Attributes.IsPropertyDefault("applicationBarsClass");


			// Children with names other than "item" are ignored.
			foreach(Jalnora.Packages.Patterns.Objects.PatternInstanceElement childElement in element.Children)
			{
				switch(childElement.Name)
				{
					case "item":
						LayoutActionGroupItemElement itemElement = new LayoutActionGroupItemElement();
						itemElement.LoadFrom(childElement);
						this.Items.Add(itemElement);
						break;
				}
			}
		}

		/// <summary>
		/// Saves properties to the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="element">The PatternElement object.</param>
		internal void SaveTo (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			if (element.Type != "LayoutActionBar")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutActionBar"));
			}

			// The node is initialized before writing, and values still at their defaults are
			// skipped by SaveAttribute.
			element.Initialize();

			// This flag makes the property set invisible.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "showApplicationBars", m_ShowApplicationBars, m_IsShowApplicationBarsDefault);
			// A null class reference is skipped even when marked as set.
			SaveAttribute(element, "applicationBarsClass", m_ApplicationBarsClass, m_IsApplicationBarsClassDefault);

			if (m_Items != null)
			{
				PatternInstanceElement itemElement;
				foreach(LayoutActionGroupItemElement item in this.Items)
				{
					// Items are written in collection order, so each "item" child has the same
					// index as in Items, which GetElement relies on.
					itemElement = element.Children.AddNewElement ("item");
					item.SaveTo(itemElement);
				}
			}
			this.InternalPath = element.InternalPath;

			// Must stay after all attributes and children are written, pairing with the flag set
			// above.
			element.Attributes.SilentResetProperty ("PatternInstanceElementIsSerializing");
		}
		/// <summary>
		/// Saves a single property value to the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="attName">The attribute name</param>
		/// <param name="attValue">The attribute value</param>
		/// <param name="isAttDefault">Indicates whether the attribute value is the default or not</param>
		/// <param name="element">The PatternElement object.</param>
		private void SaveAttribute (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#region IWorkWithDevicesInstanceElement Members

		/// <summary>
		/// Clones the current object.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public LayoutActionBarElement Clone()
		{
			LayoutActionBarElement clone = new LayoutActionBarElement();

			clone.ControlName = this.ControlName;

			clone.ShowApplicationBars = this.ShowApplicationBars;

			// Copies through the reference property, so cloning needs no parent or model. The
			// string property would need both.
			clone.ApplicationBarsClassReference = this.ApplicationBarsClassReference;

			foreach(LayoutActionGroupItemElement item in this.Items)
			{
				clone.Items.Add(item.Clone());
			}

			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Resolves segments such as "item[1]", removing the first segment from the caller's list.
		/// An empty list returns this bar.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}
			string elementType;
			int elementIndex;

			WorkWithDevicesInstance.ParseChildPath(path[0], out elementType, out elementIndex);
			path.RemoveAt(0);

			switch(elementType)
			{
				case "item":
					// An index out of range yields null. An unknown segment type throws instead.
					if (this.Items != null && elementIndex >= 0 && elementIndex < this.Items.Count)
					{
						return this.Items[elementIndex].GetElement(path);
					}
					break;
				default:
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", elementType, this.GetType()));
			}
			return null;
		}

		#endregion
		#region ToString

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </returns>
		public override string ToString ()
		{
			return this.ElementName;
		}
		#endregion
	}
}
