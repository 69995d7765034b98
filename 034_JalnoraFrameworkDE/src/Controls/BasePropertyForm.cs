/*
 * Provides a fixed-size dialog form that hosts one BaseEditorControl, closes itself when the
 * control raises Closed, and forwards command execution and state queries to it. Its size is
 * stored as a user setting under a key built from the control's IControlCustomization
 * configuration name, or from the fallback name "BasePropertyForm". The saved size is restored in
 * AddControl only for customizing controls, but it is saved on every FormClosed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Framework.Commands;
using System.Drawing;
using Jalnora.Common.Helpers;

namespace Jalnora.FrameworkDE.Controls
{
	public class BasePropertyForm : Form, ICommandTarget
	{	
		private const string CONFIG_NAME = "BasePropertyForm";
		private UserControl m_Control;
		private IContainer components;

		public BasePropertyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// For a control without IControlCustomization, or one with an empty name, the result is
		/// "BasePropertyForm", so ConfigUserSize becomes "BasePropertyFormSize".
		/// </summary>
		private string GetConfigurationName()
		{
			string name = null;
			if (m_Control is IControlCustomization)
			{
				name = ((IControlCustomization) m_Control).ConfigurationName;
			}

			if (string.IsNullOrEmpty(name))
			{
				name = CONFIG_NAME;
			}

			return name;
		}

		private string ConfigUserSize
		{
			get{ return String.Format("{0}Size", GetConfigurationName()); }
		}

		public void AddControl(BaseEditorControl control)
		{
			// Stored even when null, in which case Exec and QueryState return false.
			m_Control = control;

			if (control != null)
			{
				this.SuspendLayout();
				control.Closed += new EventHandler(control_Closed);
				control.Dock = DockStyle.Fill;
				this.Controls.Add(control);

				if (control is IControlCustomization)
				{
					this.Text = ((IControlCustomization) control).Title;
					this.Icon = ((IControlCustomization) control).Image;					
					string size;
					// Controls that do not customize keep the designer's 292 by 266 client size.
					if (ConfigurationHelper.TryGetUserSetting(ConfigUserSize, out size))
					{
						this.Size = (Size) TypeDescriptor.GetConverter(typeof(Size)).ConvertFromInvariantString(size);
					}					
				}
				this.ResumeLayout();
			}
		}

		private void control_Closed(object sender, EventArgs e)
		{
			// Closing raises FormClosed, which saves the size.
			this.Close();
		}
		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			return (m_Control is ICommandTarget && ((ICommandTarget) m_Control).Exec(cmdKey, cmdData));
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return (m_Control is ICommandTarget && ((ICommandTarget) m_Control).QueryState(cmdKey, cmdData, ref status));
		}

		#endregion

		/// <summary>
		/// Runs for every control, so a non-customizing control still writes the fallback key.
		/// </summary>
		private void BasePropertyForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			//Save last size
			string sizeStr = TypeDescriptor.GetConverter(typeof(Size)).ConvertToInvariantString(Size);
			ConfigurationHelper.SetUserSetting(ConfigUserSize, sizeStr);
		}

		#region Windows Form Designer generated code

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
			// 
			// BasePropertyForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(292, 266);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = CONFIG_NAME;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.FormClosed += new FormClosedEventHandler(this.BasePropertyForm_FormClosed);
			this.ResumeLayout(false);
		}

		#endregion
	}	
}
