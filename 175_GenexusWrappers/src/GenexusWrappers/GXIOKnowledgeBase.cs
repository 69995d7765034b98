/*
 * Manages one process-wide knowledge-base session over the ISAM layer through a static instance
 * holding the open flag, the base folder, the executable folder and the current definitions file
 * name. OpenKB resolves the executable folder and checks the base folder, and when gxmodel.dat
 * exists it prepares, rebuilds and opens the base, reporting a numeric status instead of throwing.
 * Open and Flush switch the process's current directory to the base folder and open the local
 * schema through ISAMManager. SetDefilesFile reopens the base when the definitions file changes
 * while it is open.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Security.Permissions;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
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
    public partial class GXIOKnowledgeBase : IDisposable
    {
        /// <summary>
        /// Shared instance used by the static Insert, CloseKB and Lock; creating it at type
        /// initialization registers the local schema before any of them runs.
        /// </summary>
        public static GXIOKnowledgeBase GXIOCurrentKB = new GXIOKnowledgeBase();
        private static string GXW_DEFILCRE = "DEFILES.CRE";
        private static string GXW_DEFILWIN = "DEFILES.WIN";
        private static string GXW_PEFILWIN = "PEFILES.WIN";
        private static string GXLOCK = "GXLOCK";
        private static string GXW_VERALFA = "VERALFA.GXW";
        private static string GXW_EXT = ".gxw";
        private static string GXW_VERSION = "GeneXus Knowledge Base";

        private bool m_IsOpen;
        private string m_KbPath;
        private string m_DefilesWin;
        /// <summary>
        /// Executable folder ending in a backslash, set by OpenKB; until then it is null, so
        /// SetDefilesFile stores the bare file name.
        /// </summary>
        private string m_ExePath;
        public GXIOKnowledgeBase()
        {
            m_IsOpen = false;
            m_KbPath = null;
            m_DefilesWin = GXW_PEFILWIN;
            m_ExePath = null;
            ISAMManager.RegisterSchema(ISAMManager.LocalSchemaName);
        }
        public static void Insert([In, MarshalAs(UnmanagedType.LPStr)]string name, [In, MarshalAs(UnmanagedType.LPStr)]string location)
        {
            if (GXIOCurrentKB.Create(name, location))
            {
                GXIOCurrentKB.m_IsOpen = true;
                GXIOCurrentKB.m_KbPath = location;	
            }
        }
        public static void CloseKB()
        {
            GXIOKnowledgeBase currentKB = GXIOCurrentKB;
            string kbPath = currentKB.m_KbPath;
            if (kbPath != null && kbPath.Length > 0)
                ISAMManager.Close(currentKB.m_KbPath);
            currentKB.m_IsOpen = false;	
        }
        [return : MarshalAs(UnmanagedType.U1)]
        protected static bool Lock([In, MarshalAs(UnmanagedType.U1)]bool exclusive)
        {
            GXIOKnowledgeBase currentKB = GXIOCurrentKB;
            // The exclusive flag plays no part; locking here only points the definitions file at
            // PEFILES.WIN under the executable folder and reports success.
            currentKB.SetDefilesFile(GXIOKnowledgeBase.GXW_PEFILWIN);
            return true;
        }
        [return : MarshalAs(UnmanagedType.U1)]    
        protected bool Open()
        {
            // Opening depends on the current directory being the base folder; a non-zero status
            // from the ISAM layer becomes a CTreeException, and success returns false.
            System.IO.Directory.SetCurrentDirectory(m_KbPath);
            if (ISAMManager.Open(m_KbPath, ISAMManager.LocalSchemaName) != 0)
                throw new CTreeException("CDatabase::OpenDB()");
            return false;
        }
        protected void Close()
        {
            string kbPath = m_KbPath;
            if (kbPath != null && kbPath.Length > 0)
                ISAMManager.Close(m_KbPath);
            m_IsOpen = false;
        }
        protected string SetFileLocking([In, MarshalAs(UnmanagedType.U1)]bool exclusive)
        {
            return SetDefilesFile(GXIOKnowledgeBase.GXW_PEFILWIN);
        }
        protected string SetDefilesFile(string fileName)
        {	
            string oldDefilesName = m_DefilesWin;
            m_DefilesWin = m_ExePath + fileName;
            // A flush happens only when the resolved name differs from the previous one and the
            // base is open.
            if (oldDefilesName == null || ! oldDefilesName.Equals(m_DefilesWin))
            {
                if (m_IsOpen)
                    Flush();
            }
            if (oldDefilesName != null)
                return oldDefilesName.Substring(oldDefilesName.LastIndexOf('\\') + 1);
            return null;	
        }
        /// <summary>
        /// Reopens the base by closing the schema and opening it again from the base folder; if
        /// reopening fails, the exception leaves m_IsOpen false.
        /// </summary>
        protected void Flush()
        {
            m_IsOpen = false;
            string kbPath = m_KbPath;
            if (kbPath != null && kbPath.Length > 0)
                ISAMManager.Close(m_KbPath);		
            m_IsOpen = false;
            System.IO.Directory.SetCurrentDirectory(m_KbPath);
            if (ISAMManager.Open(m_KbPath, ISAMManager.LocalSchemaName) != 0)
                throw new CTreeException("CDatabase::OpenDB()");
            m_IsOpen = true;
        }
        [return : MarshalAs(UnmanagedType.I4)]
        protected int OpenKB([In, MarshalAs(UnmanagedType.LPStr)]string kbName, [In, MarshalAs(UnmanagedType.LPStr)]string kbLocation, out string defileFileName)
        {
            int result;
            string path;
            path = PathHelper.StartupPath;
            m_ExePath = path;
            if (path != null)
            {
                // Guarantees a trailing backslash so file names can be appended directly in
                // SetDefilesFile.
                if (m_ExePath[path.Length - 1] != '\\')
                    m_ExePath += "\\";
            }
            GenexusWrappers.ISAMManager.Initialize(kbLocation);
            try
            {
                // A missing base folder closes what Initialize set up and returns status 12 with
                // no definitions file.
                System.IO.Directory.SetCurrentDirectory(kbLocation);
            }
            catch (DirectoryNotFoundException)
            {
                ISAMManager.Close(kbLocation);
                defileFileName = null;
                return 12;
            }
            ISAMManager.Close(kbLocation);
            result = 0;
            defileFileName = Path.Combine(m_ExePath, GenexusWrappers.GXIOKnowledgeBase.GXW_PEFILWIN);
            try
            {
                if (File.Exists(Path.Combine(kbLocation, "gxmodel.dat")))
                {
                    // Each step overwrites result, so only the status of the final Open is
                    // returned; a failure inside a step surfaces as an exception whose Code
                    // becomes the result.
                    result = GXIOWrapper.ISAMManager.PrepareForCTree68(kbLocation, ISAMManager.LocalSchemaName);
                    result = AddDodaAndRebuildKB(kbLocation);
                    result = ISAMManager.Open(kbLocation, ISAMManager.LocalSchemaName);
                }
                else
                {
                    // A folder without gxmodel.dat gives the same status 12 as a missing folder.
                    result = 12;
                }
            }
            catch (CTreeException ex)
            {
                result = ex.Code;
            }
            catch (GXIOWrapper.CTreeException ex)
            {
                result = ex.Code;
            }
            return result;
        }

        [return : MarshalAs(UnmanagedType.I4)]
        protected int Initialize([In, MarshalAs(UnmanagedType.LPStr)]string kbLocation)
        {
            return 0;
        }
        private void CreateKBFile([In, MarshalAs(UnmanagedType.LPStr)]string fileName)
        {
            byte[] gxw_version = null;
            FileStream kbFile;
            try
            {
                kbFile = new FileStream(fileName, FileMode.CreateNew);
                // GetBytes does not emit the encoding's preamble, so the file holds only the UTF-8
                // bytes of the version text.
                gxw_version = new UTF8Encoding(true).GetBytes(GXW_VERSION);
                kbFile.Write(gxw_version, 0, gxw_version.Length);
                kbFile.Close();
            }
            catch (Exception ex)
            {        
                // On any failure, including an existing file rejected by CreateNew, the ISAM layer
                // is initialized again at the base path. The error is then rethrown as a
                // CTreeException carrying only the message, so its Code is 0.
                ISAMManager.Initialize(m_KbPath);
                throw new CTreeException(ex.Message);
            }	
        }
        protected virtual void Dispose([In, MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
