/*
 * Provides the design-time form surface: a panel that holds the form-level property set and links
 * it to an editor through a properties adapter created on first use. GetAdapter builds the adapter
 * through the overridable CreateAdapter and hooks its PropertyChanged event, which reports a
 * document change to the editor, so SetEditor has to run before any adapter change fires. Visitors
 * see the panel bracketed by enter and leave calls, with each visitable direct child in between.
 * The file also holds a painted, always-unchecked check box preview and a combo box that carries a
 * text alignment value.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.WinEditor.Controls.Windows
{
	[Docking(DockingBehavior.Never)]
	public class CanvasControl : Panel, IDesignControl, IElementVisitable
	{
		/// <summary>
		/// Form-level properties built from the FORMWND definition with descriptive type Form;
		/// every adapter, serialization call and name update works on this single instance.
		/// </summary>
		protected readonly PropertiesObject m_Properties = new ControlProperties("FORMWND", "Form");

		#region UI Support

		protected IDesignerHost Host
		{
			// Site must be set, as it is only while the control sits in a designer, or this getter
			// throws.
			get { return (IDesignerHost)Site.GetService(typeof(IDesignerHost)); }
		}

		public virtual void Accept(IElementVisitor visitor)
		{
			// The enter and leave calls bracket this panel and its children, so a visitor can
			// track nesting; children that do not implement IElementVisitable are skipped.
			visitor.EnterVisitor(this);
			visitor.Visit(this);
			foreach (Control control in this.Controls)
			{
				IElementVisitable visitable = control as IElementVisitable;
				if (visitable != null)
					visitable.Accept(visitor);
			}
			visitor.LeaveVisitor(this);
		}

		private PropertiesAdapter m_Adapter;
		private BaseEditor m_Editor;

		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;

			// Links the property set to the editor's object; the form type is copied only for
			// form-part editors.
			PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
			{
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
			}
		}

		/// <summary>
		/// Hides Control.Name so that a rename also writes the Name property; setting Name through
		/// a plain Control reference skips that write.
		/// </summary>
		public new string Name
		{
			get { return base.Name; }
			set
			{
				base.Name = value;
				m_Properties["Name"] = value;
			}
		}

		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			set
			{
				// Loads the values first, then pushes them onto the control so that what is drawn
				// matches what was loaded.
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
			}
		}

		public PropertiesObject Properties
		{
			get
			{
				// Called only for its side effect: reading Properties makes sure the adapter
				// exists and its change event is hooked.
				GetAdapter();
				return m_Properties;
			}
		}

		public IDesignControl ParentControl
		{
			get
			{
				// Climbs past ordinary containers to the nearest ancestor that is a design
				// control, or returns null at the top.
				Control parent = this.Parent;
				while (parent != null)
				{
					if (parent is IDesignControl)
						return parent as IDesignControl;
					parent = parent.Parent;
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

		public void OnControlLoaded()
		{
			// Copies the name without raising change notifications, then lets the adapter finish
			// loading.
			Properties.SilentSetPropertyValue("Name", this.Name);
			PropertiesAdapter adapter = GetAdapter();
			if (adapter != null)
				adapter.OnControlLoaded();

		}

		public bool InitializeControlIfNeeded()
		{
			return true;
		}

		public void DoDefaultAction()
		{
		}

		/// <summary>
		/// Override to supply another adapter; GetAdapter calls it once per instance, on first use.
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new CanvasPropertiesAdapter(this, m_Properties);
		}

		private PropertiesAdapter GetAdapter()
		{
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}
			return m_Adapter;
		}

		private void m_Adapter_PropertyChanged(object sender, System.EventArgs e)
		{
			// Every adapter property change marks the editor's document as changed, so m_Editor
			// must already be set.
			m_Editor.DocumentChanged(null);
		}

		/// <summary>
		/// Reads an element into the control; UpdateElement writes the control back into one.
		/// </summary>
		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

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
				GetAdapter().UpdateControl();
			}
		}
		#endregion

		public void AddChild(IDesignControl control)
		{
			// Adds the child as a direct WinForms child, so Accept will reach it if it is
			// visitable.
			Controls.Add(control as Control);
		}
	}

	public class MyCheckBox : Control
	{
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			int x = pe.ClipRectangle.Location.X;
			int y = pe.ClipRectangle.Location.Y;
			// Centres the box vertically when the area is taller than the check size: with a
			// hypothetical clip height of 20 and a check height of 13, y moves down by 3.
			if (pe.ClipRectangle.Height > SystemInformation.MenuCheckSize.Height)
				y += (pe.ClipRectangle.Height - SystemInformation.MenuCheckSize.Height) / 2;
			CheckBoxRenderer.DrawCheckBox(pe.Graphics, new Point(x, y), CheckBoxState.UncheckedNormal);
			// Text starts just right of the box and is centred against the font height the same
			// way.
			x = pe.ClipRectangle.Location.X + SystemInformation.MenuCheckSize.Width;
			y = pe.ClipRectangle.Location.Y;
			int fontHeight = Jalnora.Common.Helpers.Strings.TextMetrics.GetFontHeight(this.Font);
			if (pe.ClipRectangle.Height > fontHeight)
				y += (pe.ClipRectangle.Height - fontHeight) / 2;
			using (SolidBrush brush = new SolidBrush(this.ForeColor))
				pe.Graphics.DrawString(this.Text, this.Font, brush, x, y);
		}
	}

	public class MyComboBox : ComboBox
	{
		/// <summary>
		/// Only stores the alignment; nothing here uses it when drawing.
		/// </summary>
		public HorizontalAlignment TextAlign { get; set; }
	}
}
