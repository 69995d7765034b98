/*
 * Four 32-bit edges in left, top, right, bottom order, as NMCUSTOMDRAW embeds it.
 */
using System;

namespace Jalnora.FrameworkDE.ListViewFilter
{
	#region RECT
	public struct RECT
	{
		public Int32 left;
		public Int32 top;
		public Int32 right;
		public Int32 bottom;
	}
	#endregion RECT
}
