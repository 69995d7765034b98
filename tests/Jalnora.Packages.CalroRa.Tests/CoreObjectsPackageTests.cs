using System;
using System.IO;
using System.Linq;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Layers.Common;
using Jalnora.KBStore.Tests;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.CalroRa.Tests
{
	/// <summary>
	/// Starts the business layer as the build tasks do (Jalnora.Core.Connector) over the Packages folder beside the
	/// tests, which holds 092.
	/// </summary>
	public sealed class BusinessLayer
	{
		public BusinessLayer()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}
	}

	public class CoreObjectsPackageTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public CoreObjectsPackageTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// The host finds the package in Packages/ and registers the services its declaration names (those the
		/// core's CalroRaServices and the KB's conversion ask for), and the object types it declares.
		/// </summary>
		[Fact]
		public void TheHostLoadsTheCoreObjectsPackageWithItsServicesAndObjectTypes()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.GetType().FullName == "Jalnora.Packages.CalroRa.Package");
			Assert.NotNull(CalroRaServices.Normalization);
			Assert.NotNull(CalroRaServices.Tables);
			Assert.NotNull(GxServiceManager.Services.GetService(CalroRaServicesGuid.SKBConversionService));
			Assert.NotNull(KBObjectDescriptor.Get<Transaction>());
			Assert.NotNull(KBObjectDescriptor.Get<Table>());
		}

		/// <summary>
		/// At its start the package loads the inspectors of Inspectors/ beside the program (the external-object
		/// importer's): the WSDL and JSON inspectors are found by their assembly attribute.
		/// </summary>
		[Fact]
		public void ThePackageLoadsTheExternalObjectInspectorsBesideTheProgram()
		{
			string[] inspectors = CalroRaServices.ExternalObjectInspector.Inspectors.Select(inspector => inspector.GetType().FullName).ToArray();
			Assert.Contains("Jalnora.EldeRen.Inspectors.WSDL.WsdlInspector", inspectors);
			Assert.Contains("Json2SDT.JsonInspector", inspectors);
		}
	}
}
