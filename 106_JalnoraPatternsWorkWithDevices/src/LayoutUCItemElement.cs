using System;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Represents an element in the instance of type layoutUCItem
	/// </summary>
	public class LayoutUCItemElement : IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Node name taken from the last LoadFrom; it stays "&lt;Unknown&gt;" until then. ToString
		/// here uses ControlName, not this.
		/// </summary>
		protected string m_ElementName;

		private string m_ControlName;
		/// <summary>
		/// Each value has a default flag. Setters clear it, and SaveTo writes only values whose
		/// flag is cleared.
		/// </summary>
		private bool m_IsControlNameDefault;
		private int m_ControlType;
		private bool m_IsControlTypeDefault;
		private BaseCollection<LayoutTableElement> m_Tables;
		private IWorkWithDevicesInstanceElement m_Parent;
		private string m_InternalPath;

		/// <summary>
		/// Initializes a new instance of the <see cref="LayoutUCItemElement"/> class.
		/// </summary>
		public LayoutUCItemElement ()
		{
			Initialize();
		}

		/// <summary>
		/// Initializes the current object.
		/// </summary>
		public void Initialize ()
		{
			// Resets every value to its default and replaces Tables with an empty collection, so
			// any tables held before are dropped.
			m_ElementName = "<Unknown>";
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_ControlType = 0;
			m_IsControlTypeDefault = true;

			m_Tables = new BaseCollection<LayoutTableElement>();
			// Because the handler is attached here, every table added through AddLayoutTable,
			// LoadFrom or Clone gets this element as its parent.
			m_Tables.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutTableElement>>(Tables_ItemAdded);
		}

		/// <summary>
		/// Returns the instance of the WorkWithDevices pattern.
		/// </summary>
		/// <value>The instance.</value>
		public WorkWithDevicesInstance Instance
		{
			get
			{
				// Requires Parent to be set. A detached element throws a NullReferenceException
				// here.
				return this.Parent.Instance;
			}
		}

		/// <summary>
		/// Gets the parent of this child object.
		/// </summary>
		/// <value>The parent</value>
		public IWorkWithDevicesInstanceElement Parent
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
		/// Gets or sets the value of the controlType.
		/// </summary>
		/// <value>The controlType.</value>
		public int ControlType
		{
			get
			{
				return m_ControlType;
			}
			set
			{
				m_ControlType = value;
				m_IsControlTypeDefault = false;
			}
		}

		/// <summary>
		/// This element can have a list of Tables.
		/// </summary>
		public IBaseCollection<LayoutTableElement> Tables
		{
			get
			{
				return m_Tables;
			}
		}
		/// <summary>
		/// Adds a Table element.
		/// </summary>
		public LayoutTableElement AddLayoutTable()
		{
			LayoutTableElement element = new LayoutTableElement();
			m_Tables.Add(element);
			return element;
		}

		public LayoutTableElement AddLayoutTable(string id)
		{
			LayoutTableElement element = new LayoutTableElement(id);
			m_Tables.Add(element);
			return element;
		}

		public LayoutTableElement FindLayoutTable(string id)
		{
			// Ids are compared with ==, which is ordinal and case-sensitive.
			return this.Tables.Find(delegate(LayoutTableElement layoutTableElement) { return layoutTableElement.Id == id; });
		}

		private void Tables_ItemAdded(object sender, CollectionItemEventArgs<LayoutTableElement> e)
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
			if (element.Type != "LayoutUCItem")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutUCItem"));
			}

			// Initialize must run before reading so tables from an earlier load are discarded. It
			// also resets m_ElementName, so the name is assigned after it.
			this.Initialize();
			m_ElementName = element.Name;

			// Both the value and its default flag come from the node, so a later SaveTo writes
			// back the same set of non-default values.
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_ControlType = element.Attributes.GetPropertyValue<int>("controlType");
			m_IsControlTypeDefault = element.Attributes.IsPropertyDefault("controlType");


			// Children with names other than "table" are ignored.
			foreach(Jalnora.Packages.Patterns.Objects.PatternInstanceElement childElement in element.Children)
			{
				switch(childElement.Name)
				{
					case "table":
						LayoutTableElement tableElement = new LayoutTableElement();
						tableElement.LoadFrom(childElement);
						this.Tables.Add(tableElement);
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

			if (element.Type != "LayoutUCItem")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutUCItem"));
			}

			// The node is initialized before writing. SaveAttribute skips values still at their
			// defaults, so those are left as the initialized node holds them.
			element.Initialize();

			// This flag makes the property set invisible.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "controlType", m_ControlType, m_IsControlTypeDefault);

			if (m_Tables != null)
			{
				PatternInstanceElement tableElement;
				foreach(LayoutTableElement item in this.Tables)
				{
					// Tables are written in collection order, so each "table" child has the same
					// index as in Tables, which GetElement relies on.
					tableElement = element.Children.AddNewElement ("table");
					item.SaveTo(tableElement);
				}
			}
			// Read after saving so the path matches the node just written.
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
			// A null value is never written, even when it is marked as set.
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
		public LayoutUCItemElement Clone()
		{
			LayoutUCItemElement clone = new LayoutUCItemElement();

			// Assigning through the setters marks the copied values as set, so the clone saves
			// them even where the source held defaults. Parent and InternalPath are not copied.
			clone.ControlName = this.ControlName;

			clone.ControlType = this.ControlType;

			foreach(LayoutTableElement item in this.Tables)
			{
				clone.Tables.Add(item.Clone());
			}

			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Resolves segments such as "table[2]" one level at a time. The list is consumed in place,
		/// because each level removes its first segment. An empty list returns this element.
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
				case "table":
					// An index out of range yields null. An unknown segment type throws instead.
					if (this.Tables != null && elementIndex >= 0 && elementIndex < this.Tables.Count)
					{
						return this.Tables[elementIndex].GetElement(path);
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
			return string.Format(CultureInfo.CurrentCulture, "{0}", this.ControlName);
		}
		#endregion
	}
}
