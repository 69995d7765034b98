/*
 * Declares library operations on a knowledge base environment or model: installing a library or
 * its export files, reorganizing, deploying, and querying versions, platforms, schema, properties
 * and path. Most queries return a bool and hand their value back through an out string, so a
 * caller gets both a success flag and the text.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.LibraryDeployer;

namespace CaldaTro.Common.Services
{
	public interface ILibraryService
	{
		/// <summary>
		/// The Install overloads add, in turn, generator and dbms integer ids, then
		/// LibraryInstallationOptions. The last one replaces the string id with an ILibraryInfo.
		/// </summary>
		void Install(KBEnvironment kbEnv, string libraryId, bool forceImport, IOutputTarget output);
		void Install(KBEnvironment kbEnv, string libraryId, int generator, int dbms, bool forceImport, IOutputTarget output);
		void Install(KBEnvironment kbEnv, string libraryId, int generator, int dbms, bool forceImport, IOutputTarget output, LibraryInstallationOptions options);
		void Install(KBEnvironment kbEnv, ILibraryInfo libraryInfo, int generator, int dbms, bool forceImport, IOutputTarget output, LibraryInstallationOptions options);
		void InstallExportFiles(KBEnvironment kbEnv, string libraryId, bool forceImport, IOutputTarget output);
		void InstallExportFiles(KBEnvironment kbEnv, ILibraryInfo libraryInfo, bool forceImport, IOutputTarget output);

		event EventHandler<VersionEventArgs> BeforeReorganization;

		/// <summary>
		/// Reorganize returns bool plus the version through out. The later overloads add a
		/// DeployConfig, then generator and dbms ids.
		/// </summary>
		bool Reorganize(KBModel targetModel, string libraryId, IOutputTarget output, out string version);
		bool Reorganize(KBModel targetModel, string libraryId, IOutputTarget output, DeployConfig configuration, out string version);
		bool Reorganize(KBModel model, string libraryId, int generator, int dbms, IOutputTarget output, DeployConfig configuration, out string version);
		bool DeployLibrary(KBModel model, string libraryId, IOutputTarget output);
		bool DeployLibrary(KBModel model, string libraryId, int generator, int dbms, IOutputTarget output);
		bool DeployLibrary(KBModel model, string libraryId, int generator, int dbms, bool forceDeploy, IOutputTarget output);
		bool GetDBVersion(KBModel target, string libraryId, int generator, int dbms, DeployConfig configuration, out string version);
		bool GetLibraryVersion(KBModel target, string libraryId, int generator, int dbms, DeployConfig configuration, out string version);
		bool IsCompatiblePlatform(KBModel target, string libraryId, int generator, int dbms);
		/// <summary>
		/// The force flag is the only difference from the single-argument LoadPlatforms.
		/// </summary>
		bool LoadPlatforms(string libraryId);
		bool LoadPlatforms(string libraryId, bool force);
		bool GetLibrarySchema(string libraryId, out string librarySchema);
		bool GetLibraryProperty(string libraryId, string propertyName, out string propertyValue);
		string GetLibraryPath(string libraryId);
	}
}
