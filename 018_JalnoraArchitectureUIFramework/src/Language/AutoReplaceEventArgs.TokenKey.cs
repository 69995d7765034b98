/*
 * Event data carrying the token key of an auto-replace word.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class AutoReplaceEventArgs : EventArgs
	{
		public AutoReplaceEventArgs(string tokenKey)
		{
			this.TokenKey = tokenKey;
		}

		/// <summary>
		/// Only the constructor sets it, storing the given value as is.
		/// </summary>
		public string TokenKey { get; private set; }
	}
}
