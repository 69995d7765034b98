using System;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// When a process (by its object id) was last deployed to a target model, and for which
	/// workflow runtime version (066's deploy command keeps one for each deployed process).
	/// </summary>
	[Serializable]
	public class BusinessProcessDiagramDeployInfo
	{
		public int Id { get; set; }

		public DateTime Timestamp { get; set; }

		public string RuntimeVersion { get; set; }
	}
}
