/*
 * Contract for a storage reorg exposing its command list, a run that reports success, and its
 * output writer.
 */
using System.Collections.Generic;
using UtilityHelper.Common;

namespace NormeTra.StorageMigrator.Interfaces
{
	interface IReorg
	{
		bool RunReorg();

		OutputWriter Writer { get; }

		IEnumerable<string> GetCommands();
	}
}
