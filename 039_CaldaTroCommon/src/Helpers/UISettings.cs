/*
 * Holds the layout constants, fonts and text-measuring helpers used to size generated form
 * controls, grids and labels. There are three form types: Windows by default, and Mobile or Text
 * once the matching ChangeConstantsFor method runs. Windows and Mobile widths are pixel
 * measurements made through a Graphics on a 1x1 offscreen bitmap, while Text mode counts
 * characters and rows. The mode switch must therefore come before any sizing call. Dispose
 * releases the fonts, the bitmap, its Graphics and the auxiliary text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts;
using Jalnora.Common.Properties;
using System.Drawing;
using System.Windows.Forms;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Helpers
{
    public class UISettings
    {
        /// <summary>
        /// The 1x1 bitmap exists only so m_GraphicsAux can measure strings; both stay alive until
        /// Dispose.
        /// </summary>
        private Bitmap m_BitmapAux;
        private Graphics m_GraphicsAux;
		public int MinimumGridLeft;

        public int MaximumGridWidth = 750;
        public int MaximumControlWidthInGrid = 40;

        public int GridHeight = 200;
        public int GridWidth = 400;
        public int GridMargin = 45;
        public int TextAttributeHeight = 4;
        public int TextAttributeWidth = 80;
        public int MaximumControlAttributeWidth = 80;
        public int MaximumControlAttributeBottom = 966;

        public Font LabelFont = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);
        public Font LinkLabelFont = new Font("Tahoma", 9, FontStyle.Underline, GraphicsUnit.Point);
        public Font FieldFont = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point);
        public Font TabPageFont = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);
        public Font GroupTitleFont = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point);

        /// <summary>
        /// Chooses pixel or character measurement, and is passed by name to the property bag and
        /// the grid-width resolver.
        /// </summary>
        private FormType m_FormType;
        /// <summary>
        /// Hidden text box, used only to read the default text field height.
        /// </summary>
        private AuxTextBox m_TextBoxAux = new AuxTextBox();

        public Insets FormInsets = new Insets(5, 5, 5, 5);
        public Insets FieldRowInsets = new Insets(0, 0, 0, 0);
        public Insets FieldInsets = new Insets(0, 1, 3, 2);
        public Insets LabelInsets = new Insets(3, 1, 5, 2);
        public Insets LinkLabelInsets = new Insets(5, 5, 5, 5);
        public Insets GroupInsets = new Insets(2, 2, 2, 2);
        public Insets GridInsets = new Insets(5, 10, 5, 10);
        public Insets TabInsets = new Insets(5, 11, 5, 5);
		public Insets PanelInsets = new Insets(0, 0, 0, 0);

        private char WidestCharacter = 'W';
        /// <summary>
        /// Its measured width divided by its 37 characters gives the average character width.
        /// </summary>
        private string AverageCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.";

        public bool UseAverageForFieldsWidth = true;

        public int FilterLineMargin = 10;
        public int FilterColumnMargin = 10;

        public Size ButtonSize = new Size(85, 24);
        public int ButtonLineDistance = 30;
        public int ButtonLeftMargin = 7;

        public int TopMargin = 10;
        public int BottomMargin = 10;
        public int LeftMargin = 10;
        public int RightMargin = 10;

        public int FormAddedWidth = 8;
        public int FormAddedHeight = 30;

        public int PromptGridHeight = 240;

        public UISettings()
        {
            m_FormType = FormType.Windows;
            m_BitmapAux = new Bitmap(1, 1);
            m_GraphicsAux = Graphics.FromImage(m_BitmapAux);
        }

        /// <summary>
        /// Shrinks the width caps and grid size, then takes the view size of the first skin listed.
        /// With no skins, MaximumGridWidth and MaximumControlAttributeBottom keep their desktop
        /// values.
        /// </summary>
        public void ChangeConstantsForMobile()
        {
            m_FormType = FormType.Mobile;

            MaximumControlAttributeWidth = 20;
            TextAttributeWidth = 20;
            GridHeight = 100;
            GridWidth = 200;

            foreach (MobileSkin skin in MobileSkinManager.GetSkinList())
            {
                MaximumGridWidth = skin.View.Width - 10;
                MaximumControlAttributeBottom = skin.View.Height - 34;
                break;
            }
        }

        /// <summary>
        /// Switches to character-cell units: insets and margins drop to zero or one, and fonts
        /// become fixed-width. Heights come from GetFontHeight, which is one row, and the bottom
        /// limit is lifted to Int32.MaxValue. FormInsets is a field, so its members can be set in
        /// place.
        /// </summary>
        public void ChangeConstantsForText()
        {
            m_FormType = FormType.Text;

            FormInsets.Left = FormInsets.Right = 1;
            FormInsets.Top = FormInsets.Bottom = 2;

            MinimumGridLeft = 4;
            GridHeight = 5;
            GridWidth = 0;
            UseFontHeight = true;
            
            // The old fonts are disposed before replacement so their handles are released.
            LabelFont.Dispose();
            FieldFont.Dispose();
            LabelFont = new Font("Courier New", 9, FontStyle.Bold, GraphicsUnit.Point);
            FieldFont = new Font("Courier New", 9, FontStyle.Regular, GraphicsUnit.Point);

            LabelInsets = new Insets(0, 0, 0, 0);            
            FieldInsets = new Insets(0, 0, 0, 0);
            GridInsets = new Insets(0, 0, 0, 0);
            

            FilterLineMargin = 0;
            FilterColumnMargin = 1;

			PromptGridHeight = 5;

            TopMargin = 0;
            BottomMargin = 1;
            LeftMargin = 0;
            RightMargin = 0;            

            FormAddedWidth = 0;
            FormAddedHeight = 0;            
            MaximumControlAttributeBottom = Int32.MaxValue;
        }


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

        private String Replicate(char c, Int32 times)
        {
            StringBuilder sb = new StringBuilder(times);
            for (int i = 0; i < times; i++)
                sb.Append(c);
            return sb.ToString();
        }

		public int GetStringWidth(string text, Font font)
		{
			return (int)Math.Ceiling(m_GraphicsAux.MeasureString(text, font).Width);
		}

        /// <summary>
        /// The per-character width is the integer quotient of the measured sample width, scaled by
        /// the text length plus two. A sample measuring 259.3 rounds up to 260, and 260 / 37 is 7.
        /// A 5-character text then gets (5 + 2) * 7 = 49.
        /// </summary>
        public int GetStringWidthAverage(string text, Font font)
        {
            Int32 averageWidth = (int)Math.Ceiling(m_GraphicsAux.MeasureString(AverageCharacters, font).Width);
            return (int)Math.Ceiling(((decimal)(text.Length + 2) * (decimal)(averageWidth / AverageCharacters.Length)));
        }

        public int GetStringWidthAverage(Int32 length, Font font)
        {
            Int32 averageWidth = (int)Math.Ceiling(m_GraphicsAux.MeasureString(AverageCharacters, font).Width);
            return (int)Math.Ceiling(((decimal)(length + 2) * (decimal)(averageWidth / AverageCharacters.Length)));
        }

        /// <summary>
        /// In Text mode the width is the character count.
        /// </summary>
        public Int32 GetLabelWidth(System.Windows.Forms.Label field)
        {
            if (m_FormType == FormType.Text)
            {
                return field.Text.Length;
            }

            return GetStringWidth(field.Text, LabelFont);
        }

        /// <summary>
        /// In Text mode a label is its character count wide and one row high.
        /// </summary>
        public Size GetLabelSize(string text)
        {
            if (m_FormType == FormType.Text)
            {
                return new Size(text.Length, 1);
            }

            return new Size(GetStringWidth(text, LabelFont), TextFieldDefaultHeight);
        }

        /// <summary>
        /// Only the length of the W string matters to the average measurement, so the result is the
        /// average width for length plus two characters, plus both border widths. Text mode returns
        /// length unchanged.
        /// </summary>
        public Int32 GetFieldWidth(Int32 length)
        {
            if (m_FormType == FormType.Text)
            {
                return length;
            }

            string chars=Replicate(WidestCharacter, length);
            return GetStringWidthAverage(chars, FieldFont) + SystemInformation.BorderSize.Width*2;
        }

        public Size GetControlSize(ITypedObject typedObj)
        {
            return GetControlSize(typedObj, null);
        }
        public Size GetControlSize(TransactionAttribute trnAtt)
        {
            return GetControlSize(trnAtt.Attribute, trnAtt.Transaction);
        }
        /// <summary>
        /// The FORMATT control property definition does the sizing. The bag gets the model, or the
        /// owning object for transaction attributes, along with the form type and the attribute
        /// reference. Width and Height are then read back from it.
        /// </summary>
        private Size GetControlSize(ITypedObject typedObj, KBObject kbObj)
        {
            PropertiesObject propsObj = new PropertiesObject(PropDefinitionFactory.GetWinControlPropDefinition("FORMATT"));

            if (kbObj == null)
            {
                PropertyContextHelper.SetModelProperty(propsObj, typedObj.Model);
            }
            else
            {
                PropertyContextHelper.SetKBObjectProperty(propsObj, kbObj);
            }

            propsObj["FormType"] = m_FormType.ToString();
            propsObj["AttID"] = new AttributeVariableReference(typedObj);


            return new Size((int)propsObj["Width"], (int)propsObj["Height"]);
        }

        public Size GetGridSize(IEnumerable<ITypedObject> typedObjects, IEnumerable<String> colTitles, int gridHeight)
        {
            int width = CaldaTro.Common.Resolvers.FormGridWidthDefaultResolver.GetGridWidth(typedObjects, colTitles, m_FormType.ToString());           
            return new Size(width, gridHeight);
        }

        /// <summary>
        /// The length is capped at MaximumControlAttributeWidth, so 120 characters are sized as 80
        /// on Windows and as 20 after ChangeConstantsForMobile.
        /// </summary>
        public Size GetControlSize(Int32 stringLength)
        {
            m_TextBoxAux.Font = FieldFont;
            return new Size(GetFieldWidth(Math.Min(MaximumControlAttributeWidth, stringLength)), TextFieldDefaultHeight);
        }

        public int GetFontHeight(Font font)
        {
            if (m_FormType == FormType.Text)
            {
                return 1;
            }

            return font.Height;
        }

        /// <summary>
        /// When UseFontHeight is set, as ChangeConstantsForText does, this is the field font
        /// height, which is 1 in Text mode. Otherwise it is the TextBox default height.
        /// </summary>
        public int TextFieldDefaultHeight
        {
            get
            {
                if (m_useFontHeight)
                {
                    return GetFontHeight(FieldFont);
                }

                return m_TextBoxAux.TextFieldDefaultSize.Height;
            }
        }

        private bool m_useFontHeight;
        public bool UseFontHeight
        {
            get { return m_useFontHeight; }
            set { m_useFontHeight = value; }
        }

        /// <summary>
        /// Subclass that exists only to reach the protected TextBox.DefaultSize.
        /// </summary>
        private class AuxTextBox : TextBox
        {
            #region TextFieldDefaultSize
            
            public Size TextFieldDefaultSize
            {
                get 
                {
                    return DefaultSize;
                }
            }

            #endregion
        }
    }

    /// <summary>
    /// The constructor order is left, top, right, bottom. Width sums left and right and Height sums
    /// top and bottom, so GridInsets (5, 10, 5, 10) has Width 10 and Height 20.
    /// </summary>
    public struct Insets
    {
        public static Insets Empty = new Insets(0, 0, 0, 0);

        private Int32 m_Bottom;
        public Int32 Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }

        private Int32 m_Left;
        public Int32 Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }
        
        private Int32 m_Right;
        public Int32 Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }
        
        private Int32 m_Top;
        public Int32 Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }

        public Int32 Height
        {
            get { return m_Top + m_Bottom; }
        }

        public Int32 Width
        {
            get { return m_Left + m_Right; }
        }

        public Insets(Int32 left, Int32 top, Int32 right, Int32 bottom)
        {
            m_Left = left;
            m_Top = top;
            m_Right = right;
            m_Bottom = bottom;
        }

        public override string ToString()
        {
            return String.Format("[l={0},t={1},r={2},b={3}]", Left, Top, Right, Bottom);
        }
    }
}
