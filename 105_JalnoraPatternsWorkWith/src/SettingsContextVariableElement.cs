using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.WorkWith.Resources;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A variable every generated object and the transaction keep (element "ContextVariable" of the settings' Context): its name and type.
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsContextVariableElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;
		private string m_Name;
		private bool m_IsNameDefault;
		private string m_Type;
		private bool m_IsTypeDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsContextVariableElement()
		{
			Initialize();
		}

		public SettingsContextVariableElement(string name)
		{
			Initialize();
			Name = name;
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Name = null;
			m_IsNameDefault = true;
			m_Type = "Numeric(4.0)";
			m_IsTypeDefault = true;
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
			m_Name = element.Attributes.GetPropertyValue<string>("Name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("Name");
			m_Type = element.Attributes.GetPropertyValue<string>("Type");
			m_IsTypeDefault = element.Attributes.IsPropertyDefault("Type");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "Name", m_Name, m_IsNameDefault);
			SaveAttribute(element, "Type", m_Type, m_IsTypeDefault);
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

		public SettingsContextVariableElement Clone()
		{
			SettingsContextVariableElement result = new SettingsContextVariableElement();
			if (!m_IsNameDefault) result.Name = m_Name;
			if (!m_IsTypeDefault) result.Type = m_Type;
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
			return m_Name;
		}
	}
}
