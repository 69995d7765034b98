/*
 * Registers the GAM menu commands with the package and decides when each can be shown or run. Each
 * command is a key under the package Guid paired with an execute handler and a status query. The
 * queries hide the commands when no model is open, enable them only when integrated security is
 * available and turned on for the model and no build is running, and further disable the database
 * commands while a pending reorganization has not been run. The execute handlers either switch
 * output to the Build pane and run a background task, open a manager window, or show the
 * installation settings dialog.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Properties;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.UIEffect;
using Jalnora.Architecture.UI.Framework.Environment;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;
using CaldaTro.Common;
using Jalnora.Common.Helpers.OperatingSystem;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.GAM.Dialogs;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects.PropertySources.Serialization;
using Jalnora.Architecture.Common.Properties;
using static Jalnora.Gam.Packager.UI.ManagerUI;

using SecurityServices = Jalnora.Architecture.BL.Framework.Services.BLServices;
using GAMResources = Jalnora.Packages.GAM.Resources;

namespace Jalnora.Packages.GAM.UI
{
	internal static class Commands
	{
		private class CommandKeys
		{
			public static CommandKey InitializeMetadata { get; set; }
			public static CommandKey CreateTables { get; set; }
			public static CommandKey RegisterApplications { get; set; }
			public static CommandKey CreateGamPackage { get; set; }
			public static CommandKey UpdateConnectionFile { get; set; }
			public static CommandKey EditInstallationSettings { get; set; }

			static CommandKeys()
			{
				InitializeMetadata    = new CommandKey(typeof(Package).GUID, "GAMInitializeMetadata");
				CreateTables          = new CommandKey(typeof(Package).GUID, "GAMCreateTables");
				RegisterApplications  = new CommandKey(typeof(Package).GUID, "GAMRegisterApplications");
                CreateGamPackage      = new CommandKey(typeof(Package).GUID, "GAMCreateGamPackage");
                UpdateConnectionFile  = new CommandKey(typeof(Package).GUID, "GAMUpdateConnectionFile");
                EditInstallationSettings = new CommandKey(typeof(Package).GUID, "GAMEditInstallationSettings");
			}
		}

		public static void Initialize()
		{
			// Create tables uses its own query, which adds the reorganization check on top of the
			// database-connection query.
			Package.My.AddCommand(CommandKeys.CreateTables, ExecuteCreateTables, QueryCreateTables);
			Package.My.AddCommand(CommandKeys.InitializeMetadata, ExecuteInitializeMetadata, QueryIsSecurityEnabledAndCanConnectToGamDatabase);
            Package.My.AddCommand(CommandKeys.RegisterApplications, ExecuteRegisterApplications, QueryIsSecurityEnabledAndCanConnectToGamDatabase);
            Package.My.AddCommand(CommandKeys.CreateGamPackage, ExecuteCreateGamPackage, QueryIsSecurityEnabledAndCanConnectToGamDatabase);
			Package.My.AddCommand(CommandKeys.UpdateConnectionFile, ExecuteUpdateConnectionFile, QueryIsSecurityEnabled);
			Package.My.AddCommand(CommandKeys.EditInstallationSettings, ExecuteEditInstallationSettings, QueryIsSecurityEnabled);
		}

		public static bool ExecuteCreateTables(CommandData commandData)
		{
			CommonServices.Output.SelectOutput("Build");
			return UIServices.Tasks.Run(new CreateDBTask());
		}

		private static bool ExecuteInitializeMetadata(CommandData commandData)
		{
			CommonServices.Output.SelectOutput("Build");
			return UIServices.Tasks.Run(new InitializeMetadataTask());
		}
		private static bool ExecuteRegisterApplications(CommandData commandData)
		{
			CommonServices.Output.SelectOutput("Build");
            return UIServices.Tasks.Run(new RegisterApplicationsTask());
		}

		/// <summary>
		/// Always returns true; the result is conveyed only through status.State, which is
		/// Invisible, Enabled or Disabled.
		/// </summary>
		private static bool QueryIsSecurityEnabled(CommandData commandData, ref CommandStatus status)
		{
			if (UIServices.KB == null || UIServices.KB.CurrentModel == null)
			{
				status.State = CommandState.Invisible;
			}
			else if (SecurityServices.IsIntegratedSecurityAvailable && UIServices.KB.CurrentModel.GetPropertyValue<bool>("EnableIntegratedSecurity") && !ElderenUIServices.Build.IsBuilding)
			{
				status.State = CommandState.Enabled;
			}
			else
			{
				status.State = CommandState.Disabled;
			}
			return true;
		}

        private static bool QueryCreateTables(CommandData commandData, ref CommandStatus status)
        {
            // The database query can only narrow Enabled to Disabled, so this check runs only when
            // the command is still enabled.
            bool result = QueryIsSecurityEnabledAndCanConnectToGamDatabase(commandData, ref status);
            if (status.State == CommandState.Enabled)
            {
                // If reorganize was specified, we need to disable create tables until user really executes reorganize.
                if (UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") == "No")
                {
                    status.State = CommandState.Disabled;
                }
            }
            return result;
        }
        private static bool QueryIsSecurityEnabledAndCanConnectToGamDatabase(CommandData commandData, ref CommandStatus status)
        {
            // The return value is ignored because the result lies in status.State.
            QueryIsSecurityEnabled(commandData, ref status);

            if (status.State == CommandState.Enabled)
            {
                // The reorganization check applies only when the target model's GAM database
                // reorganize property is false.
                if (!Jalnora.Architecture.BL.Framework.Services.BLServices.IntegratedSecurity.GetReorganizeGamDatabasePropertyValue(UIServices.KB.CurrentModel.Environment.TargetModel))
                {
                    // If reorganize was specified, user should execute it before performing any security task like initialize metadata, create tables and register applications.
                    GxModel gxModel = UIServices.KB.CurrentModel.Environment.TargetModel.GetAs<GxModel>();
                    if (gxModel.Environment.Properties.GetPropertyValue<string>("CS_REORG") == "No")
                    {
                        status.State = CommandState.Disabled;
                    }
                }
            }

            return true;
        }
        private static bool ExecuteCreateGamPackage(CommandData commandData)
        {
            bool result = true;

            Manager.ShowPackageWindow();

            return result;
        }

		private static bool ExecuteUpdateConnectionFile(CommandData commandData)
		{
            bool result = true;

			Manager.ShowGenerateConnectionFileWindow();

            return result;
		}

		private static bool ExecuteEditInstallationSettings(CommandData commandData) 
		{
			using (ActivationDialog dlg = new ActivationDialog(ActivationDialog.Mode.Edit))
			{
						// Installation is redefined only when the dialog is confirmed; cancelling
						// leaves the settings as they are.
						if (dlg.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
				{
							// Passes the dialog's force-installation choice to DefineAPI for the
							// working environment.
							SecurityServices.IntegratedSecurity.DefineAPI(UIServices.KB.WorkingEnvironment, dlg.ForceInstallation);
				}
			}
			return true;
		}
    }
}
