/*
 * Removes one entry from the KB catalog, either by location or by name. Execute runs
 * CheckArguments inside the output section, so a bad argument combination is shown there and makes
 * Execute return false instead of escaping the task.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Microsoft.Build.Framework;
using NormeTra.Common.Catalog;

namespace NormeTra.MsBuild.Tasks
{
	public class RemoveGXServerCatalogEntry:NormeTraTask
	{
		private string m_gxServerPath;
		private string m_serverKBAlias;
		private string m_kbLocation;

		/// <summary>
		/// Uri
		/// </summary>
		[Required]
		public string GXServerPath
		{
			get { return m_gxServerPath; }
			set { m_gxServerPath = value; }
		}

		/// <summary>
		/// Server KB Name
		/// </summary>
		public string ServerKBAlias
		{
			get { return m_serverKBAlias; }
			set { m_serverKBAlias = value; }
		}

		/// <summary>
		/// Server KB Location
		/// </summary>
		public string ServerKBLocation
		{
			get { return m_kbLocation; }
			set { m_kbLocation = value; }
		}

		public override bool Execute()
		{
			bool ok = false;
			try
			{
				CheckServiceAvailability();
				//Start a new session in the output console.
				OutputSubscribe();
				CommonServices.Output.StartSection(NormeTra.MsBuild.Tasks.Resources.Messages.RemoveFromCatalog, NormeTra.MsBuild.Tasks.Resources.Messages.RemoveFromCatalog);
				CheckArguments();
				

                // After CheckArguments exactly one of the two values is set, so exactly one of
                // these removals runs.
                if (!String.IsNullOrEmpty(ServerKBLocation))
				{
					KBCatalogService.RemoveLocation(ServerKBLocation);
				}

				if (!String.IsNullOrEmpty(ServerKBAlias))
				{
					KBCatalogService.RemoveName(ServerKBAlias);
				}

				ok = true;
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
			finally
			{
				CommonServices.Output.EndSection(NormeTra.MsBuild.Tasks.Resources.Messages.RemoveFromCatalog, NormeTra.MsBuild.Tasks.Resources.Messages.RemoveFromCatalog, ok);
				OutputUnsubscribe();
			}
			return ok;
		}

		/// <summary>
		/// Throws when both values are empty or when both are set. For example, ServerKBAlias
		/// "Sales" with no location passes, but adding a location as well fails.
		/// </summary>
		private void CheckArguments()
		{
			if (String.IsNullOrEmpty(ServerKBAlias) && String.IsNullOrEmpty(ServerKBLocation))
			{
				throw new Exception("Either 'ServerKBAlias' or 'ServerKBLocation' must be provided");
			}

			if (!String.IsNullOrEmpty(ServerKBAlias) && !String.IsNullOrEmpty(ServerKBLocation))
			{
				throw new Exception("'ServerKBAlias' and 'ServerKBLocation' must not be provided together. Enter only one of them.");
			}
		}
	}
}
