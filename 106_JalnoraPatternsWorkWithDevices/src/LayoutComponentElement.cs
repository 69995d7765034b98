/*
 * Holds the settings of a layout component in a Work With Devices instance and moves them to and
 * from a PatternInstanceElement. Each setting is kept in a field paired with a flag saying whether
 * it still holds its default. Setters clear that flag, LoadFrom takes both the value and the flag
 * from the element's attributes, and SaveTo writes only the settings whose flag is cleared. The
 * referenced object is stored as a reference and resolved to a KBObject only when first read,
 * through the owning instance's model, which is reached via Parent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Classes.Design;
using Jalnora.Common.Framework.Attributes;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Attributes;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Properties;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;
using Jalnora.Common.Language;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using StringTemplate = Antlr4.StringTemplate.Template;
using CaldaTro.Common.CustomTypes.Attributes;
using Jalnora.Architecture.UI.Framework.Model;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutComponentElement : IWorkWithDevicesInstanceElement
	{
		#region Properties of LayoutComponent

		/// <summary>
		/// Name of the source element; it stays "&lt;Unknown&gt;" until LoadFrom copies
		/// element.Name, and Clone does not carry it over.
		/// </summary>
		protected string m_ElementName;

        private string m_ControlName;
		/// <summary>
		/// Each m_Is...Default flag belongs to the field above it: true means the value came from
		/// Initialize or was reported as default by the element, and SaveTo then skips writing it.
		/// </summary>
		private bool m_IsControlNameDefault;

		private WebComponentReference m_WebObject;
		private bool m_IsWebObjectDefault;

        /// <summary>
        /// m_Object caches the resolved object, while m_ObjectReference is what gets loaded and
        /// saved; both share the single flag m_IsObjectDefault.
        /// </summary>
        private KBObject m_Object ;
        private KBObjectReference m_ObjectReference;
        private bool m_IsObjectDefault;

		private string m_ObjectPanel;
		private bool m_IsObjectPanelDefault;

		private ObjectParametersType m_Parameters;
		private bool m_IsParametersDefault;

		private string m_GroupNames;
		private bool m_IsGroupNamesDefault;

		private string m_ActionsBehavior;
		private bool m_IsActionsBehaviorDefault;

		private bool m_AutoGrow;
		private bool m_IsAutoGrowDefault;

		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;

		private bool m_Visible;
		private bool m_IsVisibleDefault;

		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;

        #region Default values for properties of LayoutComponent

		/// <summary>
		/// String values meant for ActionsBehavior; the property is a plain string and does not
		/// check what it is given. Initialize uses MergeAlways.
		/// </summary>
		public static class ActionsBehaviorValue
		{
			public const string MergeAlways = "Merge Always";
			public const string MergeOnActive = "Merge On Active";
			public const string ProminentsOnActive = "Prominents On Active";
		}
		
		/// <summary>
		/// String values meant for InvisibleMode; Initialize uses KeepSpace.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}
		
        #endregion

		#endregion

		#region Constructors

		public LayoutComponentElement()
		{
			Initialize();
		}

		/// <summary>
		/// Puts every field back to its default and marks every setting as default. LoadFrom calls
		/// it first, so nothing from an earlier load survives.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_WebObject = null;
			m_IsWebObjectDefault = true;

			m_Object = null;
			m_ObjectReference = null;
			m_IsObjectDefault = true;

			m_ObjectPanel = null;
			m_IsObjectPanelDefault = true;

			m_Parameters = null;
			m_IsParametersDefault = true;

			m_GroupNames = "";
			m_IsGroupNamesDefault = true;

			m_ActionsBehavior = ActionsBehaviorValue.MergeAlways;
			m_IsActionsBehaviorDefault = true;

			m_AutoGrow = true;
			m_IsAutoGrowDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_Visible = true;
			m_IsVisibleDefault = true;

			m_InvisibleMode = InvisibleModeValue.KeepSpace;
			m_IsInvisibleModeDefault = true;

		}

		#endregion

		#region IWorkWithDevicesInstanceElement implementation

        /// <summary>
        /// Resolves through Parent, so Parent must be set first; with no parent this access throws
        /// NullReferenceException. The Object and Class accessors depend on it.
        /// </summary>
        public WorkWithDevicesInstance Instance
		{
			get { return Parent.Instance; }
		}

		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

        /// <summary>
        /// Explicit implementation gives interface callers Parent without the internal setter.
        /// </summary>
        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
        {
            get { return this.Parent; }
        }

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		#endregion

		#region Public properties

		public string ControlName
		{
			get { return m_ControlName; }
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}

		public WebComponentReference WebObject
		{
			get { return m_WebObject; }
			set
			{
				m_WebObject = value;
				m_IsWebObjectDefault = false;
			}
		}

		public KBObject Object
		{ 
			get
			{
                // After LoadFrom only the reference is known, so the first read looks the object
                // up in the instance model and caches it. If the lookup yields null, the next read
                // tries again.
                if (m_Object == null && m_ObjectReference != null)
                {
                    m_Object = m_ObjectReference.GetKBObject(Instance.Model);
                } 
				return m_Object;
			}
			set
			{
				m_Object = value;
                // Keeps the reference in step with the object, because SaveTo writes only
                // m_ObjectReference; setting null clears both.
                m_ObjectReference = value != null ? new KBObjectReference(value) : null;
				m_IsObjectDefault = false;
			}
		}

		public string ObjectName
		{
			get 
			{
				// Reads through Object, so it can trigger the model lookup.
				return Object != null ? Object.Name : null;
			}
		}

		public string ObjectPanel
		{
			get { return m_ObjectPanel; }
			set
			{
				m_ObjectPanel = value;
				m_IsObjectPanelDefault = false;
			}
		}

		public CaldaTro.Common.CustomTypes.ObjectParametersType Parameters
		{
			get { return m_Parameters; }
			set
			{
				m_Parameters = value;
				m_IsParametersDefault = false;
			}
		}

		public string GroupNames
		{
			get { return m_GroupNames; }
			set
			{
				m_GroupNames = value;
				m_IsGroupNamesDefault = false;
			}
		}

		public string ActionsBehavior
		{
			get { return m_ActionsBehavior; }
			set
			{
				m_ActionsBehavior = value;
				m_IsActionsBehaviorDefault = false;
			}
		}

		public bool AutoGrow
		{
			get { return m_AutoGrow; }
			set
			{
				m_AutoGrow = value;
				m_IsAutoGrowDefault = false;
			}
		}
		
		public PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}

		public string Class
		{
            // Turns the stored class reference into text through the instance model; with no
            // reference it returns an empty string rather than null.
            get { return (m_Class != null) ? m_Class.ToString(Instance.Model) : string.Empty; }
			set 
			{
				// A null value is ignored, leaving the existing reference and its flag unchanged.
				// A non-null name becomes a reference built against the instance model, so Parent
				// must be set.
				if (value != null)
				{
					m_Class =  new PatternThemeClassReference(Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}

		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}

		public string InvisibleMode
		{
			get { return m_InvisibleMode; }
			set
			{
				m_InvisibleMode = value;
				m_IsInvisibleModeDefault = false;
			}
		}

		#endregion

		#region Protected properties

        private IWorkWithDevicesInstanceElement m_Parent;
		
        private string m_InternalPath;
		public string InternalPath
		{
            get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion

		#region Load/Save

		/// <summary>
		/// Loads all eleven settings from an element of type "LayoutComponent" and throws
		/// PatternInstanceException for any other type. The attribute names must match the ones
		/// SaveTo writes, including "AutoGrow", which is capitalised unlike the rest.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutComponent")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutComponent"));

			this.Initialize();

			m_ElementName = element.Name;

			this.m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			this.m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			this.m_WebObject = element.Attributes.GetPropertyValue<WebComponentReference>("webObject");
			this.m_IsWebObjectDefault = element.Attributes.IsPropertyDefault("webObject");

			// Only the reference is loaded; m_Object stays null from Initialize until the Object
			// getter resolves it.
			this.m_ObjectReference = element.Attributes.GetPropertyValue<KBObjectReference>("objectReference");
			this.m_IsObjectDefault = element.Attributes.IsPropertyDefault("objectReference");

			this.m_ObjectPanel = element.Attributes.GetPropertyValue<string>("objectPanel");
			this.m_IsObjectPanelDefault = element.Attributes.IsPropertyDefault("objectPanel");

			this.m_Parameters = element.Attributes.GetPropertyValue<ObjectParametersType>("parameters");
			this.m_IsParametersDefault = element.Attributes.IsPropertyDefault("parameters");

			this.m_GroupNames = element.Attributes.GetPropertyValue<string>("groupNames");
			this.m_IsGroupNamesDefault = element.Attributes.IsPropertyDefault("groupNames");

			this.m_ActionsBehavior = element.Attributes.GetPropertyValue<string>("actionsBehavior");
			this.m_IsActionsBehaviorDefault = element.Attributes.IsPropertyDefault("actionsBehavior");

			this.m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			this.m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");

			this.m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			this.m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			this.m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			this.m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

			this.m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			this.m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");

		}

		/// <summary>
		/// Clears the element, then writes only the settings flagged as non-default. The
		/// PatternInstanceElementIsSerializing attribute is set before the writes and reset after
		/// them, bracketing the whole save. InternalPath is then taken from the element.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutComponent")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutComponent"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);

SaveAttribute(element, "webObject", m_WebObject, m_IsWebObjectDefault);

SaveAttribute(element, "objectReference", m_ObjectReference, m_IsObjectDefault);

SaveAttribute(element, "objectPanel", m_ObjectPanel, m_IsObjectPanelDefault);

SaveAttribute(element, "parameters", m_Parameters, m_IsParametersDefault);

SaveAttribute(element, "groupNames", m_GroupNames, m_IsGroupNamesDefault);

SaveAttribute(element, "actionsBehavior", m_ActionsBehavior, m_IsActionsBehaviorDefault);

// AutoGrow and visible are boxed bools and so are never null: they are written whenever their flag
// is cleared, even when false.
SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);

SaveAttribute(element, "class", m_Class, m_IsClassDefault);

SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);

SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);

			InternalPath = element.InternalPath;

            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

        /// <summary>
        /// Writes one attribute only when it is flagged non-default and is not null. For example, a
        /// ControlName set to null through the setter has its flag cleared but is still skipped, so
        /// the element keeps its own default.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
            {
                element.Attributes.SilentSetPropertyValue(attName, attValue);
            }
        }

		#endregion
		
		/// <summary>
		/// Copies the settings through the public setters, so every setting on the copy is flagged
		/// non-default and will be written by SaveTo. Parent, InternalPath and the element name are
		/// not copied. Reading Object here may resolve the reference through the source's model,
		/// while ClassReference is copied as the reference itself and avoids the lookup that the
		/// Class property needs.
		/// </summary>
		public LayoutComponentElement Clone()
		{
			LayoutComponentElement newObj = new LayoutComponentElement();

			newObj.ControlName = ControlName;
			newObj.WebObject = WebObject;
			newObj.Object = Object;
			newObj.ObjectPanel = ObjectPanel;
			newObj.Parameters = Parameters;
			newObj.GroupNames = GroupNames;
			newObj.ActionsBehavior = ActionsBehavior;
			newObj.AutoGrow = AutoGrow;
			newObj.ClassReference = ClassReference;
			newObj.Visible = Visible;
			newObj.InvisibleMode = InvisibleMode;
			
			return newObj;
		}
		
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Path lookup for an element with no children: an empty path returns this element, and any
		/// remaining segment throws PatternInstanceException naming it. For example, ["Grid"] gives
		/// "Child 'Grid' not found in ...".
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;
			string name = path[0];
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", name, GetType()));
		}

		public override string ToString()
		{
			// A null ControlName formats as an empty string.
			string str = string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);

			return str;
		}
		
	}
}
