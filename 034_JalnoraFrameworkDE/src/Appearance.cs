/*
 * Wraps an Infragistics Appearance behind IAppearance: each property reads or writes the wrapped
 * object, and each setter raises its own change event every time it runs, even if the value is
 * unchanged. The text is kept in the wrapped object's Tag. The copy constructor starts from a
 * fresh Infragistics appearance and copies every value from another IAppearance. reset restores
 * defaults and then raises all twelve change events so that listeners refresh everything. The
 * wrapped object is reachable inside the assembly through InternalAppearance.
 */
using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.FrameworkDE
{
    // This class maps the Infragistics.Win.Appearance class.
    public class Appearance : IAppearance
    {
        protected Infragistics.Win.Appearance m_appearance;

        /// <summary>
        /// Gives the wrapped object to code in this assembly; changes made through it raise none of
        /// this class's events.
        /// </summary>
        internal Infragistics.Win.Appearance InternalAppearance
        {
            get { return m_appearance; }
        }

        public Appearance()
            : this(null)
        {
        }

        public Appearance(IAppearance appearance)
        {
            // A fresh Infragistics appearance is always created; with a null source it keeps the
            // Infragistics defaults.
            m_appearance = new Infragistics.Win.Appearance();
            if (appearance != null)
            {
                MergeAppearances(appearance, m_appearance);
            }
        }

        public Color FontColor
        {
            get { return m_appearance.ForeColor; }
            set
			{
				m_appearance.ForeColor = value;
				if (FontColorChanged != null)
					FontColorChanged(this, new EventArgs());
			}
        }
        public bool FontBold
        {
            // Only an explicit True reads as bold; False and DefaultableBoolean.Default both read
            // as false.
            get { return m_appearance.FontData.Bold == DefaultableBoolean.True; }
            set 
			{ 
				// Writes only True or False, never Default, so once set the flag no longer
				// inherits a default.
				m_appearance.FontData.Bold = (value) ? DefaultableBoolean.True : DefaultableBoolean.False;
				if (FontBoldChanged != null)
					FontBoldChanged(this, new EventArgs());
			}
        }
        public bool FontItalic
        {
            get { return m_appearance.FontData.Italic == DefaultableBoolean.True; }
            set 
			{ 
				m_appearance.FontData.Italic = (value) ? DefaultableBoolean.True : DefaultableBoolean.False;
				if (FontItalicChanged != null)
					FontItalicChanged(this, new EventArgs());
			}
        }
        public float FontSizeInPoints
        {
            get { return m_appearance.FontData.SizeInPoints; }
            set 
			{ 
				// The value is passed straight to FontData with no range check here.
				m_appearance.FontData.SizeInPoints = value;
				if (FontSizeInPointsChanged != null)
					FontSizeInPointsChanged(this, new EventArgs());
			}
        }
        public bool FontStrikeout
        {
            get { return m_appearance.FontData.Strikeout == DefaultableBoolean.True; }
            set 
			{ 
				m_appearance.FontData.Strikeout = (value) ? DefaultableBoolean.True : DefaultableBoolean.False;
				if (FontStrikeoutChanged != null)
					FontStrikeoutChanged(this, new EventArgs());
			}
        }
        public bool FontUnderline
        {
            get { return m_appearance.FontData.Underline == DefaultableBoolean.True; }
            set 
			{ 
				m_appearance.FontData.Underline = (value) ? DefaultableBoolean.True : DefaultableBoolean.False;
				if (FontUnderlineChanged != null)
					FontUnderlineChanged(this, new EventArgs());
			}
        }
        public Color BackColor
        {
            get { return m_appearance.BackColor; }
            set 
			{ 
				m_appearance.BackColor = value;
				if (BackColorChanged != null)
					BackColorChanged(this, new EventArgs());
			}
        }
        public Color BackColor2
        {
            get { return m_appearance.BackColor2; }
            set 
			{ 
				m_appearance.BackColor2 = value;
				if (BackColor2Changed != null)
					BackColor2Changed(this, new EventArgs());
			}
        }
        public Color BorderColor
        {
            get { return m_appearance.BorderColor; }
            set 
			{ 
				m_appearance.BorderColor = value;
				if (BorderColorChanged != null)
					BorderColorChanged(this, new EventArgs());
            }
        }
        public Color BorderColor3DBase
        {
            get { return m_appearance.BorderColor3DBase; }
            set 
			{ 
				m_appearance.BorderColor3DBase = value;
				if (BorderColor3DBaseChanged != null)
					BorderColor3DBaseChanged(this, new EventArgs());
			}
        }

        public Image Image
        {
            // Image is stored untyped, so anything other than an Image placed there through
            // InternalAppearance reads as null.
            get { return m_appearance.Image as Image; }
            set 
			{ 
				m_appearance.Image = value;
				if (ImageChanged != null)
					ImageChanged(this, new EventArgs());
			}
        }

        public string Text
        {
            // Text lives in Tag; a non-string Tag reads as null.
            get { return m_appearance.Tag as string; }
            set 
			{ 
				m_appearance.Tag = value;
				if (TextChanged != null)
					TextChanged(this, new EventArgs());
			}
        }

        public event EventHandler FontColorChanged;

        public event EventHandler FontBoldChanged;

        public event EventHandler FontItalicChanged;

        public event EventHandler FontSizeInPointsChanged;

        public event EventHandler FontStrikeoutChanged;

        public event EventHandler FontUnderlineChanged;

        public event EventHandler BackColorChanged;

        public event EventHandler BackColor2Changed;

        public event EventHandler BorderColorChanged;

        public event EventHandler BorderColor3DBaseChanged;

        public event EventHandler ImageChanged;

        public event EventHandler TextChanged;

		public void reset()
		{
			m_appearance.Reset();
            // Tag is cleared separately so that Text reads as null after a reset.
            m_appearance.Tag = null;

			// Raising all events

			EventArgs args = new EventArgs();

			// All events share one EventArgs instance and fire in a fixed order, whether or not
			// each value actually changed.
			if (FontColorChanged != null)
				FontColorChanged(this, args);

			if (FontBoldChanged != null)
				FontBoldChanged(this, args);

			if (FontItalicChanged != null)
				FontItalicChanged(this, args);

			if (FontSizeInPointsChanged != null)
				FontSizeInPointsChanged(this, args);

			if (FontStrikeoutChanged != null)
				FontStrikeoutChanged(this, args);

			if (FontUnderlineChanged != null)
				FontUnderlineChanged(this, args);

			if (BackColorChanged != null)
				BackColorChanged(this, args);

			if (BackColor2Changed != null)
				BackColor2Changed(this, args);

			if (BorderColorChanged != null)
				BorderColorChanged(this, args);

			if (BorderColor3DBaseChanged != null)
				BorderColor3DBaseChanged(this, args);

			if (ImageChanged != null)
				ImageChanged(this, args);

			if (TextChanged != null)
				TextChanged(this, args);
		}

        /// <summary>
        /// Overwrites each listed destination property with the source's value; the Boolean flags
        /// become explicit True/False, so a source reporting false for a font flag yields False in
        /// the copy rather than Default.
        /// </summary>
        private static void MergeAppearances(IAppearance source, Infragistics.Win.Appearance dest)
        {
            dest.BackColor = source.BackColor;
            dest.BackColor2 = source.BackColor2;
            dest.BorderColor = source.BorderColor;
            dest.BorderColor3DBase = source.BorderColor3DBase;
            dest.FontData.Bold = (source.FontBold) ? DefaultableBoolean.True : DefaultableBoolean.False;
            dest.ForeColor = source.FontColor;
            dest.FontData.Italic = (source.FontItalic) ? DefaultableBoolean.True : DefaultableBoolean.False;
            dest.FontData.SizeInPoints = source.FontSizeInPoints;
            dest.FontData.Strikeout = (source.FontStrikeout) ? DefaultableBoolean.True : DefaultableBoolean.False;
            dest.FontData.Underline = (source.FontUnderline) ? DefaultableBoolean.True : DefaultableBoolean.False;
            dest.Image = source.Image;
            dest.Tag = source.Text;
        }
    }
}
