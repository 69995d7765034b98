/*
 * Models one layout of a work-with-devices pattern instance. It holds four string settings (id,
 * mode type, orientation, platform), and each has a flag that records whether it still holds its
 * default. It also holds a table, an optional action bar and a list of action groups. Initialize
 * resets all of this and runs before anything else in both constructors and in LoadFrom. LoadFrom
 * reads a "Layout" PatternInstanceElement, SaveTo writes one back with only the explicitly set
 * attributes, Clone deep-copies, and GetElement resolves a list of child path segments. Children
 * get Parent set to this object, which is how Instance reaches the owning instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using Jalnora.Core.Common;
using Jalnora.Core.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Helpers;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Visualizer;
using System.Globalization;
using Jalnora.Common.Collections;
using Jalnora.Common.Encoding;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Structured;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common;
using Jalnora.Common.Helpers.IO;
namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutElement : IWorkWithDevicesInstanceElement, ILayoutElement
	{
		/// <summary>
		/// Values meant for Type. Initialize uses AnyMode as the default, but the Type setter
		/// accepts any string without checking it against these.
		/// </summary>
		public static class TypeValue
		{
			public const String AnyMode = "Any Mode";
			public const String View = "View";
			public const String Edit = "Edit";
		}
		public static class OrientationValue
		{
			public const String AnyOrientation = "Any Orientation";
			public const String Landscape = "Landscape";
			public const String Portrait = "Portrait";
		}
		#region Fields

		/// <summary>
		/// Holds "&lt;Unknown&gt;" until LoadFrom copies the source element's name. SaveTo and
		/// Clone do not carry it over.
		/// </summary>
		protected string m_ElementName;

		private string m_Id;
		/// <summary>
		/// Each m_Is...Default flag is true after Initialize. The matching property setter clears
		/// it even when it assigns the same value, and SaveAttribute skips the attribute while the
		/// flag is still true.
		/// </summary>
		private bool m_IsIdDefault;

		private string m_Type;
		private bool m_IsTypeDefault;

		private string m_Orientation;
		private bool m_IsOrientationDefault;

		private string m_Platform;
		private bool m_IsPlatformDefault;

		private LayoutTableElement m_Table;
		private LayoutActionBarElement m_ActionBar;
		private LayoutActionGroupsElement m_ActionGroups;

		private IWorkWithDevicesInstanceElement m_Parent;

		private string m_InternalPath;

		#endregion

		#region ILayoutElement

		/// <summary>
		/// Reports Type rather than m_Id, so a layout with Type "Edit" answers Id "Edit" through
		/// this interface.
		/// </summary>
		String ILayoutElement.Id
		{
			get { return Type; }
		}

		/// <summary>
		/// Yields at most one item, the table. The action bar and action groups are not listed
		/// here.
		/// </summary>
		IEnumerable<ILayoutElement> ILayoutElement.Items
		{
			get
			{
				if (Table != null)
					yield return Table;
			}
		}
		#endregion

		#region Initialize
		public LayoutElement()
		{
			Initialize();
		}

		/// <summary>
		/// The id goes through the Id setter after Initialize, so the id counts as explicitly set
		/// and SaveTo will write it.
		/// </summary>
		public LayoutElement(string id)
		{
			Initialize();
			Id = id;
		}

		/// <summary>
		/// Because LoadFrom also calls this, loading discards any table, action bar and groups held
		/// before. Only ActionBar starts as null, and the new table and group list are parented to
		/// this layout.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_Id = "";
			m_IsIdDefault = true;

			m_Type = TypeValue.AnyMode; //By default
			m_IsTypeDefault = true;

			m_Orientation = OrientationValue.AnyOrientation; //By default
			m_IsOrientationDefault = true;

			m_Platform = null;
			m_IsPlatformDefault = true;

			m_Table = new LayoutTableElement();
			m_Table.Parent = this;

			m_ActionBar = null;

			m_ActionGroups = new LayoutActionGroupsElement();
			m_ActionGroups.Parent = this;
			m_ActionGroups.ElementName = "actionGroups";
		}
		#endregion

		#region Properties and Methods

		#region Instance
		/// <summary>
		/// Requires Parent to be set; the call is delegated up the parent chain.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get { return Parent.Instance; }
		}
		#endregion

		#region Parent
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		#endregion

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public String Id
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}

		public String Type
		{
			get { return m_Type; }
			set
			{
				m_Type = value;
				m_IsTypeDefault = false;
			}
		}

		public String Orientation
		{
			get { return m_Orientation; }

			set
			{
				m_Orientation = value;
				m_IsOrientationDefault = false;
			}
		}

		public String Platform
		{
			get { return m_Platform; }
			set
			{
				m_Platform = value;
				m_IsPlatformDefault = false;
			}
		}


		/// <summary>
		/// Null is rejected, so Items, SaveTo and Clone can use the table without checking. The
		/// assigned table is reparented to this layout.
		/// </summary>
		public LayoutTableElement Table
		{
			get { return m_Table; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				m_Table = value;
				m_Table.Parent = this;
			}
		}

		/// <summary>
		/// Null is allowed and removes the action bar, which SaveTo then omits.
		/// </summary>
		public LayoutActionBarElement ActionBar
		{
			get { return m_ActionBar; }
			set
			{
				m_ActionBar = value;
				if (m_ActionBar != null)
					m_ActionBar.Parent = this;
			}
		}

		public LayoutActionGroupsElement ActionGroups
		{
			get { return m_ActionGroups; }
		}

		/// <summary>
		/// Appends a new, empty group and returns it so the caller can fill it in.
		/// </summary>
		public LayoutActionGroupElement AddLayoutActionGroup()
		{
			LayoutActionGroupElement layoutActionGroup = new LayoutActionGroupElement();

			m_ActionGroups.Add(layoutActionGroup);

			return layoutActionGroup;
		}

		#region InternalPath
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion
		#endregion

		#region Serialization methods
		#region LoadFrom
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "Layout")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Layout"));

			// Runs Initialize before reading, so any child missing from the element keeps its
			// fresh default; the attribute reads below then overwrite the defaults and their
			// flags.
			Initialize();

			//Load properties of the pseudo-class
			m_ElementName = element.Name;
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_Type = element.Attributes.GetPropertyValue<string>("Type");
			m_IsTypeDefault = element.Attributes.IsPropertyDefault("Type");
			m_Orientation = element.Attributes.GetPropertyValue<string>("Orientation") ;
			m_IsOrientationDefault = element.Attributes.IsPropertyDefault("Orientation");
			m_Platform = element.Attributes.GetPropertyValue<string>("Platform");
			m_IsPlatformDefault = element.Attributes.IsPropertyDefault("Platform");

			//Load children
			foreach (PatternInstanceElement child in element.Children)
			{
				// Child names other than the three handled here are ignored without error.
				switch (child.Name)
				{
					case "table":
						LayoutTableElement vs = new LayoutTableElement();
						vs.LoadFrom(child);
						Table = vs;
						break;

					case "actionBar":
						LayoutActionBarElement ab = new LayoutActionBarElement();
						ab.LoadFrom(child);
						ActionBar = ab;
						break;

					case "actionGroups":
						// Every grandchild is loaded as an action group, whatever its own name.
						foreach (PatternInstanceElement theChild in child.Children)
						{
							LayoutActionGroupElement layoutActionGroup = new LayoutActionGroupElement();
							layoutActionGroup.LoadFrom(theChild);
							ActionGroups.Add(layoutActionGroup);
						}
						break;
				}
			}
		}
		#endregion

		#region SaveTo
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "Layout")
				throw new PatternInstanceException(
					string.Format(
						"Objects of class '{0}' can only be saved to elements of type '{1}'",
						GetType().FullName, "Layout"));

            // Resets the target element first so that saving replaces its previous content instead
            // of merging with it.
            element.Initialize();

			// The serialising marker is set at the start and reset at the end of the method, so it
			// stays set while the children are written.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			//Save the properties of the pseudo-class
			SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			// Only attributes set explicitly and not null are written, so a layout whose Type was
			// never set saves no Type attribute.
			SaveAttribute(element, "Type", m_Type, m_IsTypeDefault);
			SaveAttribute(element, "Orientation", m_Orientation, m_IsOrientationDefault);
			SaveAttribute(element, "Platform", m_Platform, m_IsPlatformDefault);

			//Save children
			if (m_Table != null)
			{
				// The child element already exists
				PatternInstanceElement childElement = element.Children["table"];
				m_Table.SaveTo(childElement);
			}

			if (m_ActionBar != null)
			{
				// The child element does not yet exist, therefore it needs to be created
				PatternInstanceElement childElement = element.Children.AddNewElement("actionBar");
				m_ActionBar.SaveTo(childElement);
			}
            
			if (m_ActionGroups!=null)
			{
				// The child element does not yet exist, therefore it needs to be created
				if (m_ActionGroups.Count > 0)
				{
					element.Children.AddNewElement("actionGroups");
				}
                foreach (LayoutActionGroupElement child in ActionGroups)
                {
                    // The child element does not yet exist, therefore it needs to be created
                    PatternInstanceElement childElement = element.Children["actionGroups"].Children.AddNewElement("actionGroup");
                    child.SaveTo(childElement);
                }
			}
			// Refreshed after saving so the path matches the element just written.
			InternalPath = element.InternalPath;

		    element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		#endregion

		#region SaveAttribute
		/// <summary>
		/// Platform set to null is skipped even though its flag is false, so a later reload sees it
		/// as default again.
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

		#region Cloning methods
		#region Clone
		/// <summary>
		/// Copying through the setters clears every default flag in the copy. For example, a source
		/// whose Type is still the default "Any Mode" yields a clone that saves Type="Any Mode"
		/// explicitly. Platform, null by default, is still skipped. ElementName, InternalPath and
		/// Parent are not copied.
		/// </summary>
		public LayoutElement Clone()
		{
			LayoutElement element = new LayoutElement();

			element.Id = this.Id;
			element.Type = this.Type;
			element.Orientation = this.Orientation;
			element.Platform = this.Platform;

			// Table is never null because its setter rejects null, so this needs no check, unlike
			// ActionBar.
			element.Table = this.Table.Clone();
			if (ActionBar != null)
                element.ActionBar = this.ActionBar.Clone();

			foreach (LayoutActionGroupElement layoutActionGroup in this.ActionGroups)
				element.ActionGroups.Add(layoutActionGroup.Clone());

			return element;
		}
		#endregion

		#region IWorkWithDevicesInstanceElement.Clone
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		#endregion
		#endregion

		#region GetElement
		/// <summary>
		/// Consumes the caller's list by removing each segment as it is handled, so after the call
		/// the list holds only the segments that deeper elements did not use. An empty path returns
		/// this layout.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			//Parse the first child in the given path. If it has an index, it will get stored in the 'index' variable
			string childName;
			int index;
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out index);

			//Remove the first child of the path, as we already processed it above
			path.RemoveAt(0);
			string nextNodeName;
			int nextIndex;
			// "table" and "actionBar" give null when that child is absent, and any other name
			// throws below.
			switch (childName)
			{
				case "table":
					if (Table != null)
						return Table.GetElement(path);
					return null;
				case "actionBar":
					if (ActionBar != null)
						return ActionBar.GetElement(path);
					return null;
				case "actionGroups":
					// "actionGroups" alone returns the whole collection. Otherwise the next
					// segment must parse to the name "actionGroup", and its index selects the
					// group. A negative or out-of-range index gives null rather than an exception.
					if (path.Count == 0)
                        return ActionGroups;
				    WorkWithDevicesInstance.ParseChildPath(path[0], out nextNodeName, out nextIndex);
				    if (nextNodeName != "actionGroup")
				        throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName + "/" + nextNodeName, GetType()));
				    path.RemoveAt(0);
				    if (ActionGroups != null && nextIndex >= 0 && nextIndex < ActionGroups.Count)
				        return ActionGroups[nextIndex].GetElement(path);
				    return null;
			
			}
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		#region ToString
		public override string ToString()
		{
			// Uses the current culture. A layout with Type "Edit" shows as "Edit Layout".
			return string.Format(CultureInfo.CurrentCulture, "{0} Layout", Type);
		}
		#endregion

	}
}
