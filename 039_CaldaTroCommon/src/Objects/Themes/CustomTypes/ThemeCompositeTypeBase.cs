namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// A composite value of a theme style (such as a font) that is edited as one text and kept in
	/// several properties of the style. The style is the edited object, so editors find the theme
	/// through Style.Part.
	/// </summary>
	public class ThemeCompositeTypeBase : DimensionCompositeTypeBase
	{
		readonly ThemeStyle m_Style;

		protected ThemeCompositeTypeBase(ThemeStyle style, string[] props, bool repeat)
			: base(style, props, repeat)
		{
			m_Style = style;
		}

		public ThemeStyle Style
		{
			get { return m_Style; }
		}
	}
}
