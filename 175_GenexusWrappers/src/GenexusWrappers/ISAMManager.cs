/*
 * Static facade over GXIOWrapper.ISAMManager that mostly forwards each call and its status
 * unchanged. The schema-scoped calls for closing, the current ISAM and IO locking fix the schema
 * to LocalSchemaName, while Open, OpenExclusive and Rebuild take it from the caller.
 * RegisterSchema supplies a module instance handle to the wrapper.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Security.Permissions;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.CommandLine;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Directives = CaldaTro.Common.Directives;

namespace GenexusWrappers 
{
    public unsafe class ISAMManager
    {
        /// <summary>
        /// Schema name shared with GXIOKnowledgeBase, which registers, opens and closes the
        /// knowledge base under it; as a writable static, a change affects every later call.
        /// </summary>
        public static string LocalSchemaName = "NormalizationTables";

        [return : MarshalAs(UnmanagedType.I4)]
        public static int Initialize([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, int x, int y, int z)
        {
            return GXIOWrapper.ISAMManager.Initialize(kbLocation, x, y, z);
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int Initialize([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation)
        {
            return GXIOWrapper.ISAMManager.Initialize(kbLocation);
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int Create([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, [In, MarshalAs(UnmanagedType.LPStr)]string defileFileName)
        {
            return GXIOWrapper.ISAMManager.Create(kbLocation, defileFileName);
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int Open([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, [In, MarshalAs(UnmanagedType.LPStr)]string defileFileName)
        {
            return GXIOWrapper.ISAMManager.Open(kbLocation, defileFileName);
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int Close([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation)
        {
            GXIOWrapper.ISAMManager.CloseIsamSchema(kbLocation, ISAMManager.LocalSchemaName);
            return 0;
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int OpenExclusive([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, [In, MarshalAs(UnmanagedType.LPStr)]string schemaName)
        {
            return GXIOWrapper.ISAMManager.OpenExclusive(kbLocation, schemaName);
        }
        [return : MarshalAs(UnmanagedType.I4)]
        public static int Rebuild([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, [In, MarshalAs(UnmanagedType.LPStr)]string schemaName)
        {
            return GXIOWrapper.ISAMManager.Rebuild(kbLocation, schemaName);
        }
        [return : MarshalAs(UnmanagedType.SysInt)]
        public static IntPtr RegisterSchema([In, MarshalAs(UnmanagedType.LPStr)]string kbSchema)
        {
            // Module1.GXW_INSTANCE is wrapped in an IntPtr and passed as the handle the schema is
            // registered with.
            IntPtr kbWrapper = new System.IntPtr(Module1.GXW_INSTANCE);
            return GXIOWrapper.ISAMManager.RegisterSchema(kbSchema, kbWrapper);
        }
        [return : MarshalAs(UnmanagedType.SysInt)]
        public static System.IntPtr GetIFILs([In, MarshalAs(UnmanagedType.LPStr)]string kbSchema)
        {
            return GXIOWrapper.ISAMManager.GetIFILs(kbSchema);
        }
        public static void SetCurrentKBLocation([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation)
        {
            GXIOWrapper.ISAMManager.SetCurrentKBLocation(kbLocation);
        }
        /// <summary>
        /// Returns a raw pointer from the wrapper, so callers need an unsafe context; this class
        /// neither tracks nor frees it.
        /// </summary>
        public static short* OpenCurrentIsam()
        {
            return GXIOWrapper.ISAMManager.OpenCurrentIsamSchema(ISAMManager.LocalSchemaName);
        }
        public static void CloseCurrentIsam()
        {
            GXIOWrapper.ISAMManager.CloseCurrentIsamSchema(ISAMManager.LocalSchemaName);
        }
        public static short BeginIOLock()
        {
            // The wrapper's result is cast to short, so values outside -32768 to 32767 wrap
            // around; EndIOLock below does the same.
            return (short)GXIOWrapper.ISAMManager.BeginIOLock(ISAMManager.LocalSchemaName);
        }
        public static short EndIOLock()
        {
            return (short)GXIOWrapper.ISAMManager.EndIOLock(ISAMManager.LocalSchemaName);
        }

    }
}
