using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The theme of the generated objects (element "Theme"); applying the pattern sets it as the target model's theme.
	/// Its theme class attributes are read by WorkWithReferenceHelper from the element itself.
	/// </summary>
	public class SettingsThemeElement : WorkWithSettingsElement
	{
		private Theme m_Theme;
		private KBObjectReference m_ThemeReference;
		private bool m_IsThemeDefault;

		public SettingsThemeElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Theme = null;
			m_ThemeReference = null;
			m_IsThemeDefault = true;
		}

		/// <summary>
		/// Resolved from the stored reference on the first read (Parent must be set by then).
		/// </summary>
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

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_ThemeReference = element.Attributes.GetPropertyValue<KBObjectReference>("ThemeReference");
			m_IsThemeDefault = element.Attributes.IsPropertyDefault("ThemeReference");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "ThemeReference", m_ThemeReference, m_IsThemeDefault);
		}

		public SettingsThemeElement Clone()
		{
			SettingsThemeElement result = new SettingsThemeElement();
			if (!m_IsThemeDefault) result.Theme = Theme;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Theme";
		}
	}
}
