/*
 * Holds the layout sizes, fonts and colours used to lay out generated form controls, and measures
 * text to size them. Public fields are written and read by XmlSerializer, and fields marked
 * XmlIgnore are skipped. Widths are measured on a Graphics object drawn from a 1x1 bitmap, and
 * heights come from a hidden TextBox. UISettingFont stores a font's family, size, style and unit,
 * builds a new Font from them on demand, and can render them as C# source text.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;

using CaldaTro.Common;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Serializable]
	public class UISettings : IDisposable
	{
		#region Fields

		/// <summary>
		/// XmlSerializer skips these two fields, so they keep their in-code values after a load.
		/// </summary>
		[XmlIgnore]
		public string ComponentProjectNameSpace;
		[XmlIgnore]
		public bool ShowAutonumberedKeysInForms;

		/// <summary>
		/// This bitmap only provides a surface for m_GraphicsAux, which GetStringWidth measures
		/// with; both are created in the constructor and released in Dispose.
		/// </summary>
		private Bitmap m_BitmapAux;
		private Graphics m_GraphicsAux;
		#endregion Fields

		#region Public Fields
		public int MaximumGridWidth = 750;
		public int MaximumControlWidthInGrid = 40;
		public int GridHeight = 200;
		public int GridMargin = 45;
		public int UserControlGridWidth = 600;
		public int UserControlGridHeight = 350;
		public string LabelDelimiter = ":";
		public int KeyIconWidth = 7;
		public int TextAttributeHeight = 50;
		public int TextAttributeWidth = 450;
		public int MaximumControlAttributeWidth = 60;

		/// <summary>
		/// Each descriptor is a serialized field; its Font property creates a new Font on each
		/// read.
		/// </summary>
		public UISettingFont LabelFont = new UISettingFont("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);
		public UISettingFont LinkLabelFont = new UISettingFont("Tahoma", 9, FontStyle.Underline, GraphicsUnit.Point);
		public UISettingFont FieldFont = new UISettingFont("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point);
		public UISettingFont TabPageFont = new UISettingFont("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);
		public UISettingFont GroupTitleFont = new UISettingFont("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);
	    [XmlIgnore]
        public bool UISettingBCInForm = true;

		private AuxTextBox m_TextBoxAux = new AuxTextBox();
		#endregion Public Fields

		#region Private Fields
		private char WidestCharacter = 'W';
		[XmlIgnore]
		public int CharacterLength = 9;
		#endregion Private Fields

		#region Colors
		/// <summary>
		/// Colours are kept as text naming a Color or SystemColors member rather than as Color
		/// values.
		/// </summary>
		public string FieldForeColor = "System.Drawing.Color.MidnightBlue";
		public string FieldBackColor = "System.Drawing.SystemColors.ControlLightLight";
		public string FieldReadOnlyBackColor = "System.Drawing.SystemColors.ControlLight";
		public string LabelForeColor = "System.Drawing.Color.Black";
		public string LabelRequiredForeColor = "System.Drawing.Color.Maroon";
		#endregion Colors

		#region Constructors
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it chains with an empty namespace,
		/// so the measuring surface is still created.
		/// </summary>
		public UISettings() : this("")
		{
		}

		public UISettings(string componentProjectNameSpace)
		{
			m_BitmapAux = new Bitmap(1, 1);
			m_GraphicsAux = Graphics.FromImage(m_BitmapAux);
			ComponentProjectNameSpace = componentProjectNameSpace;
		}
		#endregion Constructors

		#region Public Methods
		public void Dispose()
		{
			LabelFont.Dispose();
			FieldFont.Dispose();
			m_BitmapAux.Dispose();
			TabPageFont.Dispose();
			GroupTitleFont.Dispose();
			m_GraphicsAux.Dispose();
			m_TextBoxAux.Dispose();
			LinkLabelFont.Dispose();
		}
		#endregion Public Methods

		#region Private/Protected Methods
		private class AuxTextBox : TextBox
		{
			#region Public Properties

			public Size TextFieldDefaultSize
			{
				get
				{
					return DefaultSize;
				}
			}
			#endregion Public Properties
		}
		/// <summary>
		/// Capacity is preset to times; zero gives an empty string, and a negative count makes the
		/// StringBuilder constructor throw.
		/// </summary>
		private string Replicate(char c, int times)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(times);
			for (int i = 0; i < times; i++)
			{
				sb.Append(c);
			}
			return sb.ToString();
		}

		#endregion Private/Protected Methods

		#region Docu Methods
		/// <summary>
		/// MeasureString returns a fractional width, and Ceiling rounds it up, so 62.3 becomes 63
		/// and text is never clipped by rounding down.
		/// </summary>
		public int GetStringWidth(string text, Font font)
		{
			return (int)Math.Ceiling(m_GraphicsAux.MeasureString(text, font).Width);
		}

		/// <summary>
		/// Sizes a field for length characters by measuring that many copies of 'W', the widest
		/// character, in FieldFont. It then adds the border width on both sides. For example,
		/// length 10 measures "WWWWWWWWWW".
		/// </summary>
		public int GetFieldWidth(int length, ITypedObject attVar)
		{
			string text = Replicate(WidestCharacter, length);
			int userType = 0;
			return GetStringWidth(text, FieldFont.Font) + SystemInformation.BorderSize.Width * 2 + userType;
		}

		/// <summary>
		/// The width uses Min(MaximumControlAttributeWidth, 10), which with the default of 60 gives
		/// 10 characters. The height comes from GetFieldHeight.
		/// </summary>
		public Size GetControlSize(ITypedObject attVar)
		{
			m_TextBoxAux.Font = FieldFont.Font;
			int attLength = 10;
			Size controlSize = new Size(GetFieldWidth(Math.Min(this.MaximumControlAttributeWidth, attLength), attVar), GetFieldHeight(attVar));
			return controlSize;
		}

		/// <summary>
		/// Returns the height of the hidden TextBox's DefaultSize.
		/// </summary>
		private int GetFieldHeight(ITypedObject typedObj)
		{
			return m_TextBoxAux.TextFieldDefaultSize.Height;
		}

		/// <summary>
		/// Font.Height is the font's line spacing in pixels.
		/// </summary>
		public int GetFontHeight(Font font)
		{
			return (font.Height);
		}
		#endregion Docu methods
	}

	[Serializable]
	public class UISettingFont : IDisposable
	{
		#region Public Fields

		public string FamilyName;
		public float Size;
		public FontStyle Style;
		public GraphicsUnit Unit;
		#endregion Public Fields

		#region Public Properties

		/// <summary>
		/// Each get creates a new Font that the caller owns and must dispose.
		/// </summary>
		[XmlIgnore]
		public Font Font
		{
			get
			{
				return new Font(FamilyName, Size, Style, Unit);
			}
		}
		#endregion Public Properties

		#region Constructors

		public UISettingFont()
		{
		}

		public UISettingFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
		{
			FamilyName = familyName;
			Size = emSize;
			Style = style;
			Unit = unit;
		}
		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// For example, Tahoma 9 Bold Point gives new System.Drawing.Font("Tahoma", 9F,
		/// ((System.Drawing.FontStyle)(1)), System.Drawing.GraphicsUnit.Point).
		/// </summary>
		public string ToNewObjectString()
		{
			// Style is written as a cast of its numeric value and Unit by its fully qualified enum
			// name. Size uses the invariant culture, so a period is always the decimal separator.
			return "new System.Drawing.Font(\"" + FamilyName + "\", " + Size.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + "F, ((System.Drawing.FontStyle)(" + ((int)Style).ToString(System.Globalization.CultureInfo.InvariantCulture) + ")), System.Drawing.GraphicsUnit." + Unit.ToString() + ")";
		}

		public void Dispose()
		{
		}
		#endregion Public Methods
	}
}
