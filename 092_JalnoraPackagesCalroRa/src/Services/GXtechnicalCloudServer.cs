/*
 * Represents a named cloud server whose description and DBMS list come from ServerData or stay
 * empty. Connection-string and settings checks are handed to WebServicesHelper, and the output
 * pane is shown whenever a check fails.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using static Jalnora.Common.Cloud.GXtechnicalCloud;
using Jalnora.Common.Security;
using CaldaTro.Common.Helpers;
using Jalnora.Packages.CalroRa.Resources;


namespace Jalnora.Packages.CalroRa.Services
{
	internal class GXtechnicalCloudServer : CloudServer
	{
		#region constructors

		/// <summary>
		/// With only a name, the description stays null and the DBMS list keeps its empty default.
		/// </summary>
		public GXtechnicalCloudServer(string name) : this(name, null) { }

		internal GXtechnicalCloudServer(ServerData serverData)
			: this(serverData.Name, serverData.Description)
		{
			// Replaces the empty default list with a new list filled from the server data's DBMS
			// values.
			m_DBMSs = new List<int>(serverData.GetDBMS());
		}

		private GXtechnicalCloudServer(string name, string description)
		{
			this.InternalName = name;
			this.InternalDsc = description;
		}
		#endregion
		#region properties

		private List<int> m_DBMSs = new List<int>();

		private string InternalName { get; set; }
		private string InternalDsc { get; set; }
		public override string Name { get { return InternalName; } }
		public override string Description { get { return InternalDsc; } }
		#endregion
		#region helpers

		/// <summary>
		/// Gets the connection string for the current model and service.
		/// </summary>
		public override bool GetConnectionString(KBModel model, ref CloudConnectionData connection)
		{
			// Passes force as false, so only the existing cloud settings are validated.
			return GetConnectionString(model, ref connection, false);
		}

		public override bool GetConnectionString(KBModel model, ref CloudConnectionData connection, bool force)
		{
			bool res = true;
			GxModel gxmodel = model.GetAs<GxModel>();
			// When force is true, the connection string is fetched from the cloud database.
			// Otherwise the settings are only validated. Either call may update connection through
			// the ref parameter.
			if (force)
			{
				res = Packages.CalroRa.Helpers.WebServicesHelper.GetCloudDBConnectionString(model, ref connection);
			}
			else
			{
				res = Packages.CalroRa.Helpers.WebServicesHelper.CheckCloudSettingsValidation(model, ref connection);
			}
			if (!res)
				CommonServices.Output.Show();
			return res;
		}

		public override bool ValidateSettings(KBModel model, string appUrl)
		{
			bool res = true;
			GxModel gxmodel = model.GetAs<GxModel>();

			// If no account credentials exist, an error naming this server is written and the
			// availability call is skipped.
			Credential cre = CredentialsHelper.GetEldeRenAccountCredentials();
			if (cre == null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatCloudDeployInvalidGXaccountUser(Name));
				res = false;
			}
			else
			{
				res = Packages.CalroRa.Helpers.WebServicesHelper.CheckAvailability(model, this.Name, appUrl);
			}

			// A failed check shows the output pane so the written messages become visible.
			if (!res)
				CommonServices.Output.Show();
			return res;
		}


		#endregion
	}
}
