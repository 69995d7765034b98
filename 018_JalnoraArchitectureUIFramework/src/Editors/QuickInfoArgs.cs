/*
 * Carries a cancellable quick-info request holding either a text token or an object token. Each
 * token pairs a TokenType with its payload, and neither constructor sets Value.
 */
using System;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public class QuickInfoArgs : System.ComponentModel.CancelEventArgs
	{
		public ObjectToken Obj;
		public TextToken Token;
		public string Value;

		public QuickInfoArgs(TextToken token)
		{
			Token = token;
		}
		public QuickInfoArgs(ObjectToken token)
		{
			Obj = token;
		}
	}

	public class TextToken
	{
		public TokenType Type;
		public string Value;
		public TextToken(TokenType type, string val)
		{
			Type = type;
			Value = val;
		}
	}

	public class ObjectToken
	{
		public TokenType Type;
		public PropertiesObject Obj;
		public ObjectToken(TokenType type, PropertiesObject obj)
		{
			Type = type;
			Obj = obj;
		}
	}
}
