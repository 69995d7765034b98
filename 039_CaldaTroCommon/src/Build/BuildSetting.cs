using System;

namespace CaldaTro.Common.Build
{
	/// <summary>
	/// Defaults of the build user settings "ConcurrentGenerationInstances" and "ConcurrentSpecificationInstances":
	/// one generation daemon per processor, and a single specification daemon (so the concurrent specifier
	/// stays off until more instances are configured).
	/// </summary>
	public static class BuildSetting
	{
		public static readonly int OPTION_CONCURRENT_GENERATION_INSTANCES_DEFAULT_VALUE = Environment.ProcessorCount;
		public const int OPTION_CONCURRENT_SPECIFICATION_INSTANCES_DEFAULT_VALUE = 1;
	}
}
