/*
 * Shows a preview of a pattern's list view inside a device skin. Load puts an edit link at index
 * 0. When a sibling layout of type View with one child exists, Load also adds a docked preview at
 * index 1, built from that child and the sibling actions element. Later methods find both controls
 * by index. SetDeviceTheme applies the skin, then UpdateControlSizes resizes the preview, places
 * the link and redraws the row decorations. The link opens that layout in its own editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ListPanel : UserControl
	{
		const int MARGIN = 2;
		const string DECORATION = "DecorationControl";
		
		PatternInstanceElement m_ViewLayout;
		ToolTip m_ToolTip;
		
		public ListPanel()
		{
			m_ToolTip = new ToolTip();
		}
		
		public void Load(DataPartController controller)
		{
			m_ViewLayout = null;
			
			this.Controls.Clear();
			Label label = new Label();
			label.AutoSize = true;
			label.Font = new Font("Verdana", (float)9.75, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			label.Text = Resources.Strings.EditListData;
			label.Click += new EventHandler(edit_Click);
			this.Controls.Add(label);
			
			// Layouts and actions are searched among the siblings of the controller's parent
			// element, not under it.
			PatternInstanceElement workWith = controller.GetParent(false);
			if (workWith != null && workWith.Parent != null)
			{
				PatternInstanceElement actions = workWith.Parent.SelectSingleElement("actions");
				foreach (PatternInstanceElement pie in workWith.Parent.Children)
				{
					if (pie.Type == "Layout" && pie.Attributes.GetPropertyValue<string>("Type") == "View" && pie.Children.Count == 1)
					{
						m_ViewLayout = pie;
						PatternInstanceElement viewGrid = pie.Children[0];
						Control c = LayoutPreviewHelper.GetControl(viewGrid, actions, m_ToolTip);
						// When no preview can be built, the search stops but m_ViewLayout stays
						// set, so the link still opens the layout.
						if (c == null)
						{
							break;
						}
						c.Dock = DockStyle.Fill;
						this.Controls.Add(c);
						// Only the first matching layout is shown.
						return;
					}
				}
			}
		}

		void edit_Click(object sender, EventArgs e)
		{
			if (m_ViewLayout != null)
			{
				// The position pairs the layout element with "Advanced". The KB object and part to
				// open are both taken from it.
				IKBObjectPosition position = new PatternElementTabPosition("Advanced", m_ViewLayout);
				Architecture.Common.Objects.KBObject layoutStructure = KBObject.Get(UIServices.KB.CurrentModel, position.Object);
				if (layoutStructure != null)
				{
					UIServices.Objects.Open(layoutStructure, OpenDocumentOptions.CurrentVersionPart(position.Part, position));
				}
			}
		}
		
		void UpdateControlSizes(DeviceSkin skin, Helpers.LayoutConfiguration layoutConfiguration)
		{
			IList<Control> toRemove = new List<Control>();
			foreach (Control control in this.Controls)
			{
				// Decorations from the previous call are removed first, so repeated theme changes
				// do not stack images.
				if (DECORATION.Equals(control.Tag))
				{
					toRemove.Add(control);
				}
			}
			foreach (Control control in toRemove)
			{
				this.Controls.Remove(control);
			}
			
			Size size = this.Size;
			if (skin.ListPanel_RightImage != null)
			{
				// The right image's width is taken off, so the preview and link leave room for the
				// image drawn past them.
				size.Width -= skin.ListPanel_RightImage.Width;
			}			
			// Row height is 50 when there is no table preview. Otherwise it is the table height,
			// capped at the panel height.
			int height = 50;
			if (this.Controls.Count > 1)
			{
				TableLayoutPanel table = this.Controls[1] as TableLayoutPanel;
				if (table != null)
				{
					LayoutPreviewHelper.UpdateTableSizes(table, size, skin.PixelPerDipX, skin.PixelPerDipY, layoutConfiguration);
					height = Math.Min(table.Height, this.Height);
				}
			}
			if (this.Controls.Count > 0)
			{
				Control edit = this.Controls[0];
				// The link is right-aligned and placed halfway down the first row.
				edit.Location = new Point(size.Width - edit.Width - MARGIN, height / 2);
			}
			if (skin.ListPanel_Split != null)
			{
				int curr = 0;
				// Each pass draws the right image centered in the current row, then a separator at
				// the next row edge, until the panel height is reached. With a panel of 400 and
				// rows of 120, images go at 0, 120, 240 and 360, and separators at 120, 240 and
				// 360.
				while (true)
				{
					if (skin.ListPanel_RightImage != null)
					{
						PictureBox rightImage = new PictureBox();
						rightImage.Top = curr + (height - skin.ListPanel_RightImage.Height)/2;
						rightImage.Left = size.Width;
						rightImage.SizeMode = PictureBoxSizeMode.AutoSize;
						rightImage.Image = skin.ListPanel_RightImage;
						rightImage.Tag = DECORATION;
						this.Controls.Add(rightImage);
					}
					curr += height;
					if (curr >= this.Height)
					{
						break;
					}

					PictureBox split = new PictureBox();
					split.Top = curr;
					split.SizeMode = PictureBoxSizeMode.AutoSize;
					split.Image = skin.ListPanel_Split;
					split.Tag = DECORATION;
					this.Controls.Add(split);
				}
			}
		}

		
		public void SetDeviceTheme(DeviceSkin skin, Helpers.LayoutConfiguration layoutConfiguration)
		{
			this.BackColor = skin.ListPanel_BackColor;
			this.Location = skin.ListPanel_Location;
			this.Size = skin.ListPanel_Size;

			// Before Load has added the link there is nothing to adjust.
			if (this.Controls.Count > 0)
			{
				UpdateControlSizes(skin, layoutConfiguration);
				foreach (Control control in this.Controls)
				{
					control.ForeColor = skin.ListPanel_ForeColor;
				}
				// Index 0 is the edit link, so it gets the link color over the general fore color.
				this.Controls[0].ForeColor = skin.ListPanel_LinkColor;
			}
		}
	}
}
