/*
 * Event data naming a component, and its key, at the point where its comparison starts.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Packages.Comparer.BL.Events
{
	public class NotifyStartComponentEventArgs : EventArgs
	{
		public readonly string ComponentName;
		public readonly string ComponentKey;
		/// <summary>
		/// The comparer sets this to the negation of the model key's ignore-case flag.
		/// </summary>
		public readonly bool ComponentKeyCaseSensitive;

		public NotifyStartComponentEventArgs(string componentName, string componentKey, bool keyCaseSensitive)
		{
			ComponentName = componentName;
			ComponentKey = componentKey;
			ComponentKeyCaseSensitive = keyCaseSensitive;
		}
	}
}
