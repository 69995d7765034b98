/*
 * Draws a design-time rectangle with an optional fill and border, and handles its properties
 * through a lazily created PropertiesAdapter in the same way as LabelControl. Colour, border style
 * and border width changes redraw at once, and a Transparent rectangle is pushed behind its
 * siblings so it acts as a background. The static DrawBorder is shared with LabelControl. For
 * responsive form types, the drawn rectangle shrinks by half a text grid cell on each side.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
//IDesignControl
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Architecture.Common.Helpers;




namespace Jalnora.WinEditor.Controls.Windows
{
	public class RectControl : Control, IDesignControl, IElementVisitable
	{
		private BorderStyle m_BorderStyle;
		private int m_BorderWidth = 1;
		private PropertiesAdapter m_Adapter = null;
		private BaseEditor m_Editor = null;

		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMRECT", "Rect", "Rectangle");

		public RectControl()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Opaque, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			// Colour changes go through Redraw rather than a plain Invalidate, so the area around
			// the control is refreshed too.
			this.BackColorChanged += new EventHandler(RectControl_ColorChanged);
			this.ForeColorChanged += new EventHandler(RectControl_ColorChanged);
		}

		void RectControl_ColorChanged(object sender, EventArgs e)
		{
			this.Redraw();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;//WS_EX_TRANSPARENT
				return cp;
			}
		}

		public bool InitializeControlIfNeeded()
		{
			// When BackColor is Transparent, MoveToBackIfTransparent scans the siblings from the
			// last index toward this control, skipping transparent RectControls, and moves this
			// control to the first other index it finds. For example, with siblings [this, A, B],
			// the control moves to index 2, which is backmost in WinForms z-order. With [A, this,
			// transparent rect], it stays where it is.
			RectPropertiesAdapter.MoveToBackIfTransparent(this);
			return true;
		}
		public int BorderWidth
		{
			get { return m_BorderWidth; }
			set
			{
				m_BorderWidth = value;
				Redraw();
			}
		}

		public BorderStyle BorderStyle
		{
			get { return m_BorderStyle; }
			set
			{
				m_BorderStyle = value;
				Redraw();
			}
		}

		/// <summary>
		/// The paired moves return to the original Location; only the intermediate move triggers
		/// the repaint of the surrounding area.
		/// </summary>
		private void Redraw()
		{
			this.Invalidate();
			//We need to call Invalidate() twice in two different places is because some
			//rare repaint problems occurs (e.g. clip property repaint is broken).
			this.Location = new Point(this.Location.X - 1, this.Location.Y);
			this.Location = new Point(this.Location.X + 1, this.Location.Y);
		}

		/// <summary>
		/// Fixed3D ignores width and color and always draws one-pixel lines in system colours. Any
		/// other style, such as None, draws nothing.
		/// </summary>
		public static void DrawBorder(Graphics g, Rectangle r, BorderStyle style, int width, Color color)
		{
			//Draw border FixedSingle
			if (style == BorderStyle.FixedSingle)
			{
				using (Pen pen = new Pen(color, width))
				{
					// Inset keeps the whole pen width inside r, so a 3-pixel border grows inward
					// instead of straddling the edge.
					pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
					g.DrawRectangle(pen, r);
				}
			}//Draw border Fixed3D
			else if (style == BorderStyle.Fixed3D)
			{
				// Dark lines on the left and top, with a darker inner pair, and light lines on the
				// bottom and right produce a sunken look.
				using (Pen pen = new Pen(SystemColors.ControlDark, 1))
				{
					g.DrawLine(pen, r.Left, r.Bottom - 1, r.Left, r.Top);
					g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
				}
				using (Pen pen = new Pen(SystemColors.ControlDarkDark, 1))
				{
					g.DrawLine(pen, r.Left + 1, r.Bottom - 2, r.Left + 1, r.Top + 1);
					g.DrawLine(pen, r.Left + 1, r.Top + 1, r.Right - 2, r.Top + 1);
				}
				using (Pen pen = new Pen(SystemColors.ControlLightLight, 1))
				{
					g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
					g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
				}
				using (Pen pen = new Pen(SystemColors.ControlLight, 1))
				{
					g.DrawLine(pen, r.Left + 1, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
					g.DrawLine(pen, r.Right - 1, r.Top + 1, r.Right - 1, r.Bottom - 1);
				}
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			FormControlHelper.InvalidateFrontControls(this);
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(Point.Empty, this.Size);

			// FormType is set in SetEditor. For responsive forms, the rectangle shrinks by half a
			// text grid cell on each side. With a 10x20 grid, for example, it loses 5 px left and
			// right and 10 px top and bottom.
			if (FormType.Responsive.ToString().Equals(Properties["FormType"]))
				r.Inflate(-CaldaTro.Common.Parts.Form.DOM.FormClass.TextGridSize.Width / 2, -CaldaTro.Common.Parts.Form.DOM.FormClass.TextGridSize.Height / 2);
			else
			{
				// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
				// right and bottom edges inside the client area. A 40x20 control then draws from 0
				// to 39 and from 0 to 19.
				r.Width -= 1;
				r.Height -= 1;
			}

			if (BackColor != Color.Transparent)
			{
				using (Brush brush = new SolidBrush(BackColor))
				{
					g.FillRectangle(brush, r);
				}
			}
			// The border uses the same adjusted rectangle as the fill, so both shrink together on
			// responsive forms.
			DrawBorder(g, r, BorderStyle, BorderWidth, ForeColor);
		}


		protected IDesignerHost Host
		{
			get
			{
				return (IDesignerHost)this.Site.GetService(typeof(IDesignerHost));
			}
		}

		#region IElementVisitable Members
		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.Visit(this);
		}
		#endregion
		#region IDesignControl Methods
		/// <summary>
		/// The FormType stored here is what OnPaint compares against Responsive, so the drawn size
		/// depends on which editor was set. The editor is also the target of
		/// m_Adapter_PropertyChanged.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
			PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
		}

		/// <summary>
		/// Setting the name also stores it under "Name", keeping the serialized properties in step
		/// with the control.
		/// </summary>
		public string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
				m_Properties["Name"] = value;
			}
		}

		/// <summary>
		/// After loading XML, the setter pushes the values into the control through the adapter.
		/// </summary>
		public string PropertiesSerialization
		{
			get
			{
				return m_Properties.SerializeToXml();
			}
			set
			{
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
			}
		}

		/// <summary>
		/// Reading this creates the adapter first, so its change subscription exists before any
		/// property is edited.
		/// </summary>
		public Jalnora.Common.Properties.PropertiesObject Properties
		{
			get
			{
				GetAdapter();
				return m_Properties;
			}
		}

		/// <summary>
		/// Returns the nearest ancestor that is a design control, or null when there is none.
		/// </summary>
		public IDesignControl ParentControl
		{
			get
			{
				for (Control parent = this.Parent; parent != null; parent = parent.Parent)
				{
					if (parent is IDesignControl)
						return parent as IDesignControl;
				}
				return null;
			}
		}

		public void OnControlAdded()
		{
		}

		public bool OnControlAdding()
		{
			return true;
		}

		/// <summary>
		/// Copies the name into the properties without the normal setter, then lets the adapter
		/// complete its load step.
		/// </summary>
		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", this.Name);

			PropertiesAdapter adapter = this.GetAdapter();
			if (adapter != null)
			{
				adapter.OnControlLoaded();
			}
		}

		public void DoDefaultAction()
		{
		}
		#endregion
		#region Properties Adapter

		/// <summary>
		/// Virtual method to create the proper properties adapter of the control (one for the GX version and 
		/// one diferent one for the Text editors).
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new RectPropertiesAdapter(this, this.m_Properties);
		}

		/// <summary>
		/// The adapter is created and subscribed once; later calls return the same instance for the
		/// control's whole life.
		/// </summary>
		private PropertiesAdapter GetAdapter()
		{
			if (m_Adapter == null)
			{
				m_Adapter = this.CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		/// <summary>
		/// Every adapter change is reported to the editor as a document change.
		/// </summary>
		private void m_Adapter_PropertyChanged(object sender, EventArgs e)
		{
			m_Editor.DocumentChanged(null);
		}
		#endregion
		#region IElementVisitor Members
		/// <summary>
		/// Parses the FormElement object from code for label properties
		/// </summary>
		/// <param name="element"></param>
		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}


		/// <summary>
		/// Updates the FormElement object adjusting the label properties
		/// </summary>
		/// <param name="element"></param>
		public void UpdateElement(FormElement element)
		{
			if (m_Properties != null)
			{
				GetAdapter().UpdateElement(element);
			}
		}

		public void UpdateControl()
		{
			if (m_Properties != null)
			{
				//Updates the screen
				GetAdapter().UpdateControl();
			}
		}
		#endregion

		#region IDesignControl Members
		public void AddChild(IDesignControl control)
		{
		}
		#endregion
	}

}

namespace Jalnora.WinEditor.Controls.Text
{
    /// <summary>
    /// Draws exactly like RectControl. Only the adapter differs: RectTextPropertiesAdapter replaces
    /// the ForeColor entry with a text colour property.
    /// </summary>
    public class RectTextControl : Jalnora.WinEditor.Controls.Windows.RectControl
    {
        protected override Jalnora.WinEditor.Controls.Windows.PropertiesAdapter CreateAdapter()
        {
            return new RectTextPropertiesAdapter(this, this.m_Properties);
        }
    }
}
