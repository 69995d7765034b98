/*
 * Starts a generator daemon for the task's model as an MSBuild task. Before that, it clears
 * leftover temporary files. The mutex name, segment name, process id and generator id given to the
 * task are passed straight to StartDaemon, and its return value becomes the task's result.
 */
using System;
using System.IO;

using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;

namespace Elderen.MsBuild.Tasks
{
	public class GeneratorDaemon : JalnoraModelTask
	{
		int m_GXProcessId;
		string m_MutexName;
		string m_SegmentName;
		int m_GenId;

		public string MutexName
		{
			get { return m_MutexName; }
			set { m_MutexName = value; }
		}

		public string SegmentName
		{
			get { return m_SegmentName; }
			set { m_SegmentName = value; }
		}

		public int GXProcessId
		{
			get { return m_GXProcessId; }
			set { m_GXProcessId = value; }
		}

		public int GenId
		{
			get { return m_GenId; }
			set { m_GenId = value; }
		}
		
		public override bool Execute()
		{
			bool result = false;
			OutputSubscribe();
			try
			{
				WipeTemporaryFiles();
				KBModel model = GetModel();
				if (model != null)
				{
					GxProcess.IsGenerator = true;
					// A GenId of 0 means no generator was chosen, so the one from the model's
					// environment is used.
					int genEnv = (GenId != 0) ? GenId : model.GetAs<GxModel>().Environment.Generator;
					result = CalroRaServices.Generators.StartDaemon(this.KB, genEnv, this.SegmentName, this.MutexName, this.GXProcessId);
				}
			}
			catch (Exception e)
			{
				// The stack trace is logged with the message; exceptions leave the result false.
				string errorText = e.Message + "\n\n" + e.StackTrace;
				CommonServices.Output.AddErrorLine(errorText);
			}
			finally
			{
				OutputUnsubscribe();
			}
			return result;
		}
		/// <summary>
		/// Deletes APO*.tmp files at the top level of the user's temporary folder. Any failure,
		/// such as a file still in use, ends the cleanup silently and does not stop the task.
		/// </summary>
		private void WipeTemporaryFiles()
		{
			try
			{
				string tempDirectory = Path.GetTempPath();
				foreach (string tempFile in Directory.GetFiles(tempDirectory, "APO*.tmp", SearchOption.TopDirectoryOnly))
				{
					File.Delete(Path.Combine(tempDirectory, tempFile));
				}
			}
			catch
			{ }
		}
	}
}
