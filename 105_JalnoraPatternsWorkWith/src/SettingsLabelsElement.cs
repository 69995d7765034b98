/*
 * Keeps the label texts for the generated objects, each paired with a flag that marks it as still
 * at its default. Initialize sets the defaults and marks them default. LoadValues reads both the
 * value and the default state of each attribute, and SaveValues passes both to SaveAttribute.
 * Clone starts from a fresh element and copies only non-default values, so a default on the source
 * stays a default on the copy.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The texts the generated objects show (element "Labels"); "&lt;Object&gt;" stands for the object's description.
	/// </summary>
	public class SettingsLabelsElement : WorkWithSettingsElement
	{
		private bool m_PluralizeObjectName;
		private bool m_IsPluralizeObjectNameDefault;
		private string m_WorkWithTitle;
		private bool m_IsWorkWithTitleDefault;
		private string m_ViewDescription;
		private bool m_IsViewDescriptionDefault;
		private string m_GeneralTab;
		private bool m_IsGeneralTabDefault;

		public SettingsLabelsElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			// Defaults: the object name is pluralized, the title is "Work With <Object>", the view
			// description is the bare "<Object>" placeholder, and the general tab reads "General".
			m_PluralizeObjectName = true;
			m_IsPluralizeObjectNameDefault = true;
			m_WorkWithTitle = "Work With <Object>";
			m_IsWorkWithTitleDefault = true;
			m_ViewDescription = "<Object>";
			m_IsViewDescriptionDefault = true;
			m_GeneralTab = "General";
			m_IsGeneralTabDefault = true;
		}

		public bool PluralizeObjectName
		{
			get { return m_PluralizeObjectName; }
			// Every setter clears its default flag, even when given the value that is already the
			// default, so that value is then saved as explicit.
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

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_PluralizeObjectName = element.Attributes.GetPropertyValue<bool>("PluralizeObjectName");
			// Each default flag comes from the element, so a value loaded as default stays default
			// when saved again.
			m_IsPluralizeObjectNameDefault = element.Attributes.IsPropertyDefault("PluralizeObjectName");
			m_WorkWithTitle = element.Attributes.GetPropertyValue<string>("WorkWithTitle");
			m_IsWorkWithTitleDefault = element.Attributes.IsPropertyDefault("WorkWithTitle");
			m_ViewDescription = element.Attributes.GetPropertyValue<string>("ViewDescription");
			m_IsViewDescriptionDefault = element.Attributes.IsPropertyDefault("ViewDescription");
			m_GeneralTab = element.Attributes.GetPropertyValue<string>("GeneralTab");
			m_IsGeneralTabDefault = element.Attributes.IsPropertyDefault("GeneralTab");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "PluralizeObjectName", m_PluralizeObjectName, m_IsPluralizeObjectNameDefault);
			SaveAttribute(element, "WorkWithTitle", m_WorkWithTitle, m_IsWorkWithTitleDefault);
			SaveAttribute(element, "ViewDescription", m_ViewDescription, m_IsViewDescriptionDefault);
			SaveAttribute(element, "GeneralTab", m_GeneralTab, m_IsGeneralTabDefault);
		}

		public SettingsLabelsElement Clone()
		{
			SettingsLabelsElement result = new SettingsLabelsElement();
			// Assigning through the setters marks the copied values non-default in the clone,
			// matching the source.
			if (!m_IsPluralizeObjectNameDefault) result.PluralizeObjectName = m_PluralizeObjectName;
			if (!m_IsWorkWithTitleDefault) result.WorkWithTitle = m_WorkWithTitle;
			if (!m_IsViewDescriptionDefault) result.ViewDescription = m_ViewDescription;
			if (!m_IsGeneralTabDefault) result.GeneralTab = m_GeneralTab;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Labels";
		}
	}
}
