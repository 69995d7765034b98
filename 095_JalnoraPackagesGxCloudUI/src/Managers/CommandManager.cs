using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.GxCloud.Common.Entities;
using Jalnora.GxCloud.Common.Services;

namespace Jalnora.Packages.GxCloud.UI.Managers
{
	/// <summary>
	/// The cloud commands of the preferences tree's context menus (GxCloudUI.package): deploy the
	/// current model, connect the knowledge base to an application already in the cloud, and remove
	/// the connection to the application of the selected node. Each runs through the cloud UI
	/// service and needs an open knowledge base.
	/// </summary>
	internal class CommandManager : CommandDelegator
	{
		internal static readonly CommandKey Deploy = new CommandKey(typeof(Package).GUID, "Deploy");
		internal static readonly CommandKey ConnectToExistingApp = new CommandKey(typeof(Package).GUID, "ConnectToExistingApp");
		internal static readonly CommandKey RemoveConnectionToApp = new CommandKey(typeof(Package).GUID, "RemoveConnectionToApp");

		public CommandManager()
		{
			AddCommand(Deploy, ExecDeploy, QueryKBOpen);
			AddCommand(ConnectToExistingApp, ExecConnectToExistingApp, QueryKBOpen);
			AddCommand(RemoveConnectionToApp, ExecRemoveConnectionToApp, QueryApplicationSelected);
		}

		private static ICloudServiceUI CloudUI
		{
			get { return Jalnora.Architecture.Common.Services.Services.GetService<ICloudServiceUI>(); }
		}

		private static bool ExecDeploy(CommandData commandData)
		{
			return CloudUI.Deploy();
		}

		private static bool ExecConnectToExistingApp(CommandData commandData)
		{
			return CloudUI.ConnectToExistingApplication();
		}

		private static bool ExecRemoveConnectionToApp(CommandData commandData)
		{
			Application app = commandData.Context as Application;
			return app != null && CloudUI.RemoveConnectionToApp(app.Guid);
		}

		private static bool QueryKBOpen(CommandData commandData, ref CommandStatus status)
		{
			status.State = UIServices.KB.CurrentKB != null ? CommandState.Enabled : CommandState.Disabled;
			return true;
		}

		private static bool QueryApplicationSelected(CommandData commandData, ref CommandStatus status)
		{
			status.State = commandData.Context is Application ? CommandState.Enabled : CommandState.Disabled;
			return true;
		}
	}
}
