/*
 * Provides an abstract editor panel with OK and Cancel buttons that edits one value for a
 * property, hosting the subclass's editor in a fill-docked panel. Initialize stores the context,
 * converter, value and configuration name, resets the result, calls ValueToControl and then
 * restores the saved size. OK closes only when ControlToValue succeeds, while Cancel always
 * closes. Closing saves the size, clears shared output if it was used, and raises Closed. Commands
 * are passed on to the subclass's Editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.FrameworkDE.Controls
{
	public abstract class BaseEditorControl : UserControl, ICommandTarget
	{
		private ITypeDescriptorContext m_Context;
		private object m_Value;
		private bool m_OutputUsed;
		private TypeConverter m_Converter;
		/// <summary>
		/// Reset to None by Initialize and set to OK or Cancel by the two button handlers.
		/// </summary>
		private DialogResult m_Result;
		private string m_ConfigName;

		private IContainer components;
		private Panel pnlActions;
		private Button btnOK;
		private Button btnCancel;
		private Panel pnlEditor;

		#region Constructor

		public BaseEditorControl()
		{	
			InitializeComponent();
		}
		#endregion
		#region Properties
		protected ITypeDescriptorContext Context
		{
			get { return m_Context; }
		}

		protected TypeConverter Converter
		{
			get { return m_Converter; }
		}

		protected object Content
		{
			get { return m_Value; }
			set{ m_Value = value; }
		}

		/// <summary>
		/// When a subclass sets this to true, OnClose clears CommonServices.Output.
		/// </summary>
		protected bool OutputUsed
		{
			get { return m_OutputUsed; }
			set { m_OutputUsed = value; }
		}

		protected string ConfigurationName
		{
			get { return m_ConfigName; }
		}
		#endregion
		#region abstract methods

		protected abstract void ValueToControl();
		/// <summary>
		/// Returning false keeps the editor open after OK, because OnOK is then skipped.
		/// </summary>
		protected abstract bool ControlToValue();
		protected abstract ICommandTarget Editor
		{
			get;
		}
		#endregion

		#region Public methods   
		protected virtual void Initialize(ITypeDescriptorContext context, TypeConverter converter, object value, string configName)
		{
			m_ConfigName = configName;
			m_Context = context;
			m_Converter = converter;
			m_Value = value;
			m_OutputUsed = false;
			m_Result = DialogResult.None;
			// Runs after every field is set, so the subclass can read Content, Converter and
			// Context while it fills its controls.
			this.ValueToControl();
			RestoreSize();
		}

		protected virtual void Initialize(ITypeDescriptorContext context, object value, string configName)
		{
			// Takes the converter from the context's property descriptor, so the context and its
			// PropertyDescriptor must be non-null.
			this.Initialize(context, context.PropertyDescriptor.Converter, value, configName);
		}

		public object Value
		{
			get{ return m_Value; }
		}

		public DialogResult DialogResult
		{
			get{ return m_Result; }
		}
				
		public Button AcceptButton
		{
			get{ return btnOK; }
		}

		public Button CancelButton
		{
			get{ return btnCancel; }
		}

		public virtual void FocusControl()
		{
		}
		#endregion

		#region private methods
		string CONFIG_SIZE
		{
			// A configuration name of "Font" gives the key "FontSize", and a null name gives just
			// "Size".
			get{ return String.Format("{0}Size", m_ConfigName); }
		}
 
		private void RestoreSize()
		{
			string size;
			if (ConfigurationHelper.TryGetUserSetting(CONFIG_SIZE, out size))
			{
				// The setting is written by SaveSize in invariant form, so reading it back does
				// not depend on the current culture.
				this.Size = (Size) TypeDescriptor.GetConverter(typeof(Size)).ConvertFromInvariantString(size);
			}			 
		}

		private void SaveSize()
		{
			string sizeStr = TypeDescriptor.GetConverter(typeof(Size)).ConvertToInvariantString(this.Size);
			ConfigurationHelper.SetUserSetting(CONFIG_SIZE, sizeStr);											  
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
            // The result is set before validation, so it stays OK even when ControlToValue fails
            // and the editor stays open.
            m_Result = DialogResult.OK;
			if (this.ControlToValue())
				this.OnOK();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_Result = DialogResult.Cancel;
			this.OnCancel();
		}

		protected virtual void OnOK()
		{
			this.OnClose();
		}


		protected virtual void OnCancel()
		{
			this.OnClose();		
		}

		protected virtual void OnClose()
		{
			// The size is saved on both OK and Cancel, since both paths end here.
			SaveSize();

			if (m_OutputUsed)
				CommonServices.Output.Clear();

			if (Closed != null)
			{
				// The Closed event is the hosting form's cue to close itself.
				Closed(this, new EventArgs());
			}
		}		

		#endregion
		#region Protected methods
		protected void AddEditor(UserControl editor)
		{	
			editor.Dock = DockStyle.Fill;
			this.pnlEditor.Controls.Add(editor);
		}
		#endregion 

		#region ICommandTarget Members
		public event System.EventHandler Closed;

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			// Returns false when there is no Editor, and otherwise returns the Editor's own
			// answer.
			return (Editor != null && Editor.Exec(cmdKey, commandData));
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{				
			return (Editor != null && Editor.QueryState(cmdKey, commandData, ref status));
		}
		#endregion

		#region Component Designer generated code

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseEditorControl));
			this.pnlActions = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.pnlEditor = new Panel();
			this.pnlActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlActions
			// 
			this.pnlActions.AccessibleDescription = null;
			this.pnlActions.AccessibleName = null;
			resources.ApplyResources(this.pnlActions, "pnlActions");
			this.pnlActions.BackgroundImage = null;
			this.pnlActions.Controls.Add(this.btnOK);
			this.pnlActions.Controls.Add(this.btnCancel);
			this.pnlActions.Font = null;
			this.pnlActions.Name = "pnlActions";
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// pnlEditor
			// 
			this.pnlEditor.AccessibleDescription = null;
			this.pnlEditor.AccessibleName = null;
			resources.ApplyResources(this.pnlEditor, "pnlEditor");
			this.pnlEditor.BackgroundImage = null;
			this.pnlEditor.Font = null;
			this.pnlEditor.Name = "pnlEditor";
			// 
			// BaseEditorControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pnlEditor);
			this.Controls.Add(this.pnlActions);
			this.Font = null;
			this.Name = "BaseEditorControl";
			this.pnlActions.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
