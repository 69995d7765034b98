using Jalnora.Architecture.Common.Events;

namespace Jalnora.Packages.GAM
{
	/// <summary>
	/// The topics the integrated security service subscribes to: the specifier's and the run service's
	/// publications (092 publishes them under these names) and the KB's environment change.
	/// </summary>
	internal static class EventTopicNames
	{
		public const string AfterSpecifyObject = "event://Genexus/AfterSpecifyObject";
		public const string AfterCompile = "event://Genexus/AfterCompile";
		public const string KBEnvironmentChanged = ArchitectureEvents.KBEnvironmentChanged;
	}
}
