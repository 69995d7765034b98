using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWith.Resources;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A variable every generated object and the transaction keep (element "ContextVariable" of the settings' Context):
	/// its name and type.
	/// </summary>
	public class SettingsContextVariableElement : WorkWithSettingsElement
	{
		private string m_Name;
		private bool m_IsNameDefault;
		private string m_Type;
		private bool m_IsTypeDefault;

		public SettingsContextVariableElement()
		{
			Initialize();
		}

		public SettingsContextVariableElement(string name)
		{
			Initialize();
			Name = name;
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Name = null;
			m_IsNameDefault = true;
			m_Type = "Numeric(4.0)";
			m_IsTypeDefault = true;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; m_IsNameDefault = false; }
		}

		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; m_IsTypeDefault = false; }
		}

		/// <summary>
		/// Gives the variable the context variable's type (a type as DataType writes it, e.g.
		/// "Numeric(4.0)", or a domain or structured type by name).
		/// </summary>
		public void SetType(Variable variable)
		{
			if (!DataType.ParseInto(Settings.Model, m_Type, variable))
			{
				throw new PatternApplicationException(Messages.FormatContextVariableInvalidType(m_Type));
			}
		}

		/// <summary>
		/// The variable's declaration as the templates write it: "&amp;Name : Type".
		/// </summary>
		public string DefineVariable()
		{
			return string.Format("&{0} : {1}", m_Name, m_Type);
		}

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_Name = element.Attributes.GetPropertyValue<string>("Name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("Name");
			m_Type = element.Attributes.GetPropertyValue<string>("Type");
			m_IsTypeDefault = element.Attributes.IsPropertyDefault("Type");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "Name", m_Name, m_IsNameDefault);
			SaveAttribute(element, "Type", m_Type, m_IsTypeDefault);
		}

		public SettingsContextVariableElement Clone()
		{
			SettingsContextVariableElement result = new SettingsContextVariableElement();
			if (!m_IsNameDefault) result.Name = m_Name;
			if (!m_IsTypeDefault) result.Type = m_Type;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
