/*
 * Hosts a text editor control as the only content of a borderless dialog form and gives the user
 * the window size and position they last used for that editor type. When the form is shown, it
 * focuses the editor and reads the saved geometry from user settings. If the restored bounds fall
 * on no screen, it pulls the window back onto the main window's screen. When the editor raises
 * Closed, the form copies the editor's DialogResult, saves its geometry and closes itself.
 * Commands sent to the form are passed straight to the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.FrameworkDE.Controls;
using System.Linq;

namespace Jalnora.FrameworkDE.Text
{
	public class TextEditorDialog<TBaseEditorControl> : Form, ICommandTarget where TBaseEditorControl : BaseTextEditorControl
	{
		readonly TBaseEditorControl m_EditorControl;
		private IContainer components = null;

		public TextEditorDialog(TBaseEditorControl editor)
		{
			InitializeComponent();
			this.m_EditorControl = editor;
			this.Controls.Add(m_EditorControl);
			m_EditorControl.Dock = DockStyle.Fill;
			m_EditorControl.Closed += EditorControl_Closed;

			// The editor's own buttons become the form's Enter and Escape buttons, so those keys
			// trigger the editor's accept and cancel actions.
			this.AcceptButton = m_EditorControl.AcceptButton;
			this.CancelButton = m_EditorControl.CancelButton;
		}

		protected override void OnShown(EventArgs e)
		{
			m_EditorControl.FocusControl();

			string sWidth, sHeight, sX, sY;
			int xWidth, xHeight, xX, xY;

			// Width and height are applied only when both settings exist and both parse as
			// integers. Otherwise the designer client size of 442 by 266 is kept. The "With" key
			// must match the key written in EditorControl_Closed.
			if (ConfigurationHelper.TryGetUserSetting(SectionName, "With", out sWidth) &&
					int.TryParse(sWidth, out xWidth) &&
				ConfigurationHelper.TryGetUserSetting(SectionName, "Height", out sHeight) &&
					int.TryParse(sHeight, out xHeight))
			{
				this.Width = xWidth;
				this.Height = xHeight;
			}

			if (ConfigurationHelper.TryGetUserSetting(SectionName, "X", out sX) && int.TryParse(sX, out xX) &&
				ConfigurationHelper.TryGetUserSetting(SectionName, "Y", out sY) && int.TryParse(sY, out xY))
			{
				this.Location = new Point(xX, xY);
			}

			// A saved position can point at a monitor that is no longer attached. In that case the
			// size is clamped to the working area and the window is centred. For example, an
			// 800-pixel-wide window on a working area at X = 0 that is 1920 wide gets X = (1920 -
			// 800) / 2 = 560.
			if (!Screen.AllScreens.Any(scr => scr.Bounds.IntersectsWith(this.Bounds)))
			{
				Screen screenVS = Screen.FromHandle(UIServices.Environment.MainWindow.Handle);
				if (this.Width > screenVS.WorkingArea.Width)
					this.Width = screenVS.WorkingArea.Width;
				if (this.Height > screenVS.WorkingArea.Height)
					this.Height = screenVS.WorkingArea.Height;

				this.Location = new Point(screenVS.WorkingArea.X + ((screenVS.WorkingArea.Width - this.Width) / 2), screenVS.WorkingArea.Y + ((screenVS.WorkingArea.Height - this.Height) / 2));
			}
		}

		/// <summary>
		/// The section is the editor's full type name, so each editor class keeps its own saved
		/// geometry.
		/// </summary>
		private string SectionName
		{
			get { return m_EditorControl.GetType().FullName; }
		}

		private void EditorControl_Closed(object sender, EventArgs e)
		{
			DialogResult = m_EditorControl.DialogResult;
			// Taking the editor out of Controls before Close means disposing the form does not
			// also dispose the editor.
			this.Controls.Remove(m_EditorControl);
			m_EditorControl.Closed -= EditorControl_Closed;

			// The geometry is written before Close, so the next OnShown for the same editor type
			// restores these values.
			ConfigurationHelper.SetUserSetting(SectionName, "X", this.Location.X.ToString());
			ConfigurationHelper.SetUserSetting(SectionName, "Y", this.Location.Y.ToString());
			ConfigurationHelper.SetUserSetting(SectionName, "With", this.Width.ToString());
			ConfigurationHelper.SetUserSetting(SectionName, "Height", this.Height.ToString());
			this.Close();
		}

		#region ICommandTarget Members
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			return m_EditorControl.Exec(cmdKey, cmdData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return m_EditorControl.QueryState(cmdKey, cmdData, ref status);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(442, 266);
			this.ControlBox = false;
			this.Name = "TextEditorDialog";
			this.Text = "TextEditorDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
	}
}
