/*
 * Decides code folding for a dynamic syntax language from a configuration object. For each token,
 * GetTokenOutliningAction looks up the IOutliningInfo for the token key and marks the token as the
 * start or end of an outlining node when it matches a configured open or close entry, optionally
 * also checking the token text. SetOutliningNodeCollapsedText then builds the text shown for a
 * folded node and appends a trailing // comment from its first line. Both OutliningConfig and
 * Document must be set before outlining does anything.
 */
using System;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.FrameworkDE.Text
{
	public class GenericOutlinerParser : DynamicOutliningSyntaxLanguage
	{
		private IOutliningConfig m_config;
		private Document m_document;

		public GenericOutlinerParser()
            : base()
		{
    	}

		public IOutliningConfig OutliningConfig
		{
			get
			{
				return m_config;
			}
			set
			{
				m_config = value;
			}
		}

		/// <summary>
		/// Typed as object; the setter ignores any value that is not a Document and keeps the
		/// previous one.
		/// </summary>
		public object Document
		{
			get
			{
				return m_document;
			}
			set
			{
				if (value is Document)
				{
					m_document = value as Document;
				}
			}
		}

		/// <summary>
		/// In the early returns (missing document or config, outlining off, no info, or info
		/// disabled), both ref parameters keep the values the caller passed in.
		/// </summary>
		public override void GetTokenOutliningAction(ActiproSoftware.SyntaxEditor.TokenStream tokenStream, ref string outliningKey, ref ActiproSoftware.SyntaxEditor.OutliningNodeAction tokenAction)
		{
			if (m_document == null || m_config == null)
			{
				return;
			}

			// Return if outlining is disabled
			if (!m_config.OutliningEnabled)
			{
				return;
			}

			// Get the outlining key for the token
			IToken token = tokenStream.Peek();

			IOutliningInfo outliningInfo = m_config.GetOutliningInfo(token.Key);
			if (outliningInfo == null)
			{
				return;
			}

			// Return if outlining is disabled for the subrule (we still consume the tokens).
			if (!outliningInfo.Enabled)
			{
				return;
			}

			// The outlining key is set before the token lists are checked, so it stays set even
			// when the action ends up None.
			outliningKey = outliningInfo.OutliningKey;

			// Check if we are an open token
			foreach (ITokenInfo openToken in outliningInfo.OpenTokenKey)
			{
				if (token.Key == openToken.TokenKey)
				{
					// Make sure the key is right.
					if (openToken.TokenText == string.Empty ||
						openToken.TokenText.Equals(m_document.GetTokenText(token), StringComparison.InvariantCultureIgnoreCase))
						tokenAction = OutliningNodeAction.Start;
					
					else
						tokenAction = OutliningNodeAction.None;

					return;
				}
			}

			// Check if we are a close token
			foreach (ITokenInfo closeToken in outliningInfo.CloseTokenKey)
			{
				if (token.Key == closeToken.TokenKey)
				{
					// Make sure the key is right.
					if (closeToken.TokenText == string.Empty ||
                        closeToken.TokenText.Equals(m_document.GetTokenText(token), StringComparison.InvariantCultureIgnoreCase))
						tokenAction = OutliningNodeAction.End;
					
					else
						tokenAction = OutliningNodeAction.None;

					return;
				}
			}
			// The key has outlining info but appears in neither list, so the token neither opens
			// nor closes a node.
			tokenAction = OutliningNodeAction.None;
		}

		/// <summary>
		/// Uses m_config without a null check and looks up the info from the token at the node's
		/// start offset.
		/// </summary>
		public override void SetOutliningNodeCollapsedText(OutliningNode node)
		{
			ActiproSoftware.SyntaxEditor.IToken token = node.Document.Tokens.GetTokenAtOffset(node.StartOffset);

			IOutliningInfo outliningInfo = m_config.GetOutliningInfo(token.Key);
			if (outliningInfo == null)
				return;

            int balanceTokenLength = node.Document.GetTokenText(token).Length;

            // Removes the opening token's text from the front of the node text, leaving only what
            // follows the token.
            string textAfterToken = node.Text.Substring(balanceTokenLength);

			string newText = outliningInfo.GetCollapsedText(textAfterToken);

            // Finds the end of the first line and steps back over a preceding '\r'; in "x\r\n" the
            // '\n' is at 2, so endLinePos becomes 1.
            int endLinePos = textAfterToken.IndexOf('\n');
            if ((endLinePos > 0) && (textAfterToken[endLinePos - 1] == '\r'))
                endLinePos--;

            // "//" is searched for only within the first line, or in the whole text when there is
            // no newline.
            int skipComments = (endLinePos == -1 ?
                                textAfterToken.IndexOf("//") : textAfterToken.IndexOf("//", 0, endLinePos));

            string comments = string.Empty;

            // For " Foo // setup\r\n", endLinePos is 13 and "//" is at 5, so the substring from 7
            // with length 6 trims to "setup".
            if (skipComments != -1)
            {
                if (endLinePos == -1)
                    comments = textAfterToken.Substring(skipComments + 2).Trim();
                else
                    comments = textAfterToken.Substring(skipComments + 2,
                                                        endLinePos - skipComments - 2).Trim();
            }

			if (comments != string.Empty) 
            {
                // A collapsed text X with that comment becomes "X (setup)"; when there is no
                // comment, the text from GetCollapsedText is used unchanged.
                newText = string.Format("{0} ({1})", newText, comments);
            }

			node.CollapsedText = newText;

		}
	}
}
