/*
 * Queues compilation of template files on a shared pool at below-normal priority, away from the
 * caller's thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Common.Helpers.Templates
{
	internal static class BackgroundCompiler
	{
		private const int MAX_THREADS = 1;
		static SmartThreadPool m_Pool = new SmartThreadPool(60000, MAX_THREADS, 0);

		/// <summary>
		/// Empty names, missing files and names ending in "DLL" (case ignored) are skipped; the
		/// call returns without waiting for the compile.
		/// </summary>
		public static void Precompile(string templateFile, Generator.GeneratorParameters parameters)
		{
			if (!string.IsNullOrEmpty(templateFile) && File.Exists(templateFile)
				&& !templateFile.EndsWith("DLL", StringComparison.InvariantCultureIgnoreCase))
			{
				PrecompilationParameters p = new PrecompilationParameters(templateFile, parameters);
				m_Pool.QueueWorkItem(new WorkItemCallback(CompileWorkItem), p, WorkItemPriority.BelowNormal);
			}
		}

		private static object CompileWorkItem(object state)
		{
			// Any state that is not a PrecompilationParameters is ignored, and the work item
			// returns null in every case.
			if (state != null && state is PrecompilationParameters)
			{
				List<string> warnings;
				PrecompilationParameters p = (PrecompilationParameters)state;
				Generator.Compile(p.Template, p.Parameters, out warnings);
				int i = warnings.Count;
			}
			return null;
		}

	}
}
