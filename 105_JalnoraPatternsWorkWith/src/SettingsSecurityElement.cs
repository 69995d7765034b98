/*
 * Holds an enabled flag, false by default, and the list of parameters for the check, which
 * Initialize recreates and parents. LoadValues reads the flag and appends one parameter per child
 * of "Parameters". SaveValues writes the flag and one new "Parameter" child per entry, and skips
 * the list when the element has no "Parameters" child. Clone copies the flag only when it is not
 * default and clones every parameter into the new list.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// Whether the generated objects check that the user may run them (element "Security"), and the parameters the check
	/// takes (child "Parameters").
	/// </summary>
	public class SettingsSecurityElement : WorkWithSettingsElement
	{
		private bool m_Enabled;
		private bool m_IsEnabledDefault;
		private SettingsParametersElement m_Parameters;

		public SettingsSecurityElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Enabled = false;
			m_IsEnabledDefault = true;
			m_Parameters = new SettingsParametersElement();
			m_Parameters.Parent = this;
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; m_IsEnabledDefault = false; }
		}

		public SettingsParametersElement Parameters
		{
			get { return m_Parameters; }
		}

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_Enabled = element.Attributes.GetPropertyValue<bool>("Enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("Enabled");
			PatternInstanceElement parametersElement = element.Children["Parameters"];
			if (parametersElement != null)
			{
				foreach (PatternInstanceElement parameterElement in parametersElement.Children)
				{
					SettingsParameterElement parameter = new SettingsParameterElement();
					parameter.LoadFrom(parameterElement);
					// Parameters are appended to whatever the list already holds; the list is
					// empty only right after Initialize.
					m_Parameters.Add(parameter);
				}
			}
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "Enabled", m_Enabled, m_IsEnabledDefault);
			PatternInstanceElement parametersElement = element.Children["Parameters"];
			if (parametersElement != null)
			{
				foreach (SettingsParameterElement parameter in m_Parameters)
				{
					parameter.SaveTo(parametersElement.Children.AddNewElement("Parameter"));
				}
			}
		}

		public SettingsSecurityElement Clone()
		{
			SettingsSecurityElement result = new SettingsSecurityElement();
			if (!m_IsEnabledDefault) result.Enabled = m_Enabled;
			foreach (SettingsParameterElement parameter in m_Parameters)
			{
				// Each parameter is cloned by name and added through the clone's Parameters list.
				result.Parameters.Add(parameter.Clone());
			}
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Security";
		}
	}
}
