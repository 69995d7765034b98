/*
 * Holds the settings of an HTML block in a layout (control name, form id, form type and
 * visibility) and moves them to and from a PatternInstanceElement of type "LayoutHtml". Each
 * setting is paired with a flag saying whether it is still the default. Setters clear the flag,
 * LoadFrom reads both the value and the flag from the element's attributes, and SaveTo writes only
 * the settings whose flag is cleared and whose value is not null.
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
	public class LayoutHtmlElement : IWorkWithDevicesInstanceElement
	{
		#region Properties of LayoutHtml

		/// <summary>
		/// Stays "&lt;Unknown&gt;" until LoadFrom copies element.Name; Clone does not carry it
		/// over.
		/// </summary>
		protected string m_ElementName;

        private string m_ControlName;
		private bool m_IsControlNameDefault;

		private int m_FormId;
		private bool m_IsFormIdDefault;

		private string m_FormType;
		private bool m_IsFormTypeDefault;

		private bool m_Visible;
		private bool m_IsVisibleDefault;

        #region Default values for properties of LayoutHtml

		/// <summary>
		/// String values meant for FormType; the property does not check what it is given.
		/// Initialize uses Html.
		/// </summary>
		public static class FormTypeValue
		{
			public const string Html = "Html";
			public const string Layout = "Layout";
		}
		
        #endregion

		#endregion

		#region Constructors

		public LayoutHtmlElement()
		{
			Initialize();
		}

		/// <summary>
		/// Defaults: an empty control name, FormId 0, form type Html and visible, each marked as
		/// default. LoadFrom calls this first so that no earlier state survives.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_ControlName = "";
			m_IsControlNameDefault = true;

			m_FormId = 0;
			m_IsFormIdDefault = true;

			m_FormType = FormTypeValue.Html;
			m_IsFormTypeDefault = true;

			m_Visible = true;
			m_IsVisibleDefault = true;

		}

		#endregion

		#region IWorkWithDevicesInstanceElement implementation

        /// <summary>
        /// Resolves through Parent, so Parent must be set before this is read.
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

		public int FormId
		{
			get { return m_FormId; }
			set
			{
				m_FormId = value;
				m_IsFormIdDefault = false;
			}
		}

		public string FormType
		{
			get { return m_FormType; }
			set
			{
				m_FormType = value;
				m_IsFormTypeDefault = false;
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
		/// Resets the object with Initialize, then reads the four settings and their default flags
		/// by attribute name. An element of any other type throws PatternInstanceException.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutHtml")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutHtml"));

			this.Initialize();

			m_ElementName = element.Name;

			this.m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			this.m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			this.m_FormId = element.Attributes.GetPropertyValue<int>("formId");
			this.m_IsFormIdDefault = element.Attributes.IsPropertyDefault("formId");

			this.m_FormType = element.Attributes.GetPropertyValue<string>("formType");
			this.m_IsFormTypeDefault = element.Attributes.IsPropertyDefault("formType");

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
			if (element.Type != "LayoutHtml")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutHtml"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);

// FormId and visible are boxed value types and so are never null. They are written whenever their
// flag is cleared; for example, a FormId explicitly set to 0 is still saved.
SaveAttribute(element, "formId", m_FormId, m_IsFormIdDefault);

SaveAttribute(element, "formType", m_FormType, m_IsFormTypeDefault);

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
		/// Copies the settings through the setters, so all four are flagged non-default on the copy
		/// and will be written by SaveTo. Parent and InternalPath are not copied.
		/// </summary>
		public LayoutHtmlElement Clone()
		{
			LayoutHtmlElement newObj = new LayoutHtmlElement();

			newObj.ControlName = ControlName;
			newObj.FormId = FormId;
			newObj.FormType = FormType;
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
