/*
 * Tracks the current process's GDI object count over a scope: the constructor records a baseline
 * from GetGuiResources, and Dispose reads the count again and takes the difference.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Jalnora.Common.Helpers.GDI
{
	public class GDICounter:IDisposable
	{
		private const int GR_GDIOBJECTS		= 0;
		private const int GR_USEROBJECTS	= 1;
		private int intialHandleCount = 0;

		/// <summary>
		/// Flag 0 asks for the GDI object count and flag 1 for the USER object count.
		/// </summary>
		[DllImport("User32", 
		 	ExactSpelling=true, 
		 	CharSet=CharSet.Auto)]
		public static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

		public GDICounter()
		{
			this.intialHandleCount = 0;
			this.intialHandleCount = GetGDIObjects();
		}
		

		private int GetGDIObjects()
		{
			IntPtr p = Process.GetCurrentProcess().Handle;
			// A zero process handle gives a count of 0 instead of calling the API.
			if (p != IntPtr.Zero)
				return GetGuiResources(p,GR_GDIOBJECTS);
			else
				return 0;
		}
		public void Dispose()
		{
			int actualHandleCount = GetGDIObjects();
			if (this.intialHandleCount!=actualHandleCount)
			{
				int leakedGDIObjects = actualHandleCount-this.intialHandleCount;
			}

		}
	}
}
