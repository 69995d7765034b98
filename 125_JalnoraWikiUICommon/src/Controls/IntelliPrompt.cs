/*
 * Shows a borderless, always-on-top popup that holds one list box filling its client area, and
 * exposes that list's selection, items and item height as its own members. Events from the list
 * box are passed on through the form's own events, so callers subscribe to the form only. Since
 * the start position is manual, the form appears wherever the caller sets its Location.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Wiki.UI.Common.Controls
{
	public class IntelliPrompt : System.Windows.Forms.Form
	{
		#region Events
		public event EventHandler SelectedIndexChanged;

		public event KeyEventHandler ListKeyDown;

		public event System.EventHandler ListDoubleClick;
		#endregion
		
		#region Fields
		private System.ComponentModel.Container components = null;
		private IntelliPromptListBox m_lb = new IntelliPromptListBox();

		#endregion

		#region Constructors & Destructors
		public IntelliPrompt()
		{
			components = new System.ComponentModel.Container();

			m_lb.Location = new Point(0, 0);
			m_lb.Dock = DockStyle.Fill;
			Controls.Add(m_lb);

			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.FromKnownColor(KnownColor.Window);
			TopMost = true;
			Padding = Padding.Empty;

			m_lb.SelectedIndexChanged += new EventHandler(m_lb_SelectedIndexChanged);
			m_lb.KeyDown += new KeyEventHandler(m_lb_KeyDown);
			// Key presses on the form itself and on the list both reach ListKeyDown, so handlers
			// may see either the form or the list box as sender.
			this.KeyDown += new KeyEventHandler(m_lb_KeyDown);
			m_lb.DoubleClick += new EventHandler(m_lb_DoubleClick);

			ShowInTaskbar = false;
		}

		private void m_lb_DoubleClick(object sender, EventArgs e)
		{
			if (ListDoubleClick != null)
				ListDoubleClick(sender, e);
		}

		private void m_lb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The sender is passed through unchanged, unlike SelectedIndexChanged.
			if (ListKeyDown != null)
				ListKeyDown(sender, e);
		}

		private void m_lb_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reports this popup as sender, so subscribers never see the inner list box.
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, e);
		}
		#endregion

		#region Properties
		public int SelectedIndex
		{
			get { return m_lb.SelectedIndex; }
			set { m_lb.SelectedIndex = value; }
		}

		public ListBox.ObjectCollection Items
		{
			get { return m_lb.Items; }
		}

		public int ItemHeight
		{
			get { return m_lb.ItemHeight; }
			set { m_lb.ItemHeight = value; }
		}

		public object SelectedItem
		{
			get { return m_lb.SelectedItem; }
		}
		#endregion

		#region Methods
		public void AddItem(IntelliPromptItem item)
		{
			m_lb.AddItem(item);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The list box is not in this container; it is disposed by the base Form as a
					// member of Controls.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			# region Codigo generado por el Diseñador de Windows Forms
			// 
			// IntelliPrompt
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IntelliPrompt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			#endregion
			this.ResumeLayout(false);
		}
		#endregion
	}
}
