/*
 * Copies a string into unmanaged memory as a null-terminated UTF-16 buffer, exposes its pointer
 * through op_Implicit, and frees it in Dispose, after which the pointer must not be used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GenexusWrappers
{
	public unsafe class String2TChar : IDisposable
	{
		private char* m_sptr;

		public String2TChar(string s)
		{
			string text;
			// A null input becomes an empty buffer rather than a null pointer.
			if (s != null)
			{
				text = s;
			}
			else
			{
				text = "";
			}
			IntPtr intptr = Marshal.StringToHGlobalUni(text);
			this.m_sptr = (char*)intptr.ToPointer();
		}

		[SpecialName]
		public char* op_Implicit()
		{
			return this.m_sptr;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The buffer is freed only when disposing is true.
			if (!disposing)
			{
				return;
			}
			IntPtr intptr = new IntPtr(this.m_sptr);
			Marshal.FreeHGlobal(intptr);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
