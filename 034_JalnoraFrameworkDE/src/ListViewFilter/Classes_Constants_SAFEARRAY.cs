/*
 * Sequential ANSI-layout structs for Win32 header control messages. In HDITEM, the mask of W32_HDI
 * flags marks which of the other fields are valid. HDLAYOUT carries two raw pointers for
 * HDM_LAYOUT.
 */
using System.Runtime.InteropServices;
using System;

namespace Jalnora.FrameworkDE.ListViewFilter
{
	#region HDITEM
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct HDITEM
	{
		public W32_HDI mask;
		public Int32 cxy;
		public string pszText;
		public IntPtr hbm;
		public Int32 cchTextMax;
		public W32_HDF fmt;
		public IntPtr lParam;
		public Int32 iImage;
		public Int32 iOrder;
		public UInt32 type;
		public IntPtr pvFilter;
	}
	#endregion HDITEM

	#region HDLAYOUT
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct HDLAYOUT
	{
		public IntPtr prc;
		public IntPtr pwpos;
	}
	#endregion HDLAYOUT
}
