/*
 * Hosts a syntax editor with a small toolbar for outlining and smart indent. It exposes the text,
 * the modified flag and the caret position to its owner and raises SourceChanged on each document
 * text change. The configuration name is set first, to the general one by default or from the part
 * type through SetConfiguration. LoadConfiguration then applies font, tab size, line numbers and
 * outlining. Edit commands arrive through ICommandTarget and are carried out on the RichTextBox
 * found among the editor's child controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Location;
using Jalnora.FrameworkDE.Resources;

namespace Jalnora.FrameworkDE.Text
{
	/// <summary>
	/// A text editor that stands on its own: a syntax editor under a strip with the outlining and
	/// smart indent switches, configured by the text editor configuration of its part type, and a
	/// command target for the edit commands.
	/// </summary>
	public class StandaloneTextEditor : UserControl, ICommandTarget
	{
		/// <summary>
		/// The caret's place in the editor's text.
		/// </summary>
		public sealed class TextPosition : IPosition
		{
			/// <summary>
			/// Line and character are kept as given; the CurrentPosition setter checks them against
			/// the text.
			/// </summary>
			public TextPosition(int line, int character)
			{
				Line = line;
				Character = character;
			}

			public int Line { get; private set; }
			public int Character { get; private set; }
		}

		private readonly BaseSyntaxEditor m_Editor;
		private readonly ToolStrip m_Strip;
		private readonly ToolStripButton m_OutliningButton;
		private readonly ToolStripButton m_SmartIndentButton;
		private ILanguageConfig m_Configuration;
		private ILanguageInfo m_LanguageInfo;

		public StandaloneTextEditor()
		{
			m_Editor = new BaseSyntaxEditor();
			m_Editor.Dock = DockStyle.Fill;
			m_Editor.Document.TextChanged += (s, e) => OnSourceChanged(EventArgs.Empty);

			// A missing icon leaves the button without an image rather than failing.
			m_OutliningButton = new ToolStripButton(Images.OutliningEnabledButton == null ? null : Images.OutliningEnabledButton.ToBitmap());
			m_OutliningButton.CheckOnClick = true;
			// The outlining button drives the document's outlining mode, so setting Checked from
			// code switches outlining too.
			m_OutliningButton.CheckedChanged += (s, e) => m_Editor.Document.Outlining.Mode = m_OutliningButton.Checked ? OutliningMode.Automatic : OutliningMode.None;
			m_SmartIndentButton = new ToolStripButton(Images.SmartIndentEnabledButton == null ? null : Images.SmartIndentEnabledButton.ToBitmap());
			m_SmartIndentButton.CheckOnClick = true;

			m_Strip = new ToolStrip(m_OutliningButton, m_SmartIndentButton);
			m_Strip.Dock = DockStyle.Top;
			m_Strip.GripStyle = ToolStripGripStyle.Hidden;

			Controls.Add(m_Editor);
			// The strip is added last, so it docks to the top first and the editor fills the space
			// below.
			Controls.Add(m_Strip);
			// Until SetConfiguration or a caller changes it, LoadConfiguration applies the general
			// configuration.
			ConfigName = TextEditorConfig.GeneralConfigName;
		}

		public event EventHandler SourceChanged;

		public string ConfigName { get; set; }

		public ILanguageInfo LanguageInfo
		{
			get { return m_LanguageInfo; }
			set { m_LanguageInfo = value; }
		}

		public string Source
		{
			get { return m_Editor.Document.Text; }
			set { m_Editor.Document.Text = value; }
		}

		public bool Modified
		{
			get { return m_Editor.Document.Modified; }
			set { m_Editor.Document.Modified = value; }
		}

		public bool OutliningButtonVisible
		{
			get { return m_OutliningButton.Visible; }
			set { m_OutliningButton.Visible = value; }
		}

		public bool SmartIndentButtonVisible
		{
			get { return m_SmartIndentButton.Visible; }
			set { m_SmartIndentButton.Visible = value; }
		}

		/// <summary>
		/// The editor shows no IntelliPrompt lists or tips of its own.
		/// </summary>
		public bool HasIntelliPromptVisible
		{
			get { return false; }
		}

		public void HideAllIntelliPrompt()
		{
		}

		public IPosition CurrentPosition
		{
			get
			{
				DocumentPosition position = m_Editor.Caret.DocumentPosition;
				return new TextPosition(position.Line, position.Character);
			}
			set
			{
				TextPosition position = value as TextPosition;
				// Anything but a TextPosition, or a line past the last one, is ignored and the
				// caret stays where it is.
				if (position == null || position.Line >= m_Editor.Document.Lines.Count)
					return;
				DocumentLine line = m_Editor.Document.Lines[position.Line];
				// The character is clamped to the line length. On a 10-character line starting at
				// offset 40, character 25 puts the caret at 50, the end of the line.
				m_Editor.Caret.Offset = line.StartOffset + Math.Min(position.Character, line.Length);
				m_Editor.SelectedView.ScrollToCaret();
			}
		}

		public void FocusEditor()
		{
			m_Editor.Focus();
		}

		/// <summary>
		/// Takes the configuration of the part type's text editor.
		/// </summary>
		public void SetConfiguration(Guid objectType, Guid partType)
		{
			// Only the part type chooses the name, and nothing is applied until LoadConfiguration
			// runs.
			ConfigName = TextEditorConfigManager.GetConfigName(partType);
		}

		/// <summary>
		/// Applies the configuration named ConfigName: font, tab size, line numbers and outlining.
		/// </summary>
		public void LoadConfiguration()
		{
			// The general name loads the general settings. Any other name loads that
			// configuration, seeded by the language info's initializer when one is set.
			m_Configuration = ConfigName == TextEditorConfig.GeneralConfigName
				? TextEditorConfigManager.LoadGeneralConfiguration()
				: TextEditorConfigManager.LoadConfiguration(ConfigName, m_LanguageInfo == null ? null : m_LanguageInfo.ConfigInitializer);

			// A configuration without a font keeps the editor's current font.
			if (m_Configuration.Font != null)
				m_Editor.Font = m_Configuration.Font;
			m_Editor.Document.TabSize = m_Configuration.TabSize;
			m_Editor.LineNumberMarginVisible = m_Configuration.ShowLineNumbers;
			m_Editor.LineNumberMarginWidth = m_Configuration.LineNumbersMarginWidth;
			// When the value changes, setting Checked raises CheckedChanged, and the constructor's
			// handler then sets the outlining mode.
			m_OutliningButton.Checked = m_Configuration.OutliningEnabled;
		}

		protected virtual void OnSourceChanged(EventArgs e)
		{
			if (SourceChanged != null)
				SourceChanged(this, e);
		}

		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			// Each call builds a host over the editor. Exec returns false when the command is not
			// an edit command or the editor has no RichTextBox child.
			RichTextBoxHost box = new RichTextBoxHost(m_Editor);
			if (cmdKey == CommandKeys.Core.Copy)
				return box.Run(b => b.Copy());
			if (cmdKey == CommandKeys.Core.Cut)
				return box.Run(b => b.Cut());
			if (cmdKey == CommandKeys.Core.Paste)
				return box.Run(b => b.Paste());
			if (cmdKey == CommandKeys.Core.Undo)
				return box.Run(b => b.Undo());
			if (cmdKey == CommandKeys.Core.Redo)
				return box.Run(b => b.Redo());
			return false;
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			// Copy and Cut are enabled only when the selection is non-empty, Paste only when the
			// clipboard holds text, and Undo and Redo always. Any other command returns false and
			// leaves status untouched.
			bool selected = m_Editor.SelectedView.Selection.Length > 0;
			if (cmdKey == CommandKeys.Core.Copy || cmdKey == CommandKeys.Core.Cut)
			{
				status.Enable(selected);
				return true;
			}
			if (cmdKey == CommandKeys.Core.Paste)
			{
				status.Enable(Clipboard.ContainsText());
				return true;
			}
			if (cmdKey == CommandKeys.Core.Undo || cmdKey == CommandKeys.Core.Redo)
			{
				status.Enable(true);
				return true;
			}
			return false;
		}

		#endregion

		/// <summary>
		/// Runs an edit action on the text box inside the syntax editor.
		/// </summary>
		private sealed class RichTextBoxHost
		{
			private readonly Control m_Editor;

			public RichTextBoxHost(Control editor)
			{
				m_Editor = editor;
			}

			public bool Run(Action<RichTextBox> action)
			{
				// Only direct children are searched, and the first RichTextBox found receives the
				// action.
				foreach (Control c in m_Editor.Controls)
				{
					RichTextBox box = c as RichTextBox;
					if (box != null)
					{
						action(box);
						return true;
					}
				}
				return false;
			}
		}
	}
}
