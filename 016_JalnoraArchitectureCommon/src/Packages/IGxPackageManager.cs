/*
 * Declares the registry that holds IGxPackage instances and answers descriptor lookups. Lookups
 * cover objects, composable entities, parts, model parts, entities, categories and operations,
 * variously by Guid, by class or type name, or from an instance. It also tracks missing
 * descriptors per KB location and reserves output type ranges on behalf of packages. It installs
 * packages from a path, scans a directory into a catalog, and raises events around package
 * loading.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IGxPackageManager
	{
		string PackagesDirectory { get; set; }

		bool IsInitializingPackage { get; }

		void AddPackage(IGxPackage package);

		void RemovePackage(IGxPackage package);
		
		IGxPackage GetPackage(Guid idPackage);

		IEnumerable<IGxPackage> Packages { get; }

		KBObjectDescriptor GetKBObjectDescriptor(string objectClassName);

		KBObjectDescriptor GetKBObjectDescriptor(Guid objectClass);

		KBObjectDescriptor GetKBObjectDescriptor(KBObject kbObject);

		KBModelDescriptor GetKBModelDescriptor(KBModel model);

		KBComposableEntityDescriptor GetKBComposableEntityDescriptor(Guid type);

		KBComposableEntityDescriptor GetKBComposableEntityDescriptor(string objectClassName);

		KBComposableEntityDescriptor GetKBComposableEntityDescriptor(Entity entity);

		bool IsKBObject(Guid entityType);

		/// <summary>
		/// Gets the type of the entity descriptor.
		/// </summary>
		/// <param name="entityType">Type of the entity.</param>
		/// <returns>Descriptor associated to the entity type.</returns>
		DescriptorType GetDescriptorType(Guid entityType);

		/// <summary>
		/// Takes a KB location string together with the descriptor; GetMissingDescriptors below
		/// returns them as KBMissingDescriptor.
		/// </summary>
		void AddMissingTypeDescriptor(string kbLocation, IEntityDescriptor descriptor);

		IEnumerable<KBMissingDescriptor> GetMissingDescriptors();

		KBObjectPartDescriptor GetKBObjectPartDescriptor(string partTypeName);

		KBObjectPartDescriptor GetKBObjectPartDescriptor(Guid partType);

		KBModelPartDescriptor GetKBModelPartDescriptor(Guid partType);

		/// <summary>
		/// Matches the signature of IObjectTypeProvider.GetEntityReferenceDescription.
		/// </summary>
		string GetEntityReferenceDescription(KBModel model, EntityReference entityReference, EntityDescriptionMode mode);

		IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors();

		IEnumerable<KBComposableEntityDescriptor> GetComposableEntitiesDescriptors();

		IEnumerable<KBObjectPartDescriptor> GetKBObjectPartDescriptors();

		IEnumerable<KBModelPartDescriptor> GetKBModelPartDescriptors();

		IEnumerable<KBEntityDescriptor> GetKBEntitiesDescriptors();

		IEnumerable<KBObjectCategoryDescriptor> GetKBObjectCategoryDescriptors();

		IEnumerable<IExtensionManager> GetExtensionManagers();

		bool IsOutputTypeReserved(int outputType);

		bool IsOutputTypeVersionValid(int outputType, int versionId);

		/// <summary>
		/// A range is given as a starting outputType and a length, along with two flags and the
		/// owning packageId; the two methods above query by a single output type.
		/// </summary>
		void ReserveOutputTypeRange(int outputType, int length, bool stateDependent, bool versionIndependent,
			Guid packageId);

		IEnumerable<ReservedOutputType> ReservedOutputTypes();

		/// <summary>
		/// Both events use delegates that carry a package's name and Guid.
		/// </summary>
		event PackageLoadedHandler PackageLoaded;

		event BeforeInitializePackageHandler BeforeInitializePackage;

		bool InstallPackage(string packagePath);

		/// <summary>
		/// The one-argument overload omits the destination path; both overloads report success as a
		/// bool.
		/// </summary>
		bool InstallPackage(string packagePath, string destinationPath);

		/// <summary>
		/// Takes a catalog of packages to exclude, a directory path and an enabled flag, and
		/// returns a PackagesCatalog.
		/// </summary>
		PackagesCatalog ScanPackages(PackagesCatalog exclude, string path, bool enabled);

		int CompatibilityVersion { get; }

		KBOperationDescriptor GetOperationDescriptor(Guid operation);

		KBOperationDescriptor GetOperationDescriptor(string operationDescription);
	}
}
