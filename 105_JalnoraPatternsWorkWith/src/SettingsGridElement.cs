/*
 * Stores one grid setting, the back color style, which defaults to "Report". A flag records
 * whether it was set or loaded as non-default. LoadValues and SaveValues move the value and the
 * flag to and from the "BackColorStyle" attribute. Clone copies the value only when it is not
 * default, and CloneElement returns that copy through the base type.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The look of the generated grids (element "Grid").
	/// </summary>
	public class SettingsGridElement : WorkWithSettingsElement
	{
		private string m_BackColorStyle;
		private bool m_IsBackColorStyleDefault;

		public SettingsGridElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_BackColorStyle = "Report";
			m_IsBackColorStyleDefault = true;
		}

		public string BackColorStyle
		{
			get { return m_BackColorStyle; }
			set { m_BackColorStyle = value; m_IsBackColorStyleDefault = false; }
		}

		protected override void LoadValues(PatternInstanceElement element)
		{
			m_BackColorStyle = element.Attributes.GetPropertyValue<string>("BackColorStyle");
			m_IsBackColorStyleDefault = element.Attributes.IsPropertyDefault("BackColorStyle");
		}

		protected override void SaveValues(PatternInstanceElement element)
		{
			SaveAttribute(element, "BackColorStyle", m_BackColorStyle, m_IsBackColorStyleDefault);
		}

		public SettingsGridElement Clone()
		{
			SettingsGridElement result = new SettingsGridElement();
			// Going through the setter marks the value non-default in the clone, as it is in the
			// source.
			if (!m_IsBackColorStyleDefault) result.BackColorStyle = m_BackColorStyle;
			return result;
		}

		protected override IWorkWithSettingsElement CloneElement()
		{
			return Clone();
		}

		public override string ToString()
		{
			return "Grid";
		}
	}
}
