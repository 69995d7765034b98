using System;
using System.IO;
using System.Linq;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Aldanix.BL.Tests
{
	[Collection(WorkflowBusinessLayerCollection.Collection)]
	public class AldanixFindsTests
	{
		readonly StandInServer m_Server;

		public AldanixFindsTests(StandInServer server, WorkflowBusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// Role sync export-then-import (066 BuildManager) writes the KB's roles for the security service first: no
		/// security program is here, so the first step fails and stops the sync, and RolesToGam.xml is left only when
		/// that first step was the export.
		/// </summary>
		[Fact]
		public void ExportThenImportRoleSyncExportsTheKBsRolesFirst()
		{
			KBConnectionInfo info = m_Server.NewKB("rolesync");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel target = DeployTests.AddNetEnvironment(kb);
				kb.DesignModel.SetPropertyValue("EnableIntegratedSecurity", true);
				string temp = KBModelHelper.GetWorkflowTempFullPath(KBModelHelper.GetWorkflowEnvironment(target));
				Directory.CreateDirectory(temp);

				// The workflow package declares no services, so its build manager is called as its build service calls it.
				Type manager = GeneralPackageManager.Manager.Packages.Single(p => p.GetType().FullName == "Jalnora.Aldanix.BL.AldanixPackage").GetType().Assembly.GetType("Jalnora.Aldanix.BL.Build.BuildManager");
				object instance = manager.GetProperty("Instance").GetValue(null);
				Assert.False((bool)manager.GetMethod("SynchronizeRolesWithGam").Invoke(instance, new object[] { target, null, false, false, AldanixGamSynchronizationType.EXPORT_THEN_IMPORT_BACKGROUND }));
				Assert.True(File.Exists(Path.Combine(temp, "RolesToGam.xml")));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
