using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.IDE.Tests
{
	/// <summary>A product that supports every feature, as the menu builder asks.</summary>
	internal sealed class AllFeaturesProduct : IProductInfoService, IGxService
	{
		public Guid Id { get { return UIServicesGuid.SProductInfoService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }
		public bool Support(string tags) { return true; }
		public string GetDefaultCategoryName() { return "All"; }
	}

	/// <summary>A package's command target that records the commands it runs.</summary>
	internal sealed class RecordingTarget : ICommandTarget
	{
		/// <summary>
		/// Stays CommandKey.Empty until the first Exec, so a test can tell whether any command
		/// reached this target; each later Exec overwrites it.
		/// </summary>
		public CommandKey Executed = CommandKey.Empty;

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			Executed = cmdKey;
			return true;
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Enabled | CommandState.Visible;
			return true;
		}
	}
}
