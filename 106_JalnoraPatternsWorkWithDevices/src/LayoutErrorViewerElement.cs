/*
 * Holds the settings of a layout error viewer (control name, theme class and visibility) and moves
 * them to and from a PatternInstanceElement of type "LayoutErrorViewer". Each setting is paired
 * with a flag saying whether it is still the default. Setters clear the flag, LoadFrom reads both
 * value and flag, and SaveTo writes only non-default, non-null values. The class is kept as a
 * reference and turned into text through the owning instance's model, which is reached via Parent.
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
	public class LayoutErrorViewerElement : IWorkWithDevicesInstanceElement
	{
		#region Properties of LayoutErrorViewer

		/// <summary>
		/// Stays "&lt;Unknown&gt;" until LoadFrom copies element.Name; Clone does not carry it
		/// over.
		/// </summary>
		protected string m_ElementName;

        private string m_ControlName;
		private bool m_IsControlNameDefault;

		private PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;

		private bool m_Visible;
		private bool m_IsVisibleDefault;

        #region Default values for properties of LayoutErrorViewer

        #endregion

		#endregion

		#region Constructors

		public LayoutErrorViewerElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_Class = null;
			m_IsClassDefault = true;

			m_Visible = true;
			m_IsVisibleDefault = true;

		}

		#endregion

		#region IWorkWithDevicesInstanceElement implementation

        /// <summary>
        /// Resolves through Parent, so Parent must be set before Class is read or assigned.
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
            // Turns the stored reference into text through the instance model; with no reference
            // it returns an empty string rather than null.
            get { return (m_Class != null) ? m_Class.ToString(Instance.Model) : string.Empty; }
			set 
			{
				// A null value is ignored, leaving the existing reference and its flag unchanged.
				// A non-null name becomes a reference built against the instance model.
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
		/// Resets the object with Initialize, then reads each of the three settings with its
		/// default flag. An element of any other type throws PatternInstanceException.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutErrorViewer")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutErrorViewer"));

			this.Initialize();

			m_ElementName = element.Name;

			this.m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			this.m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			this.m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			this.m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			this.m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			this.m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

		}

		/// <summary>
		/// Clears the element and writes the non-default settings between setting and resetting the
		/// PatternInstanceElementIsSerializing attribute, then takes InternalPath from the element.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutErrorViewer")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutErrorViewer"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);

SaveAttribute(element, "class", m_Class, m_IsClassDefault);

// visible is a boxed bool and so is never null: it is written whenever its flag is cleared, even
// when false.
SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);

			InternalPath = element.InternalPath;

            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

        /// <summary>
        /// Writes one attribute only when it is flagged non-default and is not null.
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
		/// Copies the settings through the setters, so all three are flagged non-default on the
		/// copy. ClassReference is copied as the reference itself, so no model lookup is needed.
		/// Parent and InternalPath are not copied.
		/// </summary>
		public LayoutErrorViewerElement Clone()
		{
			LayoutErrorViewerElement newObj = new LayoutErrorViewerElement();

			newObj.ControlName = ControlName;
			newObj.ClassReference = ClassReference;
			newObj.Visible = Visible;
			
			return newObj;
		}
		
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// An empty path returns this element; any remaining segment throws
		/// PatternInstanceException naming it.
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
