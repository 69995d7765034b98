/*
 * Wraps a pattern instance element of type "LayoutGroup" as a typed object. It uses the same
 * value-plus-default-flag pairing as the action item and has one child, a LayoutTableElement
 * stored under the child name "table". LoadFrom reads the attributes and then loads a "table"
 * child. SaveTo writes the non-default attributes and then saves the table into the element's
 * "table" child. GetElement routes a "table" path segment to the table. Table is never null:
 * Initialize creates an empty one, and the setter rejects null.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Metadata;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Jalnora.Patterns.WorkWithDevices
{
	#region LayoutGroupElement

	public class LayoutGroupElement : ILayoutElement, IWorkWithDevicesInstanceElement
	{
		string m_CustomProps;
		private void OnLoadedFrom (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.m_CustomProps = Jalnora.Patterns.WorkWithDevices.LayoutDataItemElement.ReadCustomProperties (element);
		}

		public string ST_CustomProperties
		{
			get
			{
				return this.m_CustomProps;
			}
		}



		/// <summary>
		/// Because Initialize always creates a table and the setter rejects null, this yields
		/// exactly one item.
		/// </summary>
		System.Collections.Generic.IEnumerable<Jalnora.Patterns.WorkWithDevices.ILayoutElement> Jalnora.Patterns.WorkWithDevices.ILayoutElement.Items
		{
			get
			{
				if (Table != null)
				{
					yield return Table;
				}
			}
		}



		#region Data members

		protected string m_ElementName;

		// Id attribute.

		private string m_Id;
		/// <summary>
		/// As in the action item, each attribute pairs a value with an m_Is...Default flag.
		/// SaveAttribute skips the attribute while the flag is true.
		/// </summary>
		private bool m_IsIdDefault;

		// ControlName attribute.

		private string m_ControlName;
		private bool m_IsControlNameDefault;

		// Caption attribute.

		private string m_Caption;
		private bool m_IsCaptionDefault;

		// AutoGrow attribute.

		private bool m_AutoGrow;
		private bool m_IsAutoGrowDefault;

		// Class attribute.

		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;

		// Visible attribute.

		private bool m_Visible;
		private bool m_IsVisibleDefault;

		// InvisibleMode attribute.

		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;

		// Enabled attribute.

		private bool m_Enabled;
		private bool m_IsEnabledDefault;

		// Table property.

		private LayoutTableElement m_Table;

		#endregion // Data members

		#region Properties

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

		public string Caption
		{
			get
			{
				return m_Caption;
			}
			set
			{
				m_Caption = value;
				m_IsCaptionDefault = false;
			}
		}

		public bool AutoGrow
		{
			get
			{
				return m_AutoGrow;
			}
			set
			{
				m_AutoGrow = value;
				m_IsAutoGrowDefault = false;
			}
		}

		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference ClassReference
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

		/// <summary>
		/// The getter needs Instance.Model, so it needs Parent. A null assignment leaves both the
		/// reference and its default flag unchanged.
		/// </summary>
		public string Class
		{
			get
			{
				return (m_Class != null) ? m_Class.ToString(Instance.Model) : String.Empty;
			}
			set
			{
				if (value != null)
				{
					m_Class = new Jalnora.Packages.Patterns.Specification.PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}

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

		/// <summary>
		/// Re-parents the assigned table to this group, so the table's Instance resolves through
		/// the group.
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

		#endregion // Properties

		#region Loading

		/// <summary>
		/// Fills this object from a "LayoutGroup" element and replaces all state from any previous
		/// load.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			this.InternalPath = element.InternalPath;

			if (element.Type != "LayoutGroup")
			{
				throw new PatternInstanceException(
					String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutGroup"));
			}

			// Replaces the table with a fresh empty one. If the element has no "table" child, the
			// group keeps an empty table rather than the one from a previous load.
			Initialize();

			m_ElementName = element.Name;

			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");

			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			m_Caption = element.Attributes.GetPropertyValue<string>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");

			m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");

			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");

			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");



			// Children with other names are ignored. If several children are named "table", the
			// last one loaded wins.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case "table":
					{
						LayoutTableElement childObj = new Jalnora.Patterns.WorkWithDevices.LayoutTableElement();
						childObj.LoadFrom(childElement);
						Table = childObj;
						break;
					}
				}
			}


			OnLoadedFrom(element);
		}

		#endregion // Loading

		#region Saving

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			// A non-null element of any other type throws before anything is written.
			if (element.Type != "LayoutGroup")
			{
				throw new PatternInstanceException(
					String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'",
					this.GetType().FullName, "LayoutGroup"));
			}

			element.Initialize();

			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);

			// Table is never null, so the table is always saved into the element's "table" child
			// after the group's own attributes.
			if (m_Table != null)
			{
				PatternInstanceElement childElement = element.Children["table"];
				m_Table.SaveTo(childElement);
			}

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

		/// <summary>
		/// Writes only when the flag is false and the value is non-null. For example, AutoGrow =
		/// false through the setter writes "AutoGrow" as false, while a loaded default is skipped.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#endregion // Saving

		#region InvisibleModeValue
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}

		#endregion //InvisibleModeValue

		//
		// Initialization
		//

		public LayoutGroupElement()
		{
			Initialize();
		}

		/// <summary>
		/// Sets Id through its property, so the attribute counts as non-default and SaveTo writes
		/// it.
		/// </summary>
		public LayoutGroupElement(string id)
		{
			Initialize();
			Id = id;
		}

		//
		// Initialize subcollections and default values for attributes and properties.
		//

		public void Initialize()
		{
			// Defaults: AutoGrow, Visible and Enabled true, InvisibleMode "Keep Space", empty
			// strings for the text attributes, and every default flag true.
			m_ElementName = "<Unknown>";

			m_Id = "";
			m_IsIdDefault = true;

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_Caption = "";
			m_IsCaptionDefault = true;

			m_AutoGrow = true;
			m_IsAutoGrowDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_Visible = true;
			m_IsVisibleDefault = true;

			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;

			m_Enabled = true;
			m_IsEnabledDefault = true;

			// The table is parented here directly rather than through the setter. Either way, its
			// Instance resolves through this group.
			m_Table = new LayoutTableElement();
			m_Table.Parent = this;
		}

		#region Hierarchy

		/// <summary>
		/// Delegates to Parent. With no Parent set, Class fails whenever it needs Instance.Model.
		/// </summary>
		public WorkWithDevicesInstance Instance { get { return this.Parent.Instance; } }

		private IWorkWithDevicesInstanceElement m_Parent;
		public IWorkWithDevicesInstanceElement Parent
		{
			get
			{
				return m_Parent;
			}
			// Internal: a LayoutGroupElement can only have one parent.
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

		#endregion // Hierarchy

		#region Cloning

		/// <summary>
		/// Values are copied through the setters, so all attributes count as non-default in the
		/// clone. The table is cloned in turn, and the Table setter parents the copy to the new
		/// group.
		/// </summary>
		public LayoutGroupElement Clone()
		{
			LayoutGroupElement clone = new LayoutGroupElement();
			clone.Id = this.Id;
			clone.ControlName = this.ControlName;
			clone.Caption = this.Caption;
			clone.AutoGrow = this.AutoGrow;
			clone.ClassReference = this.ClassReference;
			clone.Visible = this.Visible;
			clone.InvisibleMode = this.InvisibleMode;
			clone.Enabled = this.Enabled;
			clone.Table = this.Table.Clone();

			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		#endregion // Cloning

		#region Find child/element, get wrapper object

		/// <summary>
		/// Gets the element or component of this object that corresponds to the given path (which should contain XPath-style
		/// child selectors).
		/// </summary>
		internal object GetElement(List<string> path)
		{

			// An empty path returns this object. Otherwise the first segment is parsed into a name
			// and an id, where the id is unused here, and removed from the caller's list. The rest
			// of the path is passed to the table. Any other name throws.
			if (path.Count == 0)
			{
				return this;
			}

			string userElementName;
			int userId;
			WorkWithDevicesInstance.ParseChildPath(path[0], out userElementName, out userId);
			path.RemoveAt(0);


			switch (userElementName)
			{
				case "table":
				{
					return (Table != null) ? Table.GetElement(path) : null;
				}

			}

			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", userElementName, this.GetType()));
		}

		#endregion // Find child/element, get wrapper object

		#region Misc
		/// <summary>
		/// Renders ControlName, which is an empty string after Initialize even when Id is set.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}
		#endregion //Misc
	}

	#endregion // LayoutGroupElement

}
