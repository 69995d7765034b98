using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Integrated security (GAM) setup for a KB: API definition, database deployment, tables,
	/// metadata and object permissions.
	/// </summary>
	public interface IIntegratedSecurityService
	{
		/// <summary>
		/// Defines the final Gam API, or makes sure it is up to date in case it is already defined.
		/// </summary>
		bool DefineAPI(KBEnvironment environment, bool force);

		/// <summary>
		/// Deploys the gam database.
		/// </summary>
		bool Deploy(KBModel target);
        /// <summary>
        /// forceTableCreation and rebuild widen a plain Deploy; DeploySettings carries the same
        /// choices in one object.
        /// </summary>
        bool Deploy(KBModel target, bool forceTableCreation, bool rebuild);
        bool Deploy(KBModel target, DeploySettings settings);

		/// <summary>
		/// Registers the specified object type.
		/// </summary>
		void RegisterType(Guid objectType);

		/// <summary>
		/// Returns true if the datastore is gam
		/// </summary>
		bool IsIntegratedSecurityDatastore(string datastoreName);

		/// <summary>
		/// The object references below are names used to route failed authentication or
		/// authorization, split by SD and Web.
		/// </summary>
		string ObjectOnAuthenticationFailureReferenceForSD { get; }
		string ObjectOnAuthenticationFailureReferenceForWeb { get; }
		string NotAuthorizedObjectReferenceForSD { get; }
		string NotAuthorizedObjectReferenceForWeb { get; }

		bool GetReorganizeGamDatabasePropertyValue(KBModel model);
		bool IsEnabledIntegratedSecurity(KBModel model);
		string ChangePasswordObjectReferenceForSD { get; }
		string CompleteUserDataObjectReferenceForSD { get; }

		/// <summary>
		/// CreateTables, InitializeMetadata and RegisterApplications each report success, so a
		/// caller can stop at the first failing step.
		/// </summary>
		bool CreateTables(KBModel model);
		bool InitializeMetadata(KBModel model);
		bool RegisterApplications(KBModel model);
		bool IsObjectTypeRegistered(KBObject kbObject);
		
		/// <summary>
		/// Launched before a delete-reorganize before performing the actual command.
		/// </summary>
		event EventHandler<VersionEventArgs> BeforeDBCreation;
		/// <summary>
		/// Permissions granted to an object by default; HasAutomaticPermissions tells whether they
		/// are created without user action.
		/// </summary>
		IEnumerable<ObjectPermissionDefinition> GetObjectDefaultPermissions(KBObject obj);
		bool HasAutomaticPermissions(KBObject obj);
    }
}
