using System;

namespace Jalnora.Common.Helpers.IO
{
	/// <summary>
	/// Share types that we can get in 
	/// NetShareEnum call
	/// </summary>
	[FlagsAttribute()]
	public enum ShareType : int
	{
		/// <summary>
		/// Types 0-3 are values rather than bits, so test with a mask instead of HasFlag. Special
		/// is the high bit.
		/// </summary>
		Disk      =  0x0,
		Printer   =  0x1,
		Device    =  0x2,
		IPC       =  0x3,
		Special   = unchecked((int)0x80000000)
	}
}
