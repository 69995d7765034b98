/*
 * Dialog that shows an error message in a label and builds a details text from an exception's
 * message, source, target method and stack trace. The constructor stores both values and then
 * calls SetTexts. A details button toggles the form between a short and a tall size, which hides
 * or reveals the read-only details box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Jalnora.ReverseEngineering.Controls;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Dialog that shows an error message and, on demand, the exception details.
	/// </summary>
	public class ShowException : System.Windows.Forms.Form
	{
		#region Standard class methods

		private System.ComponentModel.Container components;
		private Infragistics.Win.Misc.UltraButton DetailsBtn;
		private Infragistics.Win.Misc.UltraButton CloseBtn;
		private System.Windows.Forms.RichTextBox ExceptionText;
		private string errorMessage;
		private System.Windows.Forms.Label ErrorLabel;
		private System.Exception exception;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	
		public ShowException(string message, System.Exception exc)
		{			
			InitializeComponent();		
			// SetTexts reads these fields and the controls, so it must run after
			// InitializeComponent and these assignments.
			errorMessage = message;
			exception = exc;
			SetTexts();
		}

		#region Windows.Forms Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowException));
			this.ErrorLabel = new System.Windows.Forms.Label();
			this.CloseBtn = new Infragistics.Win.Misc.UltraButton();
			this.DetailsBtn = new Infragistics.Win.Misc.UltraButton();
			this.ExceptionText = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// ErrorLabel
			// 
			resources.ApplyResources(this.ErrorLabel, "ErrorLabel");
			this.ErrorLabel.Name = "ErrorLabel";
			// 
			// CloseBtn
			// 
			resources.ApplyResources(this.CloseBtn, "CloseBtn");
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// DetailsBtn
			// 
			resources.ApplyResources(this.DetailsBtn, "DetailsBtn");
			this.DetailsBtn.Name = "DetailsBtn";
			this.DetailsBtn.Click += new System.EventHandler(this.DetailsBtn_Click);
			// 
			// ExceptionText
			// 
			resources.ApplyResources(this.ExceptionText, "ExceptionText");
			this.ExceptionText.Name = "ExceptionText";
			this.ExceptionText.ReadOnly = true;
			// 
			// ShowException
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.ExceptionText);
			this.Controls.Add(this.DetailsBtn);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.ErrorLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShowException";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Show or hide the details of exception.
		/// </summary>
		private void DetailsBtn_Click(object sender, System.EventArgs e)
		{
			// The button's own text holds the toggle state: a height of 240 shows the details and
			// 120 hides them; any other text leaves the form as it is.
			if (DetailsBtn.Text.Equals("Details >>"))
			{
				DetailsBtn.Text = "<< Details";
				this.Size = new System.Drawing.Size(386, 240);
			}
			else if (DetailsBtn.Text.Equals("<< Details"))
			{
				DetailsBtn.Text = "Details >>";
				this.Size = new System.Drawing.Size(386, 120);
			}
		}
		
		/// <summary>
		/// Method to set de texts in the controls.
		/// </summary>
		private void SetTexts()
		{
			ErrorLabel.Text = errorMessage;
			// Requires a non-null exception; source, target and stack trace are each added only
			// when present, e.g. an exception that was never thrown has no stack trace.
			String detail = "Exception: " + exception.Message + "\n";
			if (exception.Source != null)
			{			
				detail += "Source: " + exception.Source + "\n";
			}
			if (exception.TargetSite != null)
			{			
				detail += "Target: " + exception.TargetSite.Name + "\n";
			}
			if (exception.StackTrace != null)
			{			
				detail += exception.StackTrace; 
			}
			
			ExceptionText.Text = detail;
			
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			// Closing the form is the only action of this button; it does not change any stored
			// values.
			this.Close();
		}
	}
}
