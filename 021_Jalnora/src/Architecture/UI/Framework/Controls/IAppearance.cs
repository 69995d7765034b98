using System;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// An IAppearance specifies the image, colors, font and text
	/// characteristics of tools, toolmenus, toolwindows, menuitems, and such.
	/// </summary>
  public interface IAppearance
  {
	/// <summary>
	/// Fontcolor of the item
	/// </summary>
	Color FontColor { get; set; }

	/// <summary>
	/// Is the font bold
	/// </summary>
	bool FontBold { get; set; }

	/// <summary>
	/// Is the font italic
	/// </summary>
	bool FontItalic { get; set; }

	/// <summary>
	/// Font size in points.
	/// </summary>
	float FontSizeInPoints { get; set; }

	/// <summary>
	/// Is the font striked out
	/// </summary>
	bool FontStrikeout { get; set; }

	/// <summary>
	/// Is the font underlined
	/// </summary>
	bool FontUnderline { get; set; }

	/// <summary>
	///  Gets or sets the background colors
	/// </summary>
	Color BackColor { get; set; }

	/// <summary>
	/// 2nd color (if gradient is used)
	/// </summary>
	Color BackColor2 { get; set; }

	/// <summary>
	/// color used for borders
	/// </summary>
	Color BorderColor { get; set; }

	/// <summary>
	/// Color used for 3D items
	/// </summary>
	Color BorderColor3DBase { get; set; }

	/// <summary>
	/// Image associated with this appearance.
	/// </summary>
	Image Image { get; set; }

	/// <summary>
	/// Text
	/// </summary>
    string Text { get; set; }

	/// <summary>
	/// Each Changed event belongs to the property with the same name.
	/// </summary>
	event EventHandler FontColorChanged ;
	event EventHandler FontBoldChanged ;
	event EventHandler FontItalicChanged ;
	event EventHandler FontSizeInPointsChanged ;
	event EventHandler FontStrikeoutChanged ;
	event EventHandler FontUnderlineChanged ;
	event EventHandler BackColorChanged ;
	event EventHandler BackColor2Changed ;
	event EventHandler BorderColorChanged ;
	event EventHandler BorderColor3DBaseChanged ;
	event EventHandler ImageChanged ;
	event EventHandler TextChanged ;

    /// <summary>
    /// Restores the appearance to its initial values.
    /// </summary>
    void reset();
  }
}
