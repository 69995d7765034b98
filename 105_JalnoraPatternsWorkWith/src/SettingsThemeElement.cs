using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The theme of the generated objects (element "Theme"); applying the pattern sets it as the target model's theme. Its theme class attributes are read by WorkWithReferenceHelper from the element itself.
	/// Each value is paired with an Is...Default flag; SaveTo writes only the values that were set.
	/// </summary>
	public class SettingsThemeElement : IWorkWithSettingsElement
	{
		protected string m_ElementName;

		private Theme m_Theme;
		private KBObjectReference m_ThemeReference;
		private bool m_IsThemeDefault;
		private WorkWithSettings m_Parent;
		private string m_InternalPath;

		public SettingsThemeElement()
		{
			Initialize();
		}

		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Theme = null;
			m_ThemeReference = null;
			m_IsThemeDefault = true;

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



		public Theme Theme
		{
			get
			{
				if (m_Theme == null && m_ThemeReference != null)
				{
					m_Theme = (Theme)m_ThemeReference.GetKBObject(Settings.Model);
				}
				return m_Theme;
			}
			set
			{
				m_Theme = value;
				m_ThemeReference = (value != null) ? new KBObjectReference(value) : null;
				m_IsThemeDefault = false;
			}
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
			m_ThemeReference = element.Attributes.GetPropertyValue<KBObjectReference>("ThemeReference");
			m_IsThemeDefault = element.Attributes.IsPropertyDefault("Theme");

		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "ThemeReference", m_ThemeReference, m_IsThemeDefault);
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

		public SettingsThemeElement Clone()
		{
			SettingsThemeElement result = new SettingsThemeElement();
			if (!m_IsThemeDefault) result.Theme = Theme;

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
			return "Theme";
		}
	}
}
