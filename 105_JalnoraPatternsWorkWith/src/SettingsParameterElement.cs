/*
 * A plain named parameter, not a settings element. It loads and saves its "Name" attribute itself
 * and keeps a back reference to the owning security settings, which only this assembly can set.
 */
using System;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A parameter the security check is called with (element "Parameter" of the security settings).
	/// </summary>
	public class SettingsParameterElement
	{
		private string m_Name;
		private SettingsSecurityElement m_Parent;

		public SettingsParameterElement()
		{
		}

		public SettingsParameterElement(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public SettingsSecurityElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				// Loading requires an element; a null one fails here with ArgumentNullException
				// before any attribute is read.
				throw new ArgumentNullException("element");
			}
			m_Name = element.Attributes.GetPropertyValue<string>("Name");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			// The target element is reinitialized before the name is written to it.
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("Name", m_Name);
		}

		public SettingsParameterElement Clone()
		{
			// The copy has no Parent until its new owner sets one.
			return new SettingsParameterElement(m_Name);
		}

		public override string ToString()
		{
			return m_Name;
		}
	}
}
