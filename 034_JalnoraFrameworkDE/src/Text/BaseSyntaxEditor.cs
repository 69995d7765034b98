/*
 * Extends the SyntaxEditor control with three features: Tab jumps to placeholder tokens, a 1 to 7
 * size choice is turned into point sizes, and an action can run without changing the document's
 * Modified flag. ProcessCmdKey calls SelectNextToken, which goes through SelectToken; that method
 * starts at the current selection when it is given no stream.
 * ExecuteDocumentActionWithoutChangingModification sets m_IgnoreModifiedChanged, and
 * OnDocumentModifiedChanged checks that flag to hold back change notifications while the action
 * runs.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace Jalnora.FrameworkDE.Text
{
	public class BaseSyntaxEditor : SyntaxEditor
	{
		private bool m_IgnoreModifiedChanged = false;
		private System.Drawing.Font m_OwnedFont = null;

		/// <summary>
		/// Tab selects the next "VariableReplaceToken" after the selection and consumes the key;
		/// when no such token follows, the key goes to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (keyData == Keys.Tab)
			{
				TextStream stream = null;
				if (SelectNextToken("VariableReplaceToken", ref stream))
				{
					msg.Result = (System.IntPtr)0;
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region SelectToken
		public bool SelectNextToken(string key, ref TextStream stream)
		{
			return SelectToken(key, stream, false);
		}

		/// <summary>
		/// Searches backward from the stream when previous is set, otherwise forward.
		/// </summary>
		public bool SelectToken(string key, TextStream stream, bool previous)
		{
			// Painting is suspended during the search and selection update, and both return paths
			// resume it.
			this.SuspendPainting();

			// With no stream given, the search starts at the end of the current selection, or at its
			// start when searching backward.
			if (stream == null)
				stream = this.Document.GetTextStream(previous ? this.SelectedView.Selection.StartOffset : this.SelectedView.Selection.EndOffset);

			bool res = previous ? stream.GoToPreviousTokenWithKey(key) : stream.GoToNextTokenWithKey(key);
			if (res)
			{
				this.SelectedView.Selection.StartOffset = stream.Token.StartOffset;
				// The selection ends one past the token's EndOffset: a token with StartOffset 10
				// and EndOffset 14 gives a selection from 10 to 15.
				this.SelectedView.Selection.EndOffset = stream.Token.EndOffset + 1;
				this.ResumePainting();
				return true;
			}
			this.ResumePainting();
			return false;
		}

		public bool SelectPreviousToken(string key, ref TextStream stream)
		{
			return SelectToken(key, stream, true);
		}

		#endregion

		/// <summary>
		/// Choices 1 to 7 map to 8, 10, 12, 18, 24, 36 and 48 points; any other value keeps the
		/// current size truncated to an integer, so 10.5 becomes 10.
		/// </summary>
		public void SetRealFontSize(int selectedFontSize)
		{
			int fontSize = (int)Font.Size;
			switch (selectedFontSize)
			{
				case 1:
					fontSize = 8;
					break;
				case 2:
					fontSize = 10;
					break;
				case 3:
					fontSize = 12;
					break;
				case 4:
					fontSize = 18;
					break;
				case 5:
					fontSize = 24;
					break;
				case 6:
					fontSize = 36;
					break;
				case 7:
					fontSize = 48;
					break;
				default:
					break;
			}
			// The previous owned font is disposed only after the new one is assigned; fonts this
			// method did not create are never disposed here, because m_OwnedFont starts null.
			System.Drawing.Font oldFont = m_OwnedFont;
			m_OwnedFont = new System.Drawing.Font(Font.FontFamily, fontSize);
			Font = m_OwnedFont;
			if (oldFont != null)
				oldFont.Dispose();
		}

		protected override void OnDocumentModifiedChanged(EventArgs e)
		{
			if(!m_IgnoreModifiedChanged)
				base.OnDocumentModifiedChanged(e);
		}

		/// <summary>
		/// Execute a method on an instance and preserve the document modified state.
		/// </summary>
		public void ExecuteDocumentActionWithoutChangingModification(EventHandler action, object sender, EventArgs args)
		{
			// The earlier flag value is saved so that a nested call restores the outer state
			// rather than clearing it.
			bool ignoreModifiedChanged = m_IgnoreModifiedChanged;
			m_IgnoreModifiedChanged = true;
			bool originalModified = Document.Modified;
			try
			{
				try
				{
					action.Invoke(sender, args);
				}
				catch (Exception ex)
				{
					// For now, just pass the exception up the call stack.
					throw ex;
				}
			}
			finally
			{
				// This runs in finally, so Modified is restored even when the action throws, and
				// it is restored while the flag is still set, so the reset raises no change
				// notification.
				if (originalModified != Document.Modified)
				{
					Document.Modified = originalModified;
				}

				m_IgnoreModifiedChanged = ignoreModifiedChanged;
			}
		}
	}
}
