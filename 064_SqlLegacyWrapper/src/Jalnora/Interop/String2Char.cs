/*
 * Copies a string into unmanaged ANSI memory and exposes it as sbyte* or byte* through implicit
 * conversions. Dispose frees that memory, so the pointer is valid only inside the owning using
 * block.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalnora.Interop
{
	public class String2Char : IDisposable
	{
		private IntPtr m_pstr = default(IntPtr);
		public String2Char(string str)
		{
			IntPtr pstr = Marshal.StringToHGlobalAnsi(str);
			this.m_pstr = pstr;
		}
		private void FreeString()
		{
			Marshal.FreeHGlobal(this.m_pstr);
		}
		public unsafe static implicit operator sbyte*(String2Char str)
		{
			return (sbyte*)(str.m_pstr.ToPointer());
		}
		unsafe public static implicit operator byte*(String2Char str)
		{
			return (byte*)(str.m_pstr.ToPointer());
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				Marshal.FreeHGlobal(this.m_pstr);
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
