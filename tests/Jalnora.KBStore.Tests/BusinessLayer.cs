using System;
using System.IO;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

// The object types the KB tests save, declared as the package that holds them declares them (the
// language package, part 092, which is not built yet), with their parts.
[assembly: KBObjectsDeclaration(typeof(Transaction), typeof(Attribute))]
[assembly: KBObjectPartsDeclaration(typeof(StructurePart), typeof(WebFormPart), typeof(WinFormPart), typeof(RulesPart), typeof(EventsPart),
	typeof(VariablesPart), typeof(HelpPart), typeof(DocumentationPart))]

namespace Jalnora.KBStore.Tests
{
	/// <summary>
	/// Starts the business layer as the build tasks do (Jalnora.Core.Connector: services, package
	/// manager, the core package) with an empty packages folder, and adds a package holding the
	/// Transaction and Attribute object types.
	/// </summary>
	public sealed class BusinessLayer
	{
		public BusinessLayer()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			string packages = Path.Combine(Path.GetTempPath(), "kbstore_packages");
			Directory.CreateDirectory(packages);
			Jalnora.Core.Connector.CustomStartBL(directory, packages, false);
			ObjectTypes types = new ObjectTypes();
			GeneralPackageManager.Manager.AddPackage(types);
			GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);
		}

		[System.Runtime.InteropServices.Guid("6C1B7E22-3F0A-4B51-9D1E-2B7F4C9A8E15")]
		sealed class ObjectTypes : AbstractPackage
		{
			public ObjectTypes()
			{
				AddObjectType<Transaction>();
				AddObjectType<Attribute>();
				AddPart<StructurePart>();
				AddPart<WebFormPart>();
				AddPart<WinFormPart>();
				AddPart<RulesPart>();
				AddPart<EventsPart>();
				AddPart<VariablesPart>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
			}

			public override string Name
			{
				get { return "KBStore.Tests.ObjectTypes"; }
			}
		}
	}
}
