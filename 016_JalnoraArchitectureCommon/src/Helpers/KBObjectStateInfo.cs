/*
 * Event data that carries a KB object, plus an optional icon and extra tooltip lines that handlers
 * may set.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using System.Drawing;
using System;

namespace Jalnora.Architecture.Common.Helpers
{
	public class KBObjectStateInfo : EventArgs
	{
		public IKBObject Object { get; private set; }
		public Icon Icon { get; set;}
		public IList<string> TooltipsAppend { get; set;}

		public KBObjectStateInfo(IKBObject obj)
		{
			Object = obj;
			// Starts as an empty list so that handlers can append without a null check.
			TooltipsAppend = new List<string>();
		}
	}
}
