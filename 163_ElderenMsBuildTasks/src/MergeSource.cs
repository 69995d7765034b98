/*
 * Three-way line-by-line merge of text files. It loads the base, left and right files, merges them
 * with the merge service and writes each resulting line to the task output.
 */
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Microsoft.Build.Framework;
using System.IO;

namespace Elderen.MsBuild.Tasks
{
	public class MergeSource: MergeItemsTask
	{
		protected override bool Merge()
		{
			IList<string> baseLines;
			// Stops at the first missing file, whose error GetLines has already logged.
			if(!GetLines(BaseFileName, out baseLines))
			{
				return false;
			}

			IList<string> leftLines;
			if(!GetLines(LeftFileName, out leftLines))
			{
				return false;
			}

			IList<string> rightLines;
			if(!GetLines(RightFileName, out rightLines))
			{
				return false;
			}

			IList<string> mergeLines = BLServices.Merge.Merge(baseLines, leftLines, rightLines);

			// A null merge result makes the task fail without writing any lines.
			if(mergeLines == null)
			{
				return false;
			}

			foreach(string line in mergeLines)
			{
				CommonServices.Output.AddLine(line);
			}

			return true;
		}

		private static bool GetLines(string fileName, out IList<string> lines)
		{
			if(!File.Exists(fileName))
			{
				CommonServices.Output.AddErrorLine(string.Format("File '{0}' doesn't exist", Path.GetFullPath(fileName)));
				lines = null;
				return false;
			}

			lines = new List<string>(File.ReadAllLines(fileName));

			return true;
		}

		protected override string SectionName
		{
			get { return "Merge Source"; }
		}
	}
}
