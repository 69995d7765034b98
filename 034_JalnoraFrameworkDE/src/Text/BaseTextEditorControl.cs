/*
 * Abstract editor control that edits a value as text in a hosted StandaloneTextEditor. Initialize
 * builds and adds the editor, calls the base Initialize, and then copies the configuration name
 * into it. ValueToControl and ControlToValue pass Content through Converter and Context in the
 * invariant culture. A ValidationException is reported in a message box and in the output service
 * instead of being written back. Escape closes open IntelliPrompt popups before any other
 * handling.
 */
using System;
using System.Windows.Forms;


using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Controls.Basic;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Controls;
using MetadataDE = Jalnora.Architecture.Common.Objects;
using System.ComponentModel;
using System.Globalization;
using ActiproSoftware.SyntaxEditor;

namespace Jalnora.FrameworkDE.Text
{
    public abstract class BaseTextEditorControl : BaseEditorControl
    {
        /// <summary>
        /// This is null until Initialize runs; FocusControl checks for that, but ValueToControl and
        /// ControlToValue use it without a check.
        /// </summary>
        private StandaloneTextEditor m_Editor;

        public BaseTextEditorControl()
            : base()
        {
        }

        protected override void Initialize(ITypeDescriptorContext context, TypeConverter converter, object value, string configName)
        {
            // The editor is created and added while layout is suspended, so it is laid out only
            // once.
            this.SuspendLayout();

            m_Editor = new StandaloneTextEditor();
            this.m_Editor.AutoScroll = true;
            this.m_Editor.LanguageInfo = null;
            this.m_Editor.Modified = false;
            this.m_Editor.Name = "StandaloneTextEditor";
            this.m_Editor.OutliningButtonVisible = true;
            this.m_Editor.SmartIndentButtonVisible = true;

            AddEditor(m_Editor);
            this.ResumeLayout();

            // The base Initialize runs after AddEditor, and ConfigName is copied only afterwards,
            // so it reads ConfigurationName as it stands after that call.
            base.Initialize(context, converter, value, configName);

            m_Editor.ConfigName = this.ConfigurationName;
        }

        protected StandaloneTextEditor TextEditor
        {
            get { return m_Editor; }
        }

        public override void FocusControl()
        {
            if (m_Editor != null)
            {
                m_Editor.Focus();
            }
        }

        /// <summary>
        /// Exposes the text editor as the command target the base control sends commands to.
        /// </summary>
        protected override ICommandTarget Editor
        {
            get
            {
                return m_Editor;
            }
        }

        //
        // Converter Context
        //
        protected override void ValueToControl()
        {
            m_Editor.Source = (string)Converter.ConvertTo(Context, CultureInfo.InvariantCulture, this.Content, typeof(string));
        }

        /// <summary>
        /// On a ValidationException, Content is left unchanged, the output service is cleared and
        /// refilled with the exception's output, OutputUsed is set, and the method returns false;
        /// any other exception propagates.
        /// </summary>
        protected override bool ControlToValue()
        {
            try
            {
                Content = Converter.ConvertFrom(Context, CultureInfo.InvariantCulture, m_Editor.Source);
                return true;
            }
            catch (ValidationException vex)
            {
                StandardMessageBox.Show(vex.FullMessage, StandardMessageBox.DefaultCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IOutputService output = CommonServices.Output;
                output.Clear();
                output.AddAll(vex.Output, false);
                OutputUsed = true;
                return false;
            }
        }

        /// <summary>
        /// Escape is consumed here only on WM_KEYDOWN with an IntelliPrompt visible; otherwise the
        /// key passes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if ((msg.Msg == Native.WM_KEYDOWN) && (keyData == Keys.Escape))
            {
                if ((TextEditor != null) && (TextEditor.HasIntelliPromptVisible))
                {
                    TextEditor.HideAllIntelliPrompt();
                    return true;
                }
            }         
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
