using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The texts the generated objects show (element "Labels"); "&lt;Object&gt;" stands for the object's description.
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsLabelsElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;
		private bool m_PluralizeObjectName;
		private bool m_IsPluralizeObjectNameDefault;
		private string m_WorkWithTitle;
		private bool m_IsWorkWithTitleDefault;
		private string m_ViewDescription;
		private bool m_IsViewDescriptionDefault;
		private string m_GeneralTab;
		private bool m_IsGeneralTabDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsLabelsElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_PluralizeObjectName = true;
			m_IsPluralizeObjectNameDefault = true;
			m_WorkWithTitle = "Work With <Object>";
			m_IsWorkWithTitleDefault = true;
			m_ViewDescription = "<Object>";
			m_IsViewDescriptionDefault = true;
			m_GeneralTab = "General";
			m_IsGeneralTabDefault = true;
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

		public bool PluralizeObjectName
		{
			get { return m_PluralizeObjectName; }
			set { m_PluralizeObjectName = value; m_IsPluralizeObjectNameDefault = false; }
		}

		public string WorkWithTitle
		{
			get { return m_WorkWithTitle; }
			set { m_WorkWithTitle = value; m_IsWorkWithTitleDefault = false; }
		}

		public string ViewDescription
		{
			get { return m_ViewDescription; }
			set { m_ViewDescription = value; m_IsViewDescriptionDefault = false; }
		}

		public string GeneralTab
		{
			get { return m_GeneralTab; }
			set { m_GeneralTab = value; m_IsGeneralTabDefault = false; }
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
			m_PluralizeObjectName = element.Attributes.GetPropertyValue<bool>("PluralizeObjectName");
			m_IsPluralizeObjectNameDefault = element.Attributes.IsPropertyDefault("PluralizeObjectName");
			m_WorkWithTitle = element.Attributes.GetPropertyValue<string>("WorkWithTitle");
			m_IsWorkWithTitleDefault = element.Attributes.IsPropertyDefault("WorkWithTitle");
			m_ViewDescription = element.Attributes.GetPropertyValue<string>("ViewDescription");
			m_IsViewDescriptionDefault = element.Attributes.IsPropertyDefault("ViewDescription");
			m_GeneralTab = element.Attributes.GetPropertyValue<string>("GeneralTab");
			m_IsGeneralTabDefault = element.Attributes.IsPropertyDefault("GeneralTab");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "PluralizeObjectName", m_PluralizeObjectName, m_IsPluralizeObjectNameDefault);
			SaveAttribute(element, "WorkWithTitle", m_WorkWithTitle, m_IsWorkWithTitleDefault);
			SaveAttribute(element, "ViewDescription", m_ViewDescription, m_IsViewDescriptionDefault);
			SaveAttribute(element, "GeneralTab", m_GeneralTab, m_IsGeneralTabDefault);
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

		public SettingsLabelsElement Clone()
		{
			SettingsLabelsElement result = new SettingsLabelsElement();
			if (!m_IsPluralizeObjectNameDefault) result.PluralizeObjectName = m_PluralizeObjectName;
			if (!m_IsWorkWithTitleDefault) result.WorkWithTitle = m_WorkWithTitle;
			if (!m_IsViewDescriptionDefault) result.ViewDescription = m_ViewDescription;
			if (!m_IsGeneralTabDefault) result.GeneralTab = m_GeneralTab;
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
			return "Labels";
		}
	}
}
