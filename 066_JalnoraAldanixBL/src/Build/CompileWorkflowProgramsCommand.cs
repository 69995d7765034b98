/*
 * Compiles the workflow objects of a model's workflow environment. GetExecutionRequired scans that
 * environment's directory for "cmp" makefiles and keeps their base names in a list; InternalDo
 * then runs "buildservice" once per name with a build-info file that forces a tree build. Output
 * lines from each run go to a handler that sets a success flag or collects text. Success for one
 * object needs both the process result and a "SUCCESS" line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using System.IO;
using Jalnora.Aldanix.Utils;
using CaldaTro.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Aldanix.BL.Build
{
	internal class CompileWorkflowProgramsCommand : BaseBuildCommand
	{
		/// <summary>
		/// An output line must equal this exactly to count as success; all other kept lines are
		/// collected as error text.
		/// </summary>
		const string SUCCESS = "SUCCESS";
		/// <summary>
		/// Filled only by GetExecutionRequired, so InternalDo compiles the names found by the last
		/// check.
		/// </summary>
		readonly System.Collections.Generic.List<string> m_WFWinObjects = new System.Collections.Generic.List<string>();
		readonly KBModel m_TargetModel;
		readonly GxEnvironment m_WFEnv;
		bool m_CompilationSuccess;
		System.Text.StringBuilder m_CompilationOutput;

		public CompileWorkflowProgramsCommand(KBModel targetModel)
		{
			m_TargetModel = targetModel;
			m_WFEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);
			if (m_WFEnv == null)
			{
				// Thrown from the constructor, so no command exists for a model without a workflow
				// environment.
				throw new System.ArgumentException("Environment without workflow generator");
			}
		}

		#region Overrides of IGxObject

		public override CommandKey Key
		{
			get { return new CommandKey(); }
		}

		#endregion

		#region Overrides of BaseBuildCommand

		public override string OutputErrorHeader
		{
			get 
			{
				return Messages.UnexpectedError;
			}
		}

		public override string OutputSectionName
		{
			get
			{
				return Messages.WFProgramsCompilation;
			}
		}

		protected override bool GetExecutionRequired()
		{
			DirectoryInfo di = new System.IO.DirectoryInfo(KBModelHelper.GetFullPath(m_WFEnv));
			//find net makefile's generated.
			m_WFWinObjects.Clear();
			FileInfo[] deployObjectsFiles = di.GetFiles(string.Format("*.{0}", BuildManager.NET_MAK_FILE_EXTENSION));
			foreach (FileInfo fi in deployObjectsFiles)
			{
				// For a file named "Order.cmp" the stored name is "Order"; LastIndexOf keeps names
				// that contain the extension elsewhere intact.
				m_WFWinObjects.Add(fi.Name.Substring(0, fi.Name.LastIndexOf(string.Format(".{0}", BuildManager.NET_MAK_FILE_EXTENSION))));
			}
			return m_WFWinObjects.Count > 0;
		}

		protected override bool InternalDo()
		{
			bool result = true;

			// Any other generator value skips compilation and returns true.
			if (m_WFEnv.Generator == 15 ||
				m_WFEnv.Generator == 18)
			{
				string dir = KBModelHelper.GetFullPath(m_WFEnv);
				//take bld15.info.
				string gxBuildInfo = Path.Combine(dir, "bld15.info");
				//configure buildinfo for compiling workflow for C#.
				string wfBuildInfo = Path.Combine(dir, "wfbld15.info");
				// Deleted first because AppendText would otherwise add to a file left by an
				// earlier run.
				if (File.Exists(wfBuildInfo))
				{
					File.Delete(wfBuildInfo);
				}
				string buildInfoText = File.ReadAllText(gxBuildInfo);
				StreamWriter wfBuildInfoWriter = File.AppendText(wfBuildInfo);
				wfBuildInfoWriter.Write(buildInfoText);
				//forced build "tree" trying to build always the procedures that implements paralell paths.
				wfBuildInfoWriter.WriteLine("buildtype=forcetree");
				wfBuildInfoWriter.Close();
				//complete environment 
				Dictionary<string, string> envParameters = new Dictionary<string, string>();
				ExeFileType exeFileType = m_WFEnv.Properties.GetPropertyValue<ExeFileType>("Compiler");
				if (exeFileType != null)
				{
					string pathVar = string.Empty;
					// When the compiler file is missing, PATH is set to an empty string while csc
					// still gets the configured location.
					if (File.Exists(exeFileType.Location))
					{
						pathVar = Directory.GetParent(exeFileType.Location).FullName;
					}
					envParameters.Add("PATH", pathVar);
					envParameters.Add("csc", exeFileType.Location);
				}
				ExecHelper execHelper = new ExecHelper();
				// Both streams share one handler that writes to m_CompilationSuccess and
				// m_CompilationOutput, which is why those fields are reset before each object.
				execHelper.StandardOutput +=
					new OutputHandler(execHelper_OutputLine);
				execHelper.StandardError +=
					new OutputHandler(execHelper_OutputLine);
				foreach (string wfWinObject in m_WFWinObjects)
				{
					FileInfo winMakeFile = new FileInfo(Path.Combine(dir, string.Format("{0}.{1}", wfWinObject, BuildManager.NET_MAK_FILE_EXTENSION)));
					if (winMakeFile.Exists)
					{
						winMakeFile.CopyTo(Path.Combine(dir, wfWinObject + ".xml"), true);
					}
					// For "Order" this passes "wfbld15.info Order.xml 1", naming the xml copy made
					// from Order.cmp.
					string arguments = string.Format(
						"wfbld15.info {0}.xml 1",
						wfWinObject);
					m_CompilationSuccess = false;
					m_CompilationOutput = new StringBuilder();
					if (this.OutputTarget != null)
						this.OutputTarget.AddText(Messages.FormatCompiling(wfWinObject));

					bool success = execHelper.ExecuteCommandWithSyncOutput(envParameters, dir, "buildservice", new string[] { arguments })
						&& m_CompilationSuccess;
					if (success)
					{
						if (this.OutputTarget != null)
							this.OutputTarget.AddLine(Messages.Success);
						//delete the file after compiling.
						winMakeFile.Delete();
						File.Delete(Path.Combine(dir, wfWinObject + ".xml"));
					}
					else
					{
						// A failure marks the whole command as failed but the loop goes on with
						// the remaining objects.
						result = false;
						if (this.OutputTarget != null)
						{
							this.OutputTarget.AddLine(Messages.Failed);
							this.OutputTarget.AddText(m_CompilationOutput.ToString());
						}
					}
				}
			}
			return result;
		}
		#endregion

		void execHelper_OutputLine(object sender, DataEventArgs e)
		{
			string data = e.Data;
			// Null lines, lines mentioning WFProcedures.xml and lines starting with "=" or "-" are
			// dropped from both the success check and the error text.
			if (data != null && 
				(!(data.Contains("WFProcedures.xml") || 
				data.StartsWith("=") || 
				data.StartsWith("-"))))
			{
				if (SUCCESS.Equals(data))
				{
					m_CompilationSuccess = true;
				}
				else
				{
					m_CompilationOutput.AppendLine(data);
				}
			}
		}
	}
}
