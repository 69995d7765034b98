using System;
using System.Runtime.InteropServices;

namespace GXIOWrapper
{
	/// <summary>
	/// Record memory for the native calls: a zeroed unmanaged block freed on Dispose, the keys written as ints, a text
	/// as null-terminated ANSI, and the check of a native write's return code.
	/// </summary>
	internal static class Records
	{
		internal sealed unsafe class Buffer : IDisposable
		{
			private IntPtr m_Memory;

			public Buffer(int size)
			{
				m_Memory = Marshal.AllocHGlobal(Math.Max(size, 1));
				byte* bytes = (byte*)m_Memory;
				for (int i = 0; i < size; i++)
					bytes[i] = 0;
			}

			public Buffer(IntPtr memory)
			{
				m_Memory = memory;
			}

			public byte* Pointer
			{
				get { return (byte*)m_Memory; }
			}

			public void Dispose()
			{
				if (m_Memory != IntPtr.Zero)
					Marshal.FreeHGlobal(m_Memory);
				m_Memory = IntPtr.Zero;
			}
		}

		public static Buffer Text(string text)
		{
			return new Buffer(Marshal.StringToHGlobalAnsi(text ?? ""));
		}

		public static unsafe void Ints(byte* record, params int[] values)
		{
			for (int i = 0; i < values.Length; i++)
				*(int*)(record + 4 * i) = values[i];
		}

		/// <summary>
		/// A native write answers 0 when done; any other code raises CTreeException with it.
		/// </summary>
		public static void Check(int returnCode, string operation)
		{
			if (returnCode != 0)
				throw new CTreeException(operation, returnCode);
		}
	}
}
