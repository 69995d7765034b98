#region Using directives

using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.Strings;
#endregion

namespace Jalnora.Common.Controls
{
	///<summary>
	/// User Control used to display a tag (sort of ruler) of objects.
	///</summary>
	public class TagNavigator : UserControl
	{
		/// <summary>
		/// Margin value.
		/// </summary>
		static int MARGIN = 24;
		
		/// <summary>
		/// Height of the margin.
		/// </summary>
		private const int HEIGHT_MARGIN = 2;
		
		/// <summary>
		/// Separation between items.
		/// </summary>
		private const int SEPARATION = 6;
		
		/// <summary>
		/// TagNavigator element to be selected.
		/// </summary>
		private TagCheckBox TagSelected_value;
		private TagNavigator.TagCheckBox TagSelected
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return TagSelected_value;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// The old tag is unchecked before the new one is checked, so reassigning the same
				// tag leaves it checked. SelectionChange fires even then, for instance when the
				// active tag is clicked again.
				if (TagSelected_value != null)
				{
					TagSelected_value.Checked = false;
				}
				TagSelected_value = value;
				if (value != null)
				{
					value.Checked = true;
				}
				OnSelectionChange();
			}
		}
		
		/// <summary>
		/// Gets the element of the selected tag, or <see langword="null"/> if none is selected.
		/// </summary>
		public IElement SelectedElement
		{
			get
			{
				if (TagSelected_value != null)
				{
					return TagSelected_value.Element;
				}
				return null;
			}
		}
		
		/// <summary>
		/// ArrayList containing all the tag controls.
		/// </summary>
		private readonly ArrayList m_TagNavigatorControls = new ArrayList();
		
		/// <summary>
		/// Previous last element.
		/// </summary>
		private IElement m_LastTagNavElem;
		
		/// <summary>
		/// Indicates if should be populated.
		/// </summary>
		private bool m_NeedPopulate;
		
		/// <summary>
		/// First tag shown.
		/// </summary>
		private int nFirstTagShown;
		
		/// <summary>
		/// Event fired when selection is changed.
		/// </summary>
		public event System.EventHandler SelectionChange;
		
		/// <summary>
		///  Constructor of the class.
		/// </summary>
		public TagNavigator()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			
			// Application.Idle is static and keeps this control referenced. Release must be called
			// to remove the handler; until then idle passes keep reaching this control.
			Application.Idle += new System.EventHandler(this.Application_Idle);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Controls
		private System.Windows.Forms.Button buttonPrev;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Panel panel1;
		
		//Required by the Windows.Forms Class Composition Designer
		private readonly System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows.Forms Class Composition Designer
		//It can be modified using the Windows.Forms Class Composition Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagNavigator));
			this.buttonPrev = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonPrev
			// 
			this.buttonPrev.Enabled = false;
			this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrev.Image = (System.Drawing.Image)(resources.GetObject("buttonPrev.Image"));
			this.buttonPrev.Location = new System.Drawing.Point(0, 2);
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.Size = new System.Drawing.Size(16, 20);
			this.buttonPrev.TabIndex = 1;
			this.buttonPrev.TabStop = false;
			this.buttonPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPrev_MouseDown);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.Enabled = false;
			this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNext.Image = (System.Drawing.Image)(resources.GetObject("buttonNext.Image"));
			this.buttonNext.Location = new System.Drawing.Point(1, 2);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(16, 20);
			this.buttonNext.TabIndex = 2;
			this.buttonNext.TabStop = false;
			this.buttonNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNext_MouseDown);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.buttonNext);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(180, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(20, 24);
			this.panel1.TabIndex = 3;
			// 
			// TagNavigator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonPrev);
			this.DoubleBuffered = true;
			this.Name = "TagNavigator";
			this.Size = new System.Drawing.Size(200, 24);
			this.SizeChanged += new System.EventHandler(this.TagNavigator_SizeChanged);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Events helpers
		/// <summary>
		/// Raise various events related to selection change.
		/// </summary>
		private void OnSelectionChange()
		{
			if (SelectionChange != null)
			{
				SelectionChange(this, new EventArgs());
			}
		}
		#endregion
		
		#region Handling of the TagNavigator control
		/// <summary>
		/// Clear tags in control array.
		/// </summary>
		private void ClearTagNavigator()
		{
			foreach (Control control in m_TagNavigatorControls)
			{
				Controls.Remove(control);
				control.Dispose();
			}
			
			m_TagNavigatorControls.Clear();
			// Resets the scroll offset so it never indexes past a shorter new chain.
			nFirstTagShown = 0;
		}
		
		/// <summary>
		/// Populate tags selector.
		/// </summary>
		/// <param name="elem">A TagNavigator Element.</param>
		private void PopulateTagNavigator(IElement elem)
		{
			this.SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Inherit;

			// Assigned through the field so the SelectionChange already raised by Update is not
			// raised again. After a rebuild, index 0 of the list is the element itself, followed
			// by its parents up to the root.
			TagSelected_value = AddToTagNavigator(elem);
			TagSelected.Checked = true;
			
			IElement pElem = elem.Parent;
			while (pElem != null)
			{
				AddToTagNavigator(pElem);
				pElem = pElem.Parent;
			}

			int height = 0;
			
			for (int i=1; i<=m_TagNavigatorControls.Count; i++)
			{
				// Walks from the root down, so tab order runs root first after the scroll buttons'
				// 1 and 2. It also finds the tallest tag.
				Control control = (Control) (m_TagNavigatorControls[m_TagNavigatorControls.Count-i]);
				control.TabIndex = 2+i;
				if (control.Height > height)
				{
					height = control.Height;
				}
			}

			// The control only grows to fit the tallest tag plus the margin; it never shrinks
			// here.
			if (height > (Height-ScreenDPI.ScaleHeight(HEIGHT_MARGIN)))
			{
				Height = height + ScreenDPI.ScaleHeight(HEIGHT_MARGIN);
			}
			
			RelocateTagNavigatorButtons(false);
			
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Add a new element into the Tag Navigator.
		/// </summary>
		/// <param name="elem">Element to be added, should not be null.</param>
		private TagCheckBox AddToTagNavigator(IElement elem)
		{
			TagCheckBox checkBox = new TagCheckBox(elem);
			
			checkBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TagCheckBox_MouseDown);

			m_TagNavigatorControls.Add(checkBox);
			Controls.Add(checkBox);
			return checkBox;
		}
		
		/// <summary>
		/// Updates the navigator.
		/// </summary>
		/// <param name="elem">The element to be updated. <see langword="null"/> to reset.</param>
		public void Update(IElement elem)
		{
			if (m_LastTagNavElem == null)
			{
				if (elem == null)
				{
					// Going from nothing to nothing still raises SelectionChange but schedules no
					// rebuild.
					OnSelectionChange();
					return;
				}
			}
			else
			{	//There already was something.
				if (m_LastTagNavElem.Equals(elem))
				{	//The most important case. 
					//If the new selected TagNavElement is in the TagCheckBox
					//collection, we should select it. Otherwise, change to the 
					//first element.
					if (TagSelected != null && !TagSelected.Element.Equals(elem))
					{	//"Primary" tag selected does not have it, select the first tag.
						// Index 0 holds the tag of the element last passed in.
						TagSelected = (TagCheckBox) m_TagNavigatorControls[0];
					}
					else if (TagSelected.Element != elem)
					{	//The element selected is not the "primary" one. 
						//Create a tag for it.
						//Let the user decide when they want to select the "primary" element again.
						TagSelected = new TagCheckBox(elem);
					}
					else
					{
						OnSelectionChange();
					}
					return;
				}
			}

			m_LastTagNavElem = elem;
			if (m_LastTagNavElem == null)
			{
				TagSelected = null;
			}
			else
			{
				// Selects a detached tag that is never added to Controls, so SelectedElement
				// reports the new element at once. The visible tags are rebuilt on the next idle
				// pass.
				TagSelected = new TagCheckBox(elem);
			}
			
			// Many calls before the application goes idle cause only one rebuild.
			m_NeedPopulate = true;
		}
		
		/// <summary>
		/// Check if can update tag.
		/// </summary>
		private void Application_Idle(object sender, System.EventArgs e)
		{
			if (m_NeedPopulate)
			{
				m_NeedPopulate = false;
			
				// Tags are cleared even when the element was reset to null, which empties the
				// strip.
				ClearTagNavigator();	
				if (m_LastTagNavElem != null)
				{
					PopulateTagNavigator(m_LastTagNavElem);
				}
			}
		}
		#endregion
		
		#region TagCheckBox controls
		/// <summary>
		/// Internal control class.
		/// </summary>
		private class TagCheckBox : CheckBox
		{
			/// <summary>
			/// IElement attached to the control.
			/// </summary>
			private readonly IElement m_Element;
			
			/// <summary>
			/// Indicates if element is checked.
			/// </summary>
			private bool m_Checked;
			
			/// <summary>
			/// Get the TagNavigator element.
			/// </summary>
			public IElement Element
			{
				get
				{
					return m_Element;
				}
			}

			/// <summary>
			/// Indicates if the tag is checked.
			/// </summary>
			public bool Checked
			{
				get
				{
					return m_Checked;
				}
				set
				{
					m_Checked = value;
					Invalidate();
				}
			}

			/// <summary>
			/// Constructor of the control.
			/// </summary>
			/// <param name="elem">A TagNavigator element.</param>
			public TagCheckBox(IElement elem)
			{
				m_Element = elem;
				
				InitializeControl();
				
				MouseUp += new System.Windows.Forms.MouseEventHandler(this.TagCheckBox_MouseUp);
				MouseEnter += new System.EventHandler(this.TagCheckBox_MouseEnter);
				MouseLeave += new System.EventHandler(this.TagCheckBox_MouseLeave);
			}

			/// <summary>
			/// Initialize control.
			/// </summary>
			private void InitializeControl()
			{
				Appearance = Appearance.Button;
				// Clicking does not toggle the box; selection goes through the navigator's
				// MouseDown handler.
				AutoCheck = false;
				FlatStyle = FlatStyle.Flat;
				TabStop = false;
				// The element must not be null; it is read here, during construction.
				Image = m_Element.Image;
				ImageAlign = ContentAlignment.MiddleLeft;

				Text = m_Element.DisplayName;
				TextAlign = ContentAlignment.MiddleRight;
				
				GetControlSize();
			}
			
			/// <summary>
			/// Calculates the Size of the tag.
			/// </summary>
			private void GetControlSize()
			{
				SizeF size = FontMetrics.MeasureString(Font, Text);
				// The extra 10% and 32 units leave room for the image beside the text: text 100
				// wide gives 110 + ScaleWidth(32).
				int width = (int) (size.Width * 1.1f) + ScreenDPI.ScaleWidth(32);
				// Tags are at least 25 high before scaling.
				int height = (int) Math.Max(25f, size.Height);
				Size = new Size(width, ScreenDPI.ScaleHeight(height));
			}
			
			#region Control events
			/// <summary>
			/// Trigged when painting the tag.
			/// </summary>
			/// <inheritdoc />
			protected override void OnPaint(PaintEventArgs pevent)
			{
				base.OnPaint(pevent);                                 //Call base implementation

				if (m_Checked)
				{
					// The Checked property here hides the base one and the base state is never
					// set, so this gray line near the bottom is the only mark of the active tag.
					pevent.Graphics.DrawLine(Pens.Gray, 1, Height-2, Width-2, Height-2);
				}	
			}

			/// <summary>
			/// Event triggered when a context menu is activated for a tag.
			/// </summary>
			private void TagCheckBox_MouseUp(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right)
				{
					// ShowContextMenu gets screen coordinates, converted from the tag's client
					// point.
					m_Element.ShowContextMenu(PointToScreen(new Point(e.X, e.Y)));
				}
			}
			
			/// <summary>
			/// Event triggered when the mouse enter the tag.
			/// </summary>
			private void TagCheckBox_MouseEnter(object sender, EventArgs e)
			{
				m_Element.ShowHotTracked();
			}
			
			/// <summary>
			/// Event triggered when the mouse leaves the tag.
			/// </summary>
			private void TagCheckBox_MouseLeave(object sender, EventArgs e)
			{
				m_Element.HideHotTracked();
			}
			#endregion

			#region Overriden methods
			public override bool Equals(object obj)
			{
				TagCheckBox control = obj as TagCheckBox;
				if (control == null)
				{
					return false;
				}
				
				// Tags compare and hash by their element, keeping Equals and GetHashCode
				// consistent.
				return m_Element.Equals(control.m_Element);
			}

			public override int GetHashCode()
			{
				return m_Element.GetHashCode();
			}
			#endregion
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Event triggered when a tag is clicked; selects it.
		/// </summary>
		private void TagCheckBox_MouseDown(object sender, MouseEventArgs e)
		{
			TagCheckBox checkBox = sender as TagCheckBox;
			if (checkBox != null)
			{
				TagSelected = checkBox;
			}
		}
		
		/// <summary>
		/// Relocate buttons for tag navigator.
		/// </summary>
		private void RelocateTagNavigatorButtons(bool bSuspendLayout)
		{
			if (bSuspendLayout)
			{
				this.SuspendLayout();
				AutoScaleDimensions = new SizeF(6F, 13F);
				this.AutoScaleMode = AutoScaleMode.Inherit;
			}
			
			// Reserves room for both scroll buttons plus a gap: 24 * 2 + 6 = 54. If ScaleWidth
			// returns its input, a 200-wide control leaves 146 for tags.
			int nFunctionalWidth = this.Size.Width - ScreenDPI.ScaleWidth(MARGIN * 2 + 6);
			//                                     ^ buttons             ^ separation between buttons
			int i = nFirstTagShown;
			for (; i<m_TagNavigatorControls.Count; i++)
			{
				Control button = (Control) (m_TagNavigatorControls[i]);
				nFunctionalWidth -= button.Size.Width;
				nFunctionalWidth -= ScreenDPI.ScaleWidth(SEPARATION);
				if (nFunctionalWidth < 0)
				{
					break;
				}
			}
			
			// The loop leaves i on the first tag that did not fit, or on Count when all fit.
			// Stepping back makes it the last shown index. With no tags it becomes -1, so nothing
			// is placed and both buttons end up disabled.
			i--;
			if (nFunctionalWidth > 0)
			{
				// When space is left over, for example after the control widens, the window slides
				// back toward the selected element. It shows tags before nFirstTagShown while they
				// still fit.
				while (nFirstTagShown > 0)
				{
					Control button = (Control) m_TagNavigatorControls[nFirstTagShown-1];
					nFunctionalWidth -= button.Size.Width;
					nFunctionalWidth -= ScreenDPI.ScaleWidth(SEPARATION);
					if (nFunctionalWidth < 0)
					{
						break;
					}
					nFirstTagShown--;
				}
			}
			
			for (int index=0; index<nFirstTagShown; index++)
			{
				Control button = (Control) (m_TagNavigatorControls[index]);
				button.Visible = false;
			}
			
			for (int index=i+1; index<m_TagNavigatorControls.Count; index++)
			{
				Control button = (Control) (m_TagNavigatorControls[index]);
				button.Visible = false;
			}
			
			int x = ScreenDPI.ScaleWidth(MARGIN);
			// Tags are laid out from index i down to nFirstTagShown, so the root ancestor ends up
			// leftmost and the selected element rightmost. nFirstTagShown is the index of the
			// rightmost visible tag.
			for (int index=i; index>=nFirstTagShown; index--)
			{
				Control button = (Control) (m_TagNavigatorControls[index]);
				button.Location = new Point(x, ScreenDPI.ScaleHeight(HEIGHT_MARGIN));
				button.Visible = true;
				
				x += button.Size.Width;
				x += ScreenDPI.ScaleWidth(SEPARATION);
			}
			
			
			// The left button scrolls toward the root and is enabled only while ancestors past i
			// are hidden. The right one is enabled only while tags before nFirstTagShown are
			// hidden.
			buttonPrev.Enabled = (i<m_TagNavigatorControls.Count-1);
			buttonNext.Enabled = (nFirstTagShown>0);
			
			if (bSuspendLayout)
			{
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
		
		/// <summary>
		/// Event triggered when tag navigator size is changed.
		/// </summary>
		private void TagNavigator_SizeChanged(object sender, System.EventArgs e)
		{
			RelocateTagNavigatorButtons(true);
		}
		
		/// <summary>
		/// Event when changing tags to right.
		/// </summary>
		private void buttonPrev_MouseDown(object sender, MouseEventArgs e)
		{
			// Keeps nFirstTagShown on an existing tag while scrolling toward the root.
			if (nFirstTagShown<m_TagNavigatorControls.Count-1)
			{
				nFirstTagShown++;
				RelocateTagNavigatorButtons(true);
			}
		}
		
		/// <summary>
		/// Event when changing tags to left.
		/// </summary>
		private void buttonNext_MouseDown(object sender, MouseEventArgs e)
		{
			if (nFirstTagShown>0)
			{
				nFirstTagShown--;
				RelocateTagNavigatorButtons(true);
			}
		}
		
		
		public void Release()
		{
			// A new delegate works for removal because delegates compare equal by target and
			// method.
			Application.Idle -= new System.EventHandler(this.Application_Idle);
		}
		#endregion
		public interface IElement
		{
			IElement Parent {get;}
			System.Drawing.Image Image {get;}
			string DisplayName {get;}
			void ShowContextMenu(Point pt);
			void ShowHotTracked();
			void HideHotTracked();
		}
	}
}
