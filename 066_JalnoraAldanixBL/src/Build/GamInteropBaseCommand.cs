/*
 * Runs an external interop program against the workflow environment's data stores and reports
 * whether it succeeded, either as a .NET executable or as a Java class. The .NET path stages a bin
 * folder under the workflow temp directory. It writes a config file listing the workflow
 * connection, plus the "gam" store if one exists, copies the connection file and libraries, and
 * then runs the program there. The Java path builds a similar connection list and passes the
 * classpath and interpreter to ExecHelper. Both paths share one lock with Cancel and one output
 * handler, and a run succeeds only if the process succeeds and no output line starts with "error".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Utils;
using Jalnora.Udm.Framework;
using Jalnora.Aldanix.Common;

namespace Jalnora.Aldanix.BL.Build
{
	internal abstract class GamInteropBaseCommand : BaseBuildCommand, ICancelableCommand
	{
		private const string GAM_CONNECTION_FILE_NAME = "connection.gam";

		private readonly KBModel m_TargetModel;
		
		private PlatformDescriptor m_Descriptor;
		private ExecHelper m_ExecHelper;
		/// <summary>
		/// Guards m_ExecHelper, which the run methods replace and Cancel reads.
		/// </summary>
		private readonly object m_Lock = new object();
		private readonly GxEnvironment m_WFEnv;
		private readonly GxDataStore m_WFDataStore;
		/// <summary>
		/// Reset to true before each run and cleared by the output handler, so it reflects only the
		/// current run's output.
		/// </summary>
		private bool m_PgmSuccess;

		/// <summary>
		/// Throws ArgumentException when the model lacks a workflow environment or data store, so
		/// later code uses both fields without null checks.
		/// </summary>
		public GamInteropBaseCommand(KBModel targetModel, PlatformDescriptor descriptor)
		{
			m_TargetModel = targetModel;
			m_Descriptor = descriptor;

			m_WFEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);
			if (m_WFEnv == null)
				throw new ArgumentException("Environment without workflow generator");

			m_WFDataStore = KBModelHelper.GetWorkflowDataStore(targetModel);
			if (m_WFDataStore == null)
				throw new ArgumentException("Environment without workflow data store");
		}
		
		public override CommandKey Key
		{
			get { return default(CommandKey); }
		}        
		
		protected PlatformDescriptor Descriptor
		{
			get	{
				return m_Descriptor;
			}
		}

		protected KBModel TargetModel
		{
			get { return m_TargetModel; }
		}

		protected KBModel DesignModel
		{
			get { return m_TargetModel.GetDesignModel(); }
		}

		public void Cancel()
		{
			lock (m_Lock)
			{
				// Before the first run no helper exists, so Cancel does nothing.
				if (m_ExecHelper != null)
					m_ExecHelper.Cancel();
			}
		}

		protected bool ExecGamInteropProcNet(string pgmName, params string[] args)
		{
			lock (m_Lock)
			{
				m_ExecHelper = new ExecHelper();
				m_ExecHelper.StandardOutput += m_ExecHelper_StandardOutput;
				// Standard error goes to the same handler, so an "error" line on either stream
				// fails the run.
				m_ExecHelper.StandardError += m_ExecHelper_StandardOutput;
			}

			GxEnvironment wfEnvironment = KBModelHelper.GetWorkflowEnvironment(TargetModel);
			string wfTempPath = KBModelHelper.GetWorkflowTempFullPath(wfEnvironment);
			string wfBinPath = Path.Combine(wfTempPath, "bin");

			if (!Directory.Exists(wfBinPath))
				Directory.CreateDirectory(wfBinPath);

			List<DBConnectionConfig> connections = new List<DBConnectionConfig>();

			GxDataStore mainDataStore = m_WFEnv.Model.GetAs<GxModel>().DataStore;
			DBConnectionConfig mainConnection = KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore);			
			// When the workflow store's category differs from the main store's, the connection is
			// renamed to the main store's category name.
			if (m_WFDataStore.DataStoreCategory.Name != mainDataStore.DataStoreCategory.Name)			
				mainConnection.Name  = mainDataStore.DataStoreCategory.Name;			
			connections.Add(mainConnection);

			// The "gam" store is optional; without it the config holds only the main connection.
			GxDataStore gamDataStore = KBModelHelper.GetDataStoreByName(TargetModel, "gam");
			if (gamDataStore != null)
				connections.Add(KBModelHelper.GetConnectionConfig(m_WFEnv, gamDataStore));

			ExecHelper.GenerateNetConfigFile(connections, null,				
				Path.Combine(Descriptor.PlatformDirectory, "template.config"),
				Path.Combine(wfTempPath, "Blobs"),
				Path.Combine(wfBinPath, "client.exe.config"));

			string pathToNativeLib = KBModelHelper.GetFullBinPath(wfEnvironment);

			// Overwrites any earlier copy; File.Copy throws if the environment has no connection
			// file.
			File.Copy(Path.Combine(KBModelHelper.GetFullPath(wfEnvironment), GAM_CONNECTION_FILE_NAME), Path.Combine(wfBinPath, GAM_CONNECTION_FILE_NAME), true);

			IOHelper.CopyFiles(pathToNativeLib, wfBinPath, "dortator*.dll", true);
			IOHelper.CopyFiles(pathToNativeLib, wfBinPath, "Jalnora.Security*.dll", true);
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, pgmName, true);
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "PelnoDor.Programs.Common.dll", true);
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "veltaza.dll", true);   
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "TZ4Net.dll", true);
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "Jayrock-JSON.dll", true);
            IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "log4net.dll", true);
			IOHelper.CopyFiles(Descriptor.PlatformDirectory, wfBinPath, "messages.*.dll", true);

			// Set only after staging, just before launch, so a failure flag left over from an
			// earlier run is cleared.
			m_PgmSuccess = true;

			// The flag is read after the process ends, so a run whose process succeeded but
			// printed "Error: ..." still returns false.
			return m_ExecHelper.ExecuteCommand(
				new Dictionary<string, string>(),
				wfBinPath, 
				pgmName,
				args) && m_PgmSuccess;
		}

		protected bool ExecGamInteropProcJava(string className, params string[] args)
		{
			GxEnvironment WFEnv = KBModelHelper.GetWorkflowEnvironment(TargetModel);
			string envPath = KBModelHelper.GetFullPath(WFEnv);
			string tempPath = KBModelHelper.GetWorkflowTempFullPath(WFEnv);

			// Classpath entries are joined with ";" into one string.
			string classPath = string.Join(";", WFEnv.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.ClassPathType>("Classpath").PathList);
			string interpreter = WFEnv.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.FileType>("InterpreterPath").Location;

			List<DBConnectionConfig> connectionConfig = new List<DBConnectionConfig>();
			// Unlike the .NET path, the workflow connection keeps its own name here.
			connectionConfig.Add(KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore));

			GxDataStore gamDataStore = KBModelHelper.GetDataStoreByName(TargetModel, "gam");
			if (gamDataStore != null)
				connectionConfig.Add(KBModelHelper.GetConnectionConfig(WFEnv, gamDataStore));

			lock (m_Lock)
			{
				m_ExecHelper = new ExecHelper();
				m_ExecHelper.StandardOutput += m_ExecHelper_StandardOutput;
				m_ExecHelper.StandardError += m_ExecHelper_StandardOutput;
			}
			
			m_PgmSuccess = true;

			return m_ExecHelper.ExecuteWFJavaUtilityProc(interpreter, Descriptor.PlatformDirectory, envPath, tempPath, classPath, connectionConfig, true, className, args) && m_PgmSuccess;
		}

		void m_ExecHelper_StandardOutput(object sender, DataEventArgs data)
		{
			CommonServices.Output.SelectOutput("Build");
			OutputTarget.AddLine(data.Data);

			// The match ignores case, so "ERROR x" and "errors found" both mark failure.
			if (data.Data.StartsWith("error", true, CultureInfo.InvariantCulture))
				m_PgmSuccess = false;
		}
	}
}
