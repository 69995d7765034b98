/*
 * Draws a preview strip of a pattern's actions. Load reads the action children through a
 * DataPartController and lays out up to two icon buttons, a "more" button when there are more
 * actions, and a link label. Every button and the label open the same modal dialog for choosing
 * data parts. SetDeviceTheme has to run after Load, because it places the label against the
 * buttons Load made. When they do not fit on one row, it grows the panel upward and moves the
 * buttons below the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ActionPanel : Panel
	{
		const int MARGIN = 4;
		const int BUTTON_SEPARATION = 3;
		
		DataPartController m_Controller;
		string m_Title;
		int m_BaseHeight;
		
		public ActionPanel(string selectTitle)
		{
			m_Title = selectTitle;
		}
		
		public void Load(DataPartController controller)
		{
			m_Controller = controller;
		
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionPanel)); 		
			Image iconAction = (Image)resources.GetObject("iPad.Action");
			
			// The one-row height is stored so each theme call can reset to it instead of adding to
			// the last height.
			m_BaseHeight = this.Height = iconAction.Height + MARGIN;
			int buttonCount = 0;
			this.Controls.Clear();
			Packages.Patterns.Objects.PatternInstanceElement actions = controller.GetParent(false);
			if (actions != null)
			{
				foreach (Packages.Patterns.Objects.PatternInstanceElement action in actions.Children)
				{
					// Only two actions get their own button. On the third child a "more" button
					// takes the third slot and the loop ends, so later actions are never read.
					if (buttonCount >= 2)
					{
						Button btn = new Button();
						btn.BackgroundImage = (Image)resources.GetObject("iPad.ActionMore");
						btn.BackgroundImageLayout = ImageLayout.None;
						btn.FlatAppearance.BorderSize = 0;
						btn.FlatStyle = FlatStyle.Flat;
						// Slots step by icon width plus separation. With a 40-pixel icon, x is 4,
						// 47 and 90 for slots 0, 1 and 2.
						btn.Location = new Point(MARGIN + (iconAction.Width + BUTTON_SEPARATION) * buttonCount, 0);
						btn.Size = btn.BackgroundImage.Size;
						
						btn.Click += new EventHandler(button_Click);
						this.Controls.Add(btn);
						break;						
					}
					
					// An empty caption falls back to the element's name.
					string title_action = action.Attributes.GetPropertyValueString("caption").Length > 0 ? 
						action.Attributes.GetPropertyValueString("caption") : action.Attributes.GetPropertyValueString("name");
					Button btnAction = new Button();
					btnAction.BackgroundImage = iconAction;
					btnAction.BackgroundImageLayout = ImageLayout.None;
					btnAction.FlatAppearance.BorderSize = 0;
					btnAction.FlatStyle = FlatStyle.Flat;
					btnAction.Location = new Point(MARGIN + (iconAction.Width + BUTTON_SEPARATION) * buttonCount, 0);
					btnAction.Text = title_action;
					btnAction.Size = iconAction.Size;

					btnAction.Click += new EventHandler(button_Click);
					this.Controls.Add(btnAction);
					buttonCount++;
				}
			}
			Label label = new Label();
			label.AutoSize = true;
			label.ForeColor = this.BackColor == Color.Black ? Color.White : Color.Blue;
			label.Font = new Font("Verdana", (float)9.75, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			label.Click += new EventHandler(button_Click);
			this.Controls.Add(label);
			// With no buttons, the label sits at the left margin as an add link. Otherwise its
			// position is left to SetDeviceTheme.
			if (buttonCount == 0)
			{
				label.Location = new Point(MARGIN, 0);
				label.Text = Resources.Strings.AddActions;
			}
			else
			{
				label.Text = Resources.Strings.EditActions;
			}
		}
		
		private void button_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once the modal call returns.
			using (Form dialog = new SelectDataPart(m_Controller, m_Title))
			{
				UIServices.Environment.ShowModalDialog(dialog);
			}
		}
		
		public void SetDeviceTheme(DeviceSkin skin)
		{
			this.BackColor = skin.ActionPanel_BackColor;
			// Location is reset from the skin first, so the upward shift below does not build up
			// over repeated calls.
			this.Location = skin.ActionPanel_Location;
			this.Width = skin.ActionPanel_Width;
			
			int buttonsRight = 0;
			Label label = null;
			foreach (Control control in this.Controls)
			{
				control.Top = 0;
				if (control is Label)
				{
					label = control as Label;
				}
				else if (buttonsRight	< control.Right)
				{
					buttonsRight	 = control.Right;
				}
			}
			if (label != null)
			{
				label.ForeColor = this.BackColor == Color.Black ? Color.White : Color.Blue;
				// The label is right-aligned. Example: width 300 and label 80 give left 216.
				// Buttons ending at 133 need 133 + 8 = 141, which is less than 216, so the panel
				// stays one row.
				if (buttonsRight	> 0)
				{
					label.Left = this.Width - label.Width - MARGIN;
					if (buttonsRight	+ 2 * MARGIN < label.Left)
					{
						this.Height = m_BaseHeight;
					}
					else
					{
						int moveButtons = label.Height + MARGIN;
						this.Height = m_BaseHeight + moveButtons;
						this.Top -= moveButtons;
						foreach (Control control in this.Controls)
						{
							if (control is Button)
							{
								control.Top = moveButtons;
							}
						}
					}
				}
			}
		}
	}
}
