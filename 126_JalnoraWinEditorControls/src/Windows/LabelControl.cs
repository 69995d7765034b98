/*
 * Draws a design-time label whose text, wrapping and horizontal alignment come from a
 * PropertiesObject, and syncs that object with form elements through a lazily created
 * PropertiesAdapter. The editor calls SetEditor to record itself and the form type; after that,
 * UpdateFromElement, UpdateElement and UpdateControl all go through the adapter. Any property
 * value change repaints the control, and adapter PropertyChanged events are forwarded to the
 * editor as a document change. Painting fills the background unless it is transparent, draws the
 * text inset from the border, then draws the border over the text.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class LabelControl : Control, IDesignControl, IElementVisitable
	{
		private BorderStyle m_BorderStyle;
		private int m_BorderWidth = 1;
		private PropertiesAdapter m_Adapter = null;
		private BaseEditor m_Editor = null;

		/// <summary>
		/// This set is readonly and is passed to the adapter that CreateAdapter builds, so the
		/// control and its adapter always read and write the same values.
		/// </summary>
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMTEXT", "Label", "TextBlock");
		
		public LabelControl()
		{
			// Opaque together with UserPaint skips the background erase, so OnPaint owns every
			// pixel. With WS_EX_TRANSPARENT, this lets a Transparent BackColor show whatever lies
			// behind the control.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.Opaque, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.m_Properties.PropertyValueChanged += new PropertyValueChangedHandler(m_Properties_PropertyValueChanged);
		}

		public bool InitializeControlIfNeeded()
		{
			// Pushes the current property values into the control through the adapter. It always
			// reports success.
			this.UpdateControl();
			return true;
		}

		/// <summary>
		/// A property change only schedules a repaint; OnPaint reads "Wrap" and
		/// "HorizontalAlignment" fresh each time.
		/// </summary>
		private void m_Properties_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			this.Invalidate();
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

		private StringAlignment GetStringAlignment(string align)
		{
			// Matching is exact and case-sensitive, so "Right", "" or null fall to the default and
			// give Near, the same result as "left".
			switch (align)
			{
				case "left":
				{
					return StringAlignment.Near;
				}
				case "center":
				{
					return StringAlignment.Center;
				}
				case "right":
				{
					return StringAlignment.Far;
				}
				default:
				{
					return StringAlignment.Near;
				}
			}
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
		/// The -1/+1 pair leaves Location unchanged overall; only the intermediate move forces the
		/// area around the control to repaint.
		/// </summary>
		private void Redraw()
		{
			this.Invalidate();
			//We need to call Invalidate() twice in two different places is because some
			//rare repaint problems occurs (e.g. clip property repaint is broken).
			this.Location = new Point(this.Location.X - 1, this.Location.Y);
			this.Location = new Point(this.Location.X + 1, this.Location.Y);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			FormControlHelper.InvalidateFrontControls(this);
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(Point.Empty, this.Size);

			// A Transparent BackColor skips the fill, so with the Opaque style whatever was under
			// the control stays visible.
			if (this.BackColor != Color.Transparent)
			{
				using (Brush brush = new SolidBrush(this.BackColor))
				{
					g.FillRectangle(brush, r);
				}
			}
			if (this.Text != null && this.Font != null) 
			{
				bool wrap = m_Properties.GetPropertyValue<bool>("Wrap");
				string align = m_Properties.GetPropertyValue<string>("HorizontalAlignment");

				// With a border, the text is inset by border width plus 3 on every side. For
				// example, width 2 on a 100x30 label gives a 90x20 text box at (5,5). Without a
				// border, the text uses the full client area.
				if (this.BorderStyle != BorderStyle.None)
				{
					int padding = this.BorderWidth + 3;
					r.Inflate(-padding, -padding);
				}
				TextMetrics.DrawText(g, this.Font, this.Text, r.Location, r.Size, wrap, this.GetStringAlignment(align), this.ForeColor);
			} 
			// The border is drawn last, in ForeColor, over the full client rectangle rather than
			// the inset one, so it sits on top of the text.
			RectControl.DrawBorder(g, new Rectangle(Point.Empty, this.Size), this.BorderStyle, this.BorderWidth, this.ForeColor);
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
	
		#region IDesignControl Members
		/// <summary>
		/// The stored editor is the target of m_Adapter_PropertyChanged, so this must run before
		/// the adapter raises changes. FormType is written only for form part editors.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
			PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);

			if (editor is IFormPartEditor)
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
		}


		/// <summary>
		/// Setting the name also stores it under "Name" in the property set, so the serialized
		/// properties carry the same name as the control.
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
		/// The setter replaces the properties from XML and then pushes them into the control, so
		/// the new values show at once.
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
		/// Reading this creates the adapter if needed, so its PropertyChanged subscription exists
		/// before callers change any properties.
		/// </summary>
		public PropertiesObject Properties
		{
			get
			{
				GetAdapter();
				return m_Properties;
			}
		}

		/// <summary>
		/// Walks up the WinForms parent chain and returns the nearest ancestor that is a design
		/// control, skipping plain containers. Returns null when there is none.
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
		/// Copies the current control name into the properties without going through the normal
		/// setter, then lets the adapter finish loading.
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

		#region PropertiesAdapter
		/// <summary>
		/// Virtual method to create the proper properties adapter of the control (one for the GX version and 
		/// one diferent one for the Text editors).
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new LabelPropertiesAdapter(this, this.m_Properties);
		}

		/// <summary>
		/// The adapter is created and subscribed once, and every later call returns the same
		/// instance. Whatever CreateAdapter returns first therefore serves the control for its
		/// whole life.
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
		/// Any adapter-side change marks the whole editor document as changed.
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
			if (this.m_Properties != null)
			{
				GetAdapter().UpdateElement(element);
			}
		}

		public void UpdateControl()
		{
			if (this.m_Properties != null)
			{
				//Updates the screen
				GetAdapter().UpdateControl();
			}
		}
		#endregion

		public void AddChild(IDesignControl control)
		{
		}
	}

}
