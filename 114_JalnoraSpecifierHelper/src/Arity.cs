/*
 * Reads up to twenty pointer-sized entries from unmanaged memory at the given address. Each entry
 * is followed to a record that is read as a 16-bit number and then as ANSI text. Any exception
 * raised while reading an entry is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Jalnora.Specifier.Helper
{
    public class ArityDebugger
    {
        public static void Assert(string str)
        {
        }

        public static void Debug(long ebx)
        {
            LinkedList<Var> vars = new LinkedList<Var>();

            IntPtr _ebx = new IntPtr(ebx);

            int offset = 0;
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    // The offset grows only after this read succeeds, so if this read throws, the
                    // next pass reads the same slot again.
                    IntPtr ptr = Marshal.ReadIntPtr(_ebx, offset);
                    offset += IntPtr.Size;
                    short keyNumber = Marshal.ReadInt16(ptr);
                    // Skips the two bytes of the 16-bit number, so the text is read from just past
                    // it.
                    ptr = new IntPtr(ptr.ToInt64() + 2);
                    string name = Marshal.PtrToStringAnsi(ptr);
                    int id = Marshal.ReadInt32(ptr);
                }
                catch { }
            }
        }
    }

    public class Var
    {
        
    }
}
