using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// Whether the generated objects check that the user may run them (element "Security"), and the parameters the check takes (child "Parameters").
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsSecurityElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;
		private bool m_Enabled;
		private bool m_IsEnabledDefault;
		private SettingsParametersElement m_Parameters;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsSecurityElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Enabled = false;
			m_IsEnabledDefault = true;
			m_Parameters = new SettingsParametersElement();
			m_Parameters.Parent = this;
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

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; m_IsEnabledDefault = false; }
		}

		public SettingsParametersElement Parameters
		{
			get { return m_Parameters; }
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
			m_Enabled = element.Attributes.GetPropertyValue<bool>("Enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("Enabled");
			PatternInstanceElement parametersElement = element.Children["Parameters"];
			if (parametersElement != null)
			{
				foreach (PatternInstanceElement parameterElement in parametersElement.Children)
				{
					SettingsParameterElement parameter = new SettingsParameterElement();
					parameter.LoadFrom(parameterElement);
					m_Parameters.Add(parameter);
				}
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "Enabled", m_Enabled, m_IsEnabledDefault);
			PatternInstanceElement parametersElement = element.Children["Parameters"];
			if (parametersElement != null)
			{
				foreach (SettingsParameterElement parameter in m_Parameters)
				{
					parameter.SaveTo(parametersElement.Children.AddNewElement("Parameter"));
				}
			}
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

		public SettingsSecurityElement Clone()
		{
			SettingsSecurityElement result = new SettingsSecurityElement();
			if (!m_IsEnabledDefault) result.Enabled = m_Enabled;
			foreach (SettingsParameterElement parameter in m_Parameters)
			{
				result.Parameters.Add(parameter.Clone());
			}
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
			return "Security";
		}
	}
}
