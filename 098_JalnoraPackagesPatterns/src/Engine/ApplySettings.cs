using System.Diagnostics;
namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// How one apply of pattern instances runs: full generation or on save, what is forced,
	/// and how much output it writes.
	/// </summary>
	public class ApplySettings
	{
		public ApplySettings()
		{
			OutputSection = true;
			OutputLevel = TraceLevel.Info;
		}

		public bool IsFullGeneration { get; set; }
		public bool FromApplyOnSave { get; set; }
		public bool ForceApply { get; set; }
		public bool ForceDefault { get; set; }
		public bool ImportingInstance { get; set; }
		public bool OutputSection { get; set; }
		public TraceLevel OutputLevel { get; set; }
	}
}
