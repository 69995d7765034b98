/*
 * Writes a minidump of the running process to a file through the native clrdump.dll, tagged with
 * the calling thread and the exception that thread is handling.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Jalnora.Common.Helpers.Interop
{
    public class MiniDumpCLR
    {
        /// <summary>
        /// Flag values for the DumpType argument; they can be OR-ed together, though only
        /// MiniDumpNormal is passed in this class.
        /// </summary>
        [Flags]
        enum MINIDUMP_TYPE
        {
            MiniDumpNormal = 0x00,
            MiniDumpWithDataSegs = 0x01,
            MiniDumpWithFullMemory = 0x02,
            MiniDumpWithHandleData = 0x04,
            MiniDumpFilterMemory = 0x08,
            MiniDumpScanMemory = 0x10,
            MiniDumpWithUnloadedModules = 0x20,
            MiniDumpWithIndirectlyReferencedMemory = 0x40,
            MiniDumpFilterModulePaths = 0x80,
            MiniDumpWithProcessThreadData = 0x100,
            MiniDumpWithPrivateReadWriteMemory = 0x200,
            MiniDumpWithoutOptionalData = 0x400,
	        MiniDumpWithFullMemoryInfo = 0x0800,
	        MiniDumpWithThreadInfo = 0x1000,
            MiniDumpWithCodeSegs = 0x2000,
            MiniDumpWithoutManagedState = 0x4000,
        }

        [DllImport("clrdump.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int CreateDump(int ProcessId, string FileName, int DumpType, int ExcThreadId, IntPtr ExtPtrs);

        [DllImport("kernel32.dll")]
        static extern int GetCurrentThreadId();

        public static void MiniDumpToFile(string fileToDump)
        {
            // Marshal.GetExceptionPointers gives the exception record of the exception this thread
            // is handling, so a call from a catch block ties the dump to that exception.
            IntPtr ptrException = Marshal.GetExceptionPointers();
            // The OS thread id from GetCurrentThreadId is passed rather than a managed thread id,
            // since the native dumper identifies threads by OS id.
            CreateDump(Process.GetCurrentProcess().Id, fileToDump, (int)MINIDUMP_TYPE.MiniDumpNormal, GetCurrentThreadId(), ptrException);
            return;
        }
    }
}
