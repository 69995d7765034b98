/*
 * Represents a horizontal rule in a layout, an element with no settings beyond its name, path and
 * parent. LoadFrom checks that the element is of type "LayoutHorizontalRule" and records its name.
 * SaveTo clears the element and takes its InternalPath.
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
using System.Windows.Forms;
using System.Linq;
using StringTemplate = Antlr4.StringTemplate.Template;
using CaldaTro.Common.CustomTypes.Attributes;
using Jalnora.Architecture.UI.Framework.Model;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutHorizontalRuleElement : IWorkWithDevicesInstanceElement
	{
		#region Properties of LayoutHorizontalRule

		/// <summary>
		/// Stays "&lt;Unknown&gt;" until LoadFrom copies element.Name; ToString returns it.
		/// </summary>
		protected string m_ElementName;

        #region Default values for properties of LayoutHorizontalRule

        #endregion

		#endregion

		#region Constructors

		public LayoutHorizontalRuleElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";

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
		/// Accepts only elements of type "LayoutHorizontalRule" and throws PatternInstanceException
		/// for others. After Initialize the only state taken is the element's name and
		/// InternalPath.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutHorizontalRule")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutHorizontalRule"));

			this.Initialize();

			m_ElementName = element.Name;

		}

		/// <summary>
		/// Writes no attributes, so after element.Initialize the element holds nothing from this
		/// object apart from what the framework sets itself.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutHorizontalRule")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutHorizontalRule"));

			element.Initialize();
			

			InternalPath = element.InternalPath;

            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
            {
                element.Attributes.SilentSetPropertyValue(attName, attValue);
            }
        }

		#endregion
		
		/// <summary>
		/// Returns a fresh element whose name is "&lt;Unknown&gt;", with no Parent or InternalPath.
		/// </summary>
		public LayoutHorizontalRuleElement Clone()
		{
			LayoutHorizontalRuleElement newObj = new LayoutHorizontalRuleElement();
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

		/// <summary>
		/// Returns "&lt;Unknown&gt;" for a clone or for an element that has not been loaded.
		/// </summary>
		public override string ToString()
		{
			return ElementName;
		}
		
	}
}
