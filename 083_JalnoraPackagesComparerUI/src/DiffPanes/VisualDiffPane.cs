/*
 * Hosts a read-only editor view of one document part inside a comparer pane. The constructor asks
 * the editor manager for an editor that matches the document type, joins it to knowledge-base
 * events, and docks it when it is a Control. Commands are forwarded to the same view when it is an
 * ICommandTarget. Release undoes these steps in reverse. Most IDiffPane members return fixed
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Services;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Commands;

namespace Jalnora.Packages.Comparer.UI.DiffPanes
{
	internal sealed class VisualDiffPane : UserControl, IDiffPane
	{
        /// <summary>
        /// Null when no editor is registered for the document type, and cleared again by Release.
        /// </summary>
        private IGxView m_View;
		private Control m_Ctrl;
		private ICommandTarget m_CmdTarget;

		public VisualDiffPane(IGxDocumentPart doc)
		{
			IEditorManagerService editorManager = UIServices.EditorManager;

            m_View = editorManager.GetEditor(Jalnora.Architecture.UI.Framework.Packages.UIPackageGuid.ComparerUI, doc.Type);

			if (m_View != null)
			{
				// Participation is undone by Revoke in Release, so the two calls must stay paired
				// for the same view instance.
				UIServices.KB.CurrentKB.Events.Participate(m_View);
				m_View.Viewed = doc;
				m_View.ReadOnly = true;
				// Viewed and ReadOnly are set before Initialize, so the editor opens already
				// showing this document without editing.
				m_View.Initialize(new OpenInformation(false));
			}

			m_Ctrl = m_View as Control;

			if (m_Ctrl != null)
			{
				m_Ctrl.Location = Point.Empty;

				this.Controls.Add(m_Ctrl);
				m_Ctrl.Dock = DockStyle.Fill;

				// With LineHeight fixed at 1, the line count equals the control height in pixels
				// at this moment; for example, a height of 300 gives 300 lines.
				LinesCount = m_Ctrl.Height;
			}

			// Null when the view does not handle commands; QueryState then reports every command
			// as unhandled.
			m_CmdTarget = m_View as ICommandTarget;

            this.MinimumSize = new Size(1200, 900);
		}

		#region IDiffPane Members

		public int LinesCount { get; set; }

		public float LineHeight { get { return 1f; } }

		public int FirstLineStart { get { return 0; } }

		public DiffViewPosition Position
		{
			set { }
            get { return DiffViewPosition.Empty; }
		}

		public Jalnora.Architecture.Common.Comparer.DiffViewLines Lines
		{
            get { return null; }
		}

		public int FocusedIndex
		{
			get { return -1; }
			set { }
		}

		#endregion

        #region ICommandTarget Members

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			// Only commands that the view itself handles and reports as Supported pass this test.
			// For those, enablement is replaced by the read-only whitelist, so Copy stays enabled
			// and any command outside the list is disabled.
			if (m_CmdTarget != null && m_CmdTarget.QueryState(cmdKey, commandData, ref status) && CommandState.Supported == status.State)
			{
				status.Enable(ReadonlyAcceptableCommands(cmdKey));

				return true;
			}

			return false;
		}

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return m_CmdTarget.Exec(cmdKey, commandData);
		}

		/// <summary>
		/// Whitelist of commands that leave the document unchanged: selection, search, line
		/// navigation, copy, properties and grid display.
		/// </summary>
		private static bool ReadonlyAcceptableCommands(CommandKey cmdKey)
		{
			if (CommandKeys.Core.SelectAll == cmdKey ||
				CommandKeys.Core.Find == cmdKey ||
				CommandKeys.Core.GoToLine == cmdKey ||
				CommandKeys.Core.Copy == cmdKey ||
				CommandKeys.Core.FindNext == cmdKey ||
				CommandKeys.Core.FindPrevious == cmdKey ||
                CommandKeys.Core.FindPreviousSelection == cmdKey ||
                CommandKeys.Core.FindNextSelection == cmdKey ||
				CommandKeys.Core.Properties == cmdKey ||
                CommandKeys.Core.ShowGrid == cmdKey)
			{
				return true;
			}

			return false;
		}

		#endregion

        #region IDiffPane Members

        public event System.EventHandler PositionChanged;

        public event System.EventHandler LineClicked;

        public event System.EventHandler LineDoubleClicked;

        public event System.EventHandler MinimumSizeChanged;

        public event System.EventHandler LinesChanged;

        #endregion

		/// <summary>
		/// Swapping sides, colour changes and batched updates have no effect on this pane.
		/// </summary>
		public void SwapSides() { }

		public void OnColorChanged() { }

        public void BeginUpdate() { }

        public void EndUpdate() { }

        /// <summary>
        /// Revokes event participation only while a knowledge base is still open, then releases the
        /// view, and finally removes and disposes its control. A second call does nothing, because
        /// every field has been nulled.
        /// </summary>
        public void Release()
        {
            if (m_View != null)
            {
				if (UIServices.KB.CurrentKB != null)
				{
					UIServices.KB.CurrentKB.Events.Revoke(m_View);
				}

                m_View.Release();
                m_View = null;
            }

            if (m_Ctrl != null)
            {
                Controls.Remove(m_Ctrl);
                m_Ctrl.Dispose();
                m_Ctrl = null;
                m_CmdTarget = null;
            }
        }
        
    }
}
