using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's build service (ElderenUIServices.Build, IBuildService), which the start registers: a build is running
	/// from the build's BeforeBuild event to its AfterBuild event (the commands that change the KB's setup, such as
	/// GAM's, are off meanwhile).
	/// </summary>
	[Guid("3E0B6D2A-7C41-4F58-9A1E-6B2D8C5F4A37")]
	internal sealed class BuildService : AbstractService, IBuildService
	{
		public bool IsBuilding { get; private set; }

		[EventSubscription("event://Genexus/BeforeBuild")]
		public void OnBeforeBuild(object sender, EventArgs e)
		{
			IsBuilding = true;
		}

		[EventSubscription("event://Genexus/AfterBuild")]
		public void OnAfterBuild(object sender, EventArgs e)
		{
			IsBuilding = false;
		}
	}
}
