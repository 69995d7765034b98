/*
 * Win32 font constants and an ENUMLOGFONTEX layout. Family values are shifted left by four, so
 * they can be ORed with a pitch in one byte: FF_SWISS | VARIABLE_PITCH gives 32 | 2 = 34.
 */
using System;
using System.Runtime.InteropServices;


namespace Jalnora.FrameworkDE
{
	public enum FontFamilyTypes
	{
		FF_DONTCARE = (0 << 4),
		FF_ROMAN = (1 << 4),
		FF_SWISS = (2 << 4),
		FF_MODERN = (3 << 4),
		FF_SCRIPT = (4 << 4),
		FF_DECORATIVE = (5 << 4)
	}
	
	public enum FontPitches
	{
		DEFAULT_PITCH = 0,
		FIXED_PITCH = 1,
		VARIABLE_PITCH = 2
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct ENUMLOGFONTEX
	{
		public LOGFONT elfLogFont;

		/// <summary>
		/// Marshalled as fixed inline character buffers of 64, 32 and 32 characters, placed after
		/// the LOGFONT.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public System.String elfFullName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public System.String elfStyle;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public System.String elfScript;
	}  
}
