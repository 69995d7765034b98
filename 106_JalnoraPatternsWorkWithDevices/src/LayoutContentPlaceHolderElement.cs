/*
 * Holds the single control-name setting of a layout content placeholder and moves it to and from a
 * PatternInstanceElement of type "LayoutContentPlaceHolder". The name is paired with a flag saying
 * whether it is still the default. The setter clears the flag, LoadFrom takes both the name and
 * the flag from the element's attributes, and SaveTo writes the name only when the flag is cleared
 * and the value is not null.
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
	public class LayoutContentPlaceHolderElement : IWorkWithDevicesInstanceElement
	{
		#region Properties of LayoutContentPlaceHolder

		/// <summary>
		/// Stays "&lt;Unknown&gt;" until LoadFrom copies element.Name; Clone does not carry it
		/// over.
		/// </summary>
		protected string m_ElementName;

        private string m_ControlName;
		private bool m_IsControlNameDefault;

        #region Default values for properties of LayoutContentPlaceHolder

        #endregion

		#endregion

		#region Constructors

		public LayoutContentPlaceHolderElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_ControlName = "";
			m_IsControlNameDefault = true;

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
		/// Resets the object with Initialize, then reads the controlName value and its default
		/// flag. An element of any other type throws PatternInstanceException.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutContentPlaceHolder")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutContentPlaceHolder"));

			this.Initialize();

			m_ElementName = element.Name;

			this.m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			this.m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

		}

		/// <summary>
		/// Clears the element and writes controlName between setting and resetting the
		/// PatternInstanceElementIsSerializing attribute, then takes InternalPath from the element.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutContentPlaceHolder")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutContentPlaceHolder"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);

			InternalPath = element.InternalPath;

            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

        /// <summary>
        /// Writes the attribute only when it is flagged non-default and is not null; otherwise the
        /// cleared element keeps its own default.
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
		/// The copy's ControlName goes through the setter, so it is flagged non-default even when
		/// the source's was not. Parent and InternalPath are not copied.
		/// </summary>
		public LayoutContentPlaceHolderElement Clone()
		{
			LayoutContentPlaceHolderElement newObj = new LayoutContentPlaceHolderElement();

			newObj.ControlName = ControlName;
			
			return newObj;
		}
		
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// An empty path returns this element; any remaining segment throws
		/// PatternInstanceException, because this element has no children.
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
