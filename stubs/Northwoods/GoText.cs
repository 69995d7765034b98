// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): texts, images and in-place editing controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
	/// <summary>A text drawn in its bounds; editable in place through a control the view hosts.</summary>
	[Serializable]
	public class GoText : GoObject
	{
		public const int ChangedText = 1501;
		private string m_Text = string.Empty;
		public GoText() { Resizable = false; AutoRescales = false; }
		public virtual string Text
		{
			get { return m_Text; }
			set
			{
				string old = m_Text;
				m_Text = value ?? string.Empty;
				if (old == m_Text) return;
				Changed(ChangedText, 0, old, NullRect, 0, m_Text, NullRect);
				if (AutoResizes) ResizeToText();
				InvalidateViews();
			}
		}
		public bool Multiline { get; set; }
		public bool Wrapping { get; set; }
		public float WrappingWidth { get; set; } = 150;
		public int Alignment { get; set; } = TopLeft;
		public StringTrimming StringTrimming { get; set; }
		public string FamilyName { get; set; } = "Microsoft Sans Serif";
		public float FontSize { get; set; } = 10;
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Underline { get; set; }
		public bool AutoResizes { get; set; } = true;
		public bool Bordered { get; set; }
		public bool TransparentBackground { get; set; } = true;
		public Color TextColor { get; set; } = Color.Black;
		public Color BackgroundColor { get; set; } = Color.White;
		public bool Clipping { get; set; }
		public int GdiCharSet { get; set; } = 1;
		public Font Font { get { return new Font(FamilyName, FontSize, (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0)); } }
		public int Choice { get; set; }
		public bool RightToLeft { get; set; }
		public bool RightToLeftFromView { get; set; } = true;

		private StringFormat MakeFormat()
		{
			StringFormat f = new StringFormat();
			f.Trimming = StringTrimming;
			if (!Wrapping) f.FormatFlags |= StringFormatFlags.NoWrap;
			f.Alignment = (Alignment & (Middle | MiddleTop | MiddleBottom)) != 0 ? StringAlignment.Center : (Alignment & (TopRight | BottomRight | MiddleRight)) != 0 ? StringAlignment.Far : StringAlignment.Near;
			f.LineAlignment = (Alignment & (Middle | MiddleLeft | MiddleRight)) != 0 ? StringAlignment.Center : (Alignment & (BottomLeft | BottomRight | MiddleBottom)) != 0 ? StringAlignment.Far : StringAlignment.Near;
			return f;
		}
		/// <summary>Sizes the bounds to the text, keeping the spot given by Alignment in place.</summary>
		protected void ResizeToText()
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			using (Font font = Font)
			{
				SizeF s = Wrapping ? g.MeasureString(m_Text.Length == 0 ? " " : m_Text, font, (int)Math.Max(WrappingWidth, 1)) : g.MeasureString(m_Text.Length == 0 ? " " : m_Text, font);
				PointF spot = GetSpotLocation(Alignment);
				Size = new SizeF((float)Math.Ceiling(s.Width), (float)Math.Ceiling(s.Height));
				SetSpotLocation(Alignment, spot);
			}
		}
		public override void Paint(Graphics g, GoView view)
		{
			RectangleF b = Bounds;
			if (!TransparentBackground) using (Brush br = new SolidBrush(BackgroundColor)) g.FillRectangle(br, b);
			if (Bordered) g.DrawRectangle(Pens.Black, b.X, b.Y, b.Width, b.Height);
			using (Font font = Font)
			using (Brush br = new SolidBrush(TextColor))
			using (StringFormat f = MakeFormat())
				g.DrawString(m_Text, font, br, b, f);
		}

		/// <summary>The control that edits the text in place.</summary>
		public virtual GoControl CreateEditor(GoView view)
		{
			GoControl c = new GoControl();
			c.ControlType = typeof(TextBox);
			c.Bounds = Bounds;
			return c;
		}
		public override void DoBeginEdit(GoView view)
		{
			if (view == null) return;
			GoControl editor = CreateEditor(view);
			if (editor == null) return;
			editor.EditedObject = this;
			view.StartEditing(editor);
		}
		public override void DoEndEdit(GoView view) { }
		/// <summary>Applies an edit of the text (from the in-place editor).</summary>
		public virtual void DoEdit(GoView view, string oldtext, string newtext) { Text = newtext; }
		public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
		{
			if (!CanEdit() || view == null || !view.CanEditObjects()) return false;
			DoBeginEdit(view);
			return true;
		}
	}

	/// <summary>An image drawn in its bounds.</summary>
	[Serializable]
	public class GoImage : GoObject
	{
		[NonSerialized] private Image m_Image;
		public GoImage() { Resizable = false; }
		public Image Image { get { return m_Image; } set { m_Image = value; if (value != null && AutoResizes) Size = value.Size; InvalidateViews(); } }
		public bool AutoResizes { get; set; } = true;
		public int Index { get; set; } = -1;
		public string Name { get; set; }
		public ImageList ImageList { get; set; }
		public object ResourceManager { get; set; }
		/// <summary>
		/// Paint draws only an Image set directly or an ImageList entry. Name and ResourceManager
		/// are kept but never used to load a picture, unlike the library's GoImage, which can fetch
		/// its image from the resource manager by name.
		/// </summary>
		public override void Paint(Graphics g, GoView view)
		{
			Image img = m_Image ?? (ImageList != null && Index >= 0 && Index < ImageList.Images.Count ? ImageList.Images[Index] : null);
			if (img != null) g.DrawImage(img, Bounds);
		}
	}

	/// <summary>An object that shows a WinForms control, made of ControlType, while it is being edited.</summary>
	[Serializable]
	public class GoControl : GoObject
	{
		[NonSerialized] private Dictionary<GoView, Control> m_Controls = new Dictionary<GoView, Control>();
		public Type ControlType { get; set; }
		public GoObject EditedObject { get; set; }

		/// <summary>The control shown in the view for this object, made on first use.</summary>
		public virtual Control GetControl(GoView view)
		{
			if (view == null) return null;
			if (m_Controls == null) m_Controls = new Dictionary<GoView, Control>();
			Control c;
			if (!m_Controls.TryGetValue(view, out c) && ControlType != null)
			{
				c = (Control)Activator.CreateInstance(ControlType);
				IGoControlObject co = c as IGoControlObject;
				if (co != null) { co.GoView = view; co.GoControl = this; }
				m_Controls[view] = c;
				view.Controls.Add(c);
				c.Bounds = view.ConvertDocToView(Bounds);
				c.Visible = true;
				c.Focus();
			}
			return c;
		}
		public override void Paint(Graphics g, GoView view) { GetControl(view); }

		/// <summary>Ends the edit: the control is taken out of the view and this object out of the document.</summary>
		public override void DoEndEdit(GoView view)
		{
			Control c;
			if (view != null && m_Controls != null && m_Controls.TryGetValue(view, out c))
			{
				m_Controls.Remove(view);
				view.Controls.Remove(c);
				c.Dispose();
			}
			if (EditedObject != null) EditedObject.DoEndEdit(view);
			if (view != null) view.StopEditing(this);
		}
	}
}
