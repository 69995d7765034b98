using System;
using System.IO;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Xunit;

// The object types the imports make, declared as the package that holds them declares them (the language
// package, part 092, which is not built yet), with their parts and the SDT structure's entities.
[assembly: KBObjectsDeclaration(typeof(SDT), typeof(Domain), typeof(ExternalObject))]
[assembly: KBObjectPartsDeclaration(typeof(SDTStructurePart), typeof(EXOStructurePart), typeof(HelpPart), typeof(DocumentationPart))]
[assembly: KBEntitiesDeclaration(typeof(CaldaTro.Common.Parts.SDT.SDTLevelEntity), typeof(CaldaTro.Common.Parts.SDT.SDTItemEntity))]

namespace Inspectors.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in and the business layer as the build tasks do
	/// (Jalnora.Core.Connector: services, package manager, the core package with the output service)
	/// with an empty packages folder and the IDE's host services, and adds a package holding the SDT,
	/// Domain and ExternalObject object types. Once for all the tests (the start enables the services).
	/// </summary>
	public sealed class BusinessLayer
	{
		public const string Collection = "Business layer";

		public StandInServer Server { get; private set; }

		public BusinessLayer()
		{
			Server = new StandInServer();
			HostServices.Register();
			string packages = Path.Combine(Path.GetTempPath(), "inspectors_packages");
			Directory.CreateDirectory(packages);
			Jalnora.Core.Connector.CustomStartBL(AppDomain.CurrentDomain.BaseDirectory, packages, false);
			ObjectTypes types = new ObjectTypes();
			GeneralPackageManager.Manager.AddPackage(types);
			GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);
		}

		[System.Runtime.InteropServices.Guid("8E0C4A51-2B7D-4F36-9C1A-5D3E7B2F4A90")]
		sealed class ObjectTypes : AbstractPackage
		{
			public ObjectTypes()
			{
				AddObjectType<SDT>();
				AddObjectType<Domain>();
				AddObjectType<ExternalObject>();
				AddPart<SDTStructurePart>();
				AddPart<EXOStructurePart>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
			}

			public override string Name
			{
				get { return "Inspectors.Tests.ObjectTypes"; }
			}
		}
	}

	[CollectionDefinition(BusinessLayer.Collection)]
	public class BusinessLayerCollection : ICollectionFixture<BusinessLayer>
	{
	}
}
