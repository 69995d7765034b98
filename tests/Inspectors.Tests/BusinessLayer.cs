using System;
using System.IO;
using Jalnora.KBStore.Tests;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in and the business layer as the build tasks do
	/// (Jalnora.Core.Connector: services, package manager, the core package with the output service)
	/// over the Packages folder beside the tests (the core objects' package 092 with the SDT, Domain and
	/// ExternalObject object types, the language package 158, the knowledge manager 097) with the IDE's
	/// host services. Once for all the tests (the start enables the services).
	/// </summary>
	public sealed class BusinessLayer
	{
		public const string Collection = "Business layer";

		public StandInServer Server { get; private set; }

		public BusinessLayer()
		{
			Server = new StandInServer();
			HostServices.Register();
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}
	}

	[CollectionDefinition(BusinessLayer.Collection)]
	public class BusinessLayerCollection : ICollectionFixture<BusinessLayer>
	{
	}
}
