/*
 * Produces the runtime deployment XML by launching an external workflow utility for the target
 * model's workflow environment. The constructor resolves the workflow environment and data store
 * and rejects a model that lacks either. Do picks the Java or the .NET launch according to the
 * generator type. Both paths create an ExecHelper under m_Lock and hook its output to
 * m_ExecHelper_OutputLine. They report success only when the process call succeeds and the utility
 * printed a >>SUCCESS line. Cancel takes the same lock, so it sees either no helper or a fully
 * hooked one, and forwards cancellation to it.
 */
using System;
using System.IO;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Common.Helpers;

using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Aldanix.Interop.Deploy
{
    class ExportRuntimeMetadataCommand : CancelableCommand
    {
        /// <summary>
        /// Both launch paths combine this name with m_WorkDir and pass the result as the first,
        /// quoted part of the utility's argument string.
        /// </summary>
        const string BP_DEPLOY_FILE = @"BPDeployRuntime.xml";
        private readonly KBModel m_TargetModel;
        private readonly GxEnvironment m_WFEnv;
        private readonly GxDataStore m_WFDataStore;
        private readonly string m_WorkDir;
        private readonly DeployExportOptions m_Options;
        private readonly IOutputTarget m_Output;
        private ExecHelper m_ExecHelper;
        /// <summary>
        /// Set to true by the output handler when a &gt;&gt;SUCCESS line arrives; the Do methods
        /// return it rather than relying on the launch result alone.
        /// </summary>
        private bool m_ExecSuccess;
        /// <summary>
        /// Guards the creation and hook-up of m_ExecHelper against a concurrent Cancel.
        /// </summary>
        private readonly Object m_Lock = new object();
        
        #region Ctor
        public ExportRuntimeMetadataCommand(KBModel targetModel, string workDir, DeployExportOptions options, IOutputTarget output)
        {
            m_TargetModel = targetModel;
            m_WorkDir = workDir;
            m_Options = options;
            m_Output = output;
            
            m_WFEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);
            //if no workflow generator defined then stop
            if (m_WFEnv == null)
                throw new ArgumentException("Environment without workflow generator");
            m_WFDataStore = KBModelHelper.GetWorkflowDataStore(targetModel);
            if (m_WFDataStore == null)
                throw new ArgumentException("Environment without workflow data store");
        }
        #endregion

        public override bool Do()
        {
            // Generator types not listed fall through and return true without launching anything.
            switch (KBModelHelper.GetWorkflowEnvironmentType(m_TargetModel))
            {
                case GeneratorType.WorkflowJavaGeneXus11:
                case GeneratorType.WorkflowJavaGeneXus12:
                    return DoJava();
                case GeneratorType.WorkflowNetGeneXus12:
                case GeneratorType.WorkflowNetGeneXus20:
                    return DoNet();
            }
            return true;
        }

        public override void Cancel()
        {
            lock (m_Lock)
            {
                base.Cancel();
                // Before a Do method has created the helper, only the base cancellation takes
                // effect.
                if (m_ExecHelper != null)
                    m_ExecHelper.Cancel();
            }
        }
        
        private bool DoJava()
        {
            KBModelHelper.UpdateModelDirectory(m_TargetModel);
            GxEnvironment wfEnv = KBModelHelper.GetWorkflowEnvironment(m_TargetModel);
            ClassPathType classPath = wfEnv.Properties.GetPropertyValue<ClassPathType>("Classpath");
            
            string interpreterPath = null;
            // The interpreter comes from the environment's InterpreterPath property when it is
            // set, otherwise from the JDK lookup helper.
            CaldaTro.Common.CustomTypes.FileType interpreterPathProp = wfEnv.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.FileType>("InterpreterPath");
            if (interpreterPathProp!=null)
                interpreterPath = interpreterPathProp.Location;
            if( interpreterPath==null)
                interpreterPath = JdkInfoHelper.GetJdkInterpreterPath();
            
            string xmlPath = System.IO.Path.Combine(m_WorkDir, BP_DEPLOY_FILE);

            // Options are formatted with bool's ToString, so the Java utility receives text like
            // "C:\w\BPDeployRuntime.xml" True False True False as one argument, whereas DoNet
            // passes 1 or 0.
            string args = string.Format(
                @"""{0}"" {1} {2} {3} {4}", 
                xmlPath,
                m_Options.IncludeCalendars, 
                m_Options.IncludeOrgUnits,
                m_Options.IncludeTemplates,
                m_Options.IncludeSettings);

            lock (m_Lock)
            {
                m_ExecHelper = new ExecHelper();
                // Only standard output is hooked on this path; DoNet also routes standard error
                // through the same handler.
                m_ExecHelper.StandardOutput += new OutputHandler(m_ExecHelper_OutputLine);
            }
            
            // Runs the named Java class with the classpath, empty when unset, and one connection
            // config built from the workflow environment and data store.
            if (m_ExecHelper.ExecuteWFJavaUtilityProc(interpreterPath, m_Options.PlatformDirectory, 
                KBModelHelper.GetFullPath(m_WFEnv), m_WorkDir,
                (classPath != null) ? classPath.ToString() : string.Empty, 
                new DBConnectionConfig[] { KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore) }, true, 
                "com.pelnodor.apwfgenuserdataxml", new string[] { args } ))
            {
                return m_ExecSuccess;
            } else {
                return false;
            }
        }

        private bool DoNet()
        {
            GxEnvironment wfEnv = KBModelHelper.GetWorkflowEnvironment(m_TargetModel);
            // The process works in the environment's workflow temp path, while the XML path below
            // still uses m_WorkDir.
            string workingDir = KBModelHelper.GetWorkflowTempFullPath(wfEnv);
            
            lock (m_Lock)
            {
                m_ExecHelper = new ExecHelper();
                m_ExecHelper.StandardOutput += new OutputHandler(m_ExecHelper_OutputLine);
                m_ExecHelper.StandardError += new OutputHandler(m_ExecHelper_OutputLine);
            }
                
            string xmlPath = System.IO.Path.Combine(m_WorkDir, BP_DEPLOY_FILE);
            string argsS = string.Format(@"""{0}"" {1} {2} {3} {4}", xmlPath, m_Options.IncludeCalendars ? "1" : "0", m_Options.IncludeOrgUnits ? "1" : "0", m_Options.IncludeTemplates ? "1" : "0", m_Options.IncludeSettings ? "1" : "0");
            string[] args = new string[] { argsS };
            
            // Cleared before the launch so that a >>SUCCESS line from an earlier run cannot count
            // for this one.
            m_ExecSuccess = false;
            bool success = m_ExecHelper.ExecuteWFNetUtilityProc(
                m_Options.PlatformDirectory, workingDir, 
                new DBConnectionConfig[] { KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore) }, true, "apwfgenuserdataxml.exe", args);
            
            // A failed launch returns false even if a >>SUCCESS line was seen.
            return (success) ? m_ExecSuccess : false;
        }
		
        /// <summary>
        /// Runs for each output line: a line equal to &gt;&gt;SUCCESS after trimming, in any case,
        /// only sets the flag and is not echoed; other non-null lines go to the output target when
        /// there is one.
        /// </summary>
        private void m_ExecHelper_OutputLine(object sender, DataEventArgs e)
        {
            if(e.Data != null)
            {
                if (e.Data.Trim().Equals(">>SUCCESS", StringComparison.OrdinalIgnoreCase))
                    m_ExecSuccess = true;
                else if(m_Output!=null)
                    m_Output.AddLine(e.Data);
            }
        }
    }
}
