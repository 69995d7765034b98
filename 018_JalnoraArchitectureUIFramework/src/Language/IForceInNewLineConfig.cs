/*
 * Holds a switchable set of token keys forced onto a new line, with a membership query and events
 * for the switch and each key added or removed.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public interface IForceInNewLineConfig
	{
		bool ForceInNewLineEnabled { get; set; }

		void ClearForceInNewLineTokens();
		void AddForceInNewLineToken(string tokenKey);
		void RemoveForceInNewLineToken(string tokenKey);
        bool IsTokenForcedInNewLine(string tokenKey);

		event EventHandler ForceInNewLineChanged;
		event EventHandler<TokenEventArgs> ForceInNewLineTokenAdded;
		event EventHandler<TokenEventArgs> ForceInNewLineTokenRemoved;
	}
}
