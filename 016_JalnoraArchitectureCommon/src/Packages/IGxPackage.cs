/*
 * Describes a package identified by Guid and name. It hands out providers for object types, model
 * parts, object parts, properties and operations, plus its declarations and a public flag.
 * Initialize takes the service provider, while PostInitialize, Install and Close take no input.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Definition;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IGxPackage
	{
		Guid Id { get; }
		string Name { get; }

		IObjectTypeProvider GetObjectTypeProvider();

		IModelPartTypeProvider GetModelPartTypeProvider();

		IObjectPartTypeProvider GetObjectPartTypeProvider();

		IPropertiesProvider GetPropertiesProvider();

		IOperationTypeProvider GetOperationTypeProvider();

		void Initialize(IGxServiceProvider services);

		void PostInitialize();

		void Install();

		IGxServiceProvider Services { set; }

		void Close();

		Package GetPackageDeclarations();

		bool IsPublic();
	}
}
