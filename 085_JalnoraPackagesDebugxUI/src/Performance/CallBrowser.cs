/*
 * Shows one object in a middle column, the objects that call it on the left and the objects it
 * calls on the right, each as a CallObjectBox with a hit count. SetObject rebuilds all the boxes
 * from a CallBrowserItem, resolving each key through the model. MoveChilds and OnPaint share the
 * same geometry, which splits the width into 13 equal slots, so boxes and connector lines stay
 * aligned. SelectedBox and OpenBox take a box and raise ObjectClick and ObjectDoubleClick with
 * that box's key, and m_selectedBox tracks which box is currently selected.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Jalnora.Packages.Debugx.UI.Forms;

namespace Jalnora.Packages.Debugx.UI.Performance
{
	public class CallBrowser : ContainerControl
	{
		private CallObjectBox m_selectedBox;
		private CallObjectBox m_mainObject;
		private List<CallObjectBox> m_callers = new List<CallObjectBox>();
		private List<CallObjectBox> m_called = new List<CallObjectBox>();
		public event EventHandler<CallBrowserEventArgs> ObjectDoubleClick;
		public event EventHandler<CallBrowserEventArgs> ObjectClick;

		public CallBrowser()
            : base()
		{
			InitializeComponent();
			Resize += CallBrowser_Resize;

			// ResizeRedraw repaints the connectors whenever the width changes, and double
			// buffering avoids flicker while they are redrawn.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		private void CallBrowser_Resize(object sender, EventArgs e)
		{
			MoveChilds();
		}

		/// <summary>
		/// Discards every previous box before building new ones, so each call fully replaces the
		/// view. Rows follow the enumeration order of the Callers and Called dictionaries. The main
		/// box gets a hit count of zero and starts out selected.
		/// </summary>
		public void SetObject(CallBrowserItem item)
		{
            m_selectedBox = null;
			Controls.Clear();
			m_called.Clear();
			m_callers.Clear();
			m_mainObject = null;
			m_mainObject = CreateBox(item.Object, item.Model);
			m_mainObject.Hits = 0;
			Controls.Add(m_mainObject);
			foreach (EntityKey k in item.Callers.Keys)
			{
				CallObjectBox box = CreateBox(k, item.Model);
				box.Hits = item.Callers[k];
				Controls.Add(box);
				m_callers.Add(box);
			}
			foreach (EntityKey k in item.Called.Keys)
			{
				CallObjectBox box = CreateBox(k, item.Model);
				box.Hits = item.Called[k];
				Controls.Add(box);
				m_called.Add(box);
			}
			m_selectedBox = m_mainObject;
			m_mainObject.Selected = true;
			this.Invalidate(true);
			MoveChilds();
		}

		private void MoveChilds()
		{
			if (m_mainObject != null)
			{
				int cant = 13;		//2 * 2 + 3 * 3;
				int height = 40;
				int top = 20;
				int inter = 15;
				// For a width of 650, sep is 50 and boxes are 150 wide. Callers sit at x 50, the
				// main box at 250 and called objects at 450. The free slots at 4 and 8 hold the
				// connectors. With integer division, a width under 13 gives sep 0, so every box
				// collapses to zero width.
				int sep = Width / cant;
				int boxWidth = sep * 3;
				int leftCol1 = sep;
				int leftMain = sep * 5;
				int leftCol2 = sep * 9;
				int y = 0;
				m_mainObject.Left = leftMain;
				m_mainObject.Top = top;
				m_mainObject.Width = boxWidth;
				m_mainObject.Height = height;

				foreach (CallObjectBox box in m_callers)
				{
					box.Left = leftCol1;
					// Rows are 55 pixels apart starting at 20, so the third box (y = 2) has its
					// top at 130.
					box.Top = (y * (height + inter)) + top;
					box.Width = boxWidth;
					box.Height = height;
					y++;
				}
				y = 0;

				foreach (CallObjectBox box in m_called)
				{
					box.Left = leftCol2;
					box.Top = (y * (height + inter)) + top;
					box.Width = boxWidth;
					box.Height = height;
					y++;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (m_mainObject != null)
			{
				SuspendLayout();
				Graphics g = pe.Graphics;
				g.SmoothingMode = SmoothingMode.HighQuality;
				Pen darkPen = new Pen(Color.Green);

				Pen blackPen = new Pen(Color.Black);
				try
				{
					int cant = 13;		//2 * 2 + 3 * 3;
					int height = 40;
					int top = 20;
					int inter = 15;
					int sep = Width / cant;
					int arrowTop;
					int line;

					for (int i = 0; i < m_callers.Count; i++)
					{
						// arrowTop is the vertical middle of caller row i and line is the middle
						// of the main box. For i = 1 these are 95 and 40. A vertical segment at
						// sep*4.5 joins the two, so every caller row feeds into the main box.
						arrowTop = (i * (height + inter)) + top + (height / 2);
						line = top + (height / 2);

						g.DrawLine(darkPen, new Point(sep * 4, arrowTop), new Point((int)(sep * 4.5), arrowTop));

						if (i > 0)
							g.DrawLine(darkPen, new Point((int)(sep * 4.5), arrowTop), new Point((int)(sep * 4.5), line));

						g.DrawLine(darkPen, new Point((int)(sep * 4.5), line), new Point(sep * 5, line));
						// The hit count is printed just below the row's horizontal stub.
						g.DrawString(m_callers[i].Hits.ToString(), Font, Brushes.Black, (float)(sep * 4 + 2), (float)(arrowTop + 2));
					}

					for (int i = 0; i < m_called.Count; i++)
					{
						// Mirrors the caller loop: the connector runs out from the main box's
						// middle at sep*8 and branches down to each called row at sep*9.
						arrowTop = (i * (height + inter)) + top + (height / 2);
						line = top + (height / 2);

						g.DrawLine(darkPen, new Point(sep * 8, line), new Point((int)(sep * 8.5), line));

						if (i > 0)
							g.DrawLine(darkPen, new Point((int)(sep * 8.5), arrowTop), new Point((int)(sep * 8.5), line));

						g.DrawLine(darkPen, new Point((int)(sep * 8.5), arrowTop), new Point(sep * 9, arrowTop));
						g.DrawString(m_called[i].Hits.ToString(), Font, Brushes.Black, (float)(sep * 8.5), (float)(arrowTop + 2));
					}

					// The arrow icons are drawn only for a non-empty column, at the main box's
					// middle height.
					if (m_callers.Count > 0)
						g.DrawIcon(Resources.Resources.arrow, sep * 5 - 17, top + (height / 2) - 7);

					if (m_called.Count > 0)
						g.DrawIcon(Resources.Resources.arrow, sep * 8, top + (height / 2) - 7);
				}
				finally
				{
					darkPen.Dispose();
					blackPen.Dispose();
				}
			}

			base.OnPaint(pe);
			ResumeLayout();
		}

		private void CallBrowser_Click(object sender, EventArgs e)
		{
		}

		private void AddBox(string text)
		{
			SuspendLayout();
			CallObjectBox box = new CallObjectBox(this);
			box.Text = text;
			box.Size = new Size(100, 50);
			box.Location = new Point(20, 20);
			Controls.Add(box);
			box = new CallObjectBox(this);
			box.Text = text + "2";
			box.Size = new Size(100, 50);
			box.Location = new Point(20, 270);
			Controls.Add(box);
			ResumeLayout(true);
		}

		internal void SelectedBox(CallObjectBox box)
		{
			// Only the previously selected box is cleared. Re-selecting the same box keeps its
			// flag set and still raises ObjectClick.
			if ((m_selectedBox != null) && (m_selectedBox != box))
				m_selectedBox.Selected = false;
			m_selectedBox = box;
			if (ObjectClick != null)
				ObjectClick(this, new CallBrowserEventArgs(box.Object));
		}

		internal void OpenBox(CallObjectBox box)
		{
			if (ObjectDoubleClick != null)
				ObjectDoubleClick(this, new CallBrowserEventArgs(box.Object));
		}

		/// <summary>
		/// Looks up the object by key in the model to get its display name and its descriptor's
		/// bitmap. Setting Hits is left to the caller.
		/// </summary>
		private CallObjectBox CreateBox(EntityKey obj, KBModel model)
		{
			CallObjectBox box = new CallObjectBox(this);
			KBObject onj = model.Objects.Get(obj);
			box.Text = onj.Name;
			box.Image = Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetKBObjectDescriptor(onj).Bitmap;
			box.Object = obj;
			return box;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de componentes

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CallBrowser
			// 
			this.AutoScroll = true;
			this.Click += new System.EventHandler(this.CallBrowser_Click);
			this.ResumeLayout(false);

		}

		#endregion
	}

	/// <summary>
	/// Input for SetObject. Callers and Called map each related object's key to the hit count shown
	/// beside its connector.
	/// </summary>
	public class CallBrowserItem
	{
		public KBModel Model;
		public EntityKey Object;
		public Dictionary<EntityKey, int> Called = new Dictionary<EntityKey, int>();
		public Dictionary<EntityKey, int> Callers = new Dictionary<EntityKey, int>();
	}

	/// <summary>
	/// Carries the key of the clicked or double-clicked box to event handlers.
	/// </summary>
	public class CallBrowserEventArgs : EventArgs
	{
		private EntityKey m_obj;
		public CallBrowserEventArgs(EntityKey key)
		{
			m_obj = key;
		}
		public EntityKey ObjectKey { get { return m_obj; } set { m_obj = value; } }
	}
}
