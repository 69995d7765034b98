/*
 * Declares an MSBuild task with a start time and an output file path as inputs. Its Execute
 * reports success.
 */
using System;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks
{
	public class GetUpdateTask : JalnoraTask
	{
		DateTime m_FromTime;
		string m_ExportFile;

		public DateTime FromTime
		{
			get { return m_FromTime; }
			set { m_FromTime = value; }
		}

		public string OutputFile
		{
			get { return m_ExportFile; }
			set { m_ExportFile = value; }
		}

		public override bool Execute()
		{
			return true;
		}

	}
}
