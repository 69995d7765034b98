using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The look of the generated grids (element "Grid").
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsGridElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;
		private string m_BackColorStyle;
		private bool m_IsBackColorStyleDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsGridElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_BackColorStyle = "Report";
			m_IsBackColorStyleDefault = true;
		}

		public WorkWithSettings Settings
		{
			get { return m_Parent; }
		}

		public WorkWithSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Parent
		{
			get { return Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public string BackColorStyle
		{
			get { return m_BackColorStyle; }
			set { m_BackColorStyle = value; m_IsBackColorStyleDefault = false; }
		}

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			this.InternalPath = element.InternalPath;
			Initialize();
			m_ElementName = element.Name;
			m_BackColorStyle = element.Attributes.GetPropertyValue<string>("BackColorStyle");
			m_IsBackColorStyleDefault = element.Attributes.IsPropertyDefault("BackColorStyle");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "BackColorStyle", m_BackColorStyle, m_IsBackColorStyleDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		public SettingsGridElement Clone()
		{
			SettingsGridElement result = new SettingsGridElement();
			if (!m_IsBackColorStyleDefault) result.BackColorStyle = m_BackColorStyle;
			return result;
		}

		IWorkWithSettingsElement IWorkWithSettingsElement.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// This element is a leaf: an empty path returns this object, and any remaining part throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", path[0], GetType()));
		}

		public override string ToString()
		{
			return "Grid";
		}
	}
}
