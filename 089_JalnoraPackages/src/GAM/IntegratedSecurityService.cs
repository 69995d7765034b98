/*
 * Prepares and deploys the integrated-security library for a knowledge-base environment. It
 * installs the library API into the design model and builds a client config file from the GAM
 * datastore. It then reorganizes the GAM database tables, initializes the metadata and the
 * repository, writes application.gam and connection.gam, and registers main objects as
 * applications with their client ids and secrets. Deploy drives the whole sequence: it sets
 * CurrentModel and StatusData before Reorganize so that the libSrv_BeforeReorganization handler
 * can read them. Static fields cache library object references and the config template across
 * instances. Event subscriptions write and create permissions, clear the repository cache and
 * reset credentials on new KBs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Xml;
using Jalnora.Udm.Framework;
using Jalnora.LibraryDeployer;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Security.Cryptography;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using System.Linq;
using Jalnora.Packages.CalroRa.Services;
using Jalnora.Packages.GAM.Helpers;
using Jalnora.Packages.GAM.Interop;
using GeneXus.Utils;

namespace Jalnora.Packages.GAM
{
	/// <summary>
	/// The service owns the registered object types, the deploy-time state read by the
	/// reorganization handler, and the events that let subscribers cancel a deploy, react before
	/// the API is installed, or veto database creation.
	/// </summary>
	[Guid("4184A090-E24D-499e-9CCB-5DE88F36D7F8")]
	public class IntegratedSecurityService : AbstractService, IIntegratedSecurityService
	{
		/// <summary>
		/// Integer keys for the version-independent outputs this class stores per object or per
		/// environment. They are cast to int for the Load/Save output calls, so each value must
		/// stay distinct and unchanged, or earlier stored values would no longer be found.
		/// </summary>
		internal enum EntityOutputType
		{
			SecurityClientId = 1550,
			SecurityClientSecret = 1551,
			SecurityClientEncriptionKey = 1552,
			SecurityClientEnableAnonymousUser = 1553,
			/// <summary>
			/// Written by SaveApplicationChanges after each successful registration;
			/// NeedRegisterGamApplication compares its timestamp against the other client outputs.
			/// </summary>
			SecurityClientRegistrationDateTime = 1554,
			/// <summary>
			/// Saved on the environment model only after a fully successful Deploy; the timestamp
			/// alone is used later to load the previous model state.
			/// </summary>
			LastDeployDateTime = 1555
		}

		#region Instance variables

		/// <summary>
		/// Written into the environment directory, copied to the Java servlet directory and, for
		/// NetCore, into the bin folder; CreateTables and InitializeMetadata delete it.
		/// </summary>
		private const string CONNECTION_FILE_NAME = "connection.gam";
		/// <summary>
		/// Holds the ApplicationID of the design model; Deploy compares it on the next run to
		/// decide whether applications must be registered again.
		/// </summary>
		private const string APPLICATION_FILE_NAME = "application.gam";

		/// <summary>
		/// Object types whose main objects are treated as applications in RegisterApplications and
		/// IsObjectTypeRegistered; RegisterType keeps entries unique.
		/// </summary>
		readonly List<Guid> m_RegisteredTypes = new List<Guid>();

		#endregion

		#region Properties

		private List<Guid> RegisteredTypes
		{
			get { return m_RegisteredTypes; }
		}

		#endregion

		/// <summary>
		/// Every instance starts with the three device object types registered; more can be added
		/// later through RegisterType.
		/// </summary>
		public IntegratedSecurityService()
		{
			RegisterType(ObjClass.Dashboard);
			RegisterType(ObjClass.WorkWithDevices);
			RegisterType(ObjClass.SDPanel);
		}

		/// <summary>
		/// Unlike the two events below it carries no publication attribute, so only direct
		/// subscribers receive it. Having any subscriber also makes Deploy set
		/// ContinueOnDBVersionError.
		/// </summary>
		public event EventHandler<VersionEventArgs> BeforeDBCreation;

		/// <summary>
		/// A subscriber that sets Cancel makes Deploy return false before any output or file is
		/// touched.
		/// </summary>
		[EventPublication("event://Package/GAM/BeforeDeploy")]
		public event EventHandler<CancelEventArgs> BeforeDeploy;

		/// <summary>
		/// Raised with the KB and library versions just before Install; a subscriber can set
		/// ReloadSettings to make Deploy read SecurityInfoEntity again.
		/// </summary>
		[EventPublication("event://Package/GAM/BeforeInstallApi")]
		public event EventHandler<InstallApiEventArgs> BeforeInstallApi;

		#region Private Methods

		/// <summary>
		/// Forwards a reorganization request to BeforeDBCreation subscribers with a fresh argument
		/// object. That object pairs the library version stored in StatusData (null before the
		/// first Deploy) with the incoming DB version. Cancel is copied back so
		/// libSrv_BeforeReorganization can stop the database creation.
		/// </summary>
		private void OnBeforeDBCreation(VersionEventArgs args)
		{
			if (this.BeforeDBCreation != null)
			{
				string currentVersion = null;
				if (StatusData != null)
					currentVersion = StatusData.CurrentLibraryVersion;
				VersionEventArgs e = new VersionEventArgs(currentVersion, args.DBVersion);
				this.BeforeDBCreation(null, e);
				args.Cancel = e.Cancel;
			}
		}

		private void OnBeforeDeploy(CancelEventArgs arg)
		{
			if (BeforeDeploy != null)
				BeforeDeploy(null, arg);
		}

		private void OnBeforeInstallApi(InstallApiEventArgs args)
		{
			if (this.BeforeInstallApi != null)
			{
				this.BeforeInstallApi(null, args);
			}
		}

		#endregion

		#region IIntegratedSecurityService interface implementation

		/// <summary>
		/// Installs the library for the target model with IgnoreModelUpdate set, then asks the
		/// library service for the version actually present in the target model and stores it in
		/// SecurityInfoEntity. Failures inside Install or GetLibraryVersion propagate as
		/// exceptions; otherwise the result is true.
		/// </summary>
		public bool DefineAPI(KBEnvironment environment, bool force)
		{
			int generatorId, dbmsId;
			GetCompatiblePlatform(environment.TargetModel, out generatorId, out dbmsId);
			LibraryInstallationOptions options = new LibraryInstallationOptions();
			options.IgnoreModelUpdate = true;
			SecurityInfoEntity libraryInfo = SecurityInfoEntity.GetInstance(environment.DesignModel);
			Install(environment, libraryInfo, generatorId, dbmsId, force, CommonServices.Output, options);

			DeployConfig libraryConfig = new DeployConfig("GAM");
			string currentVersion;

			// Hay un caso borde, cuando estoy instalando la libreria y en desarrollo tengo mas de un target,
			// los SD estan copiados en una carpeta por target cada uno. Como esta exportación es 
			// "Definicion de API" y no "Modo Desarrollo", tengo que tomar la última, por lo que uso el resultado de importar la 
			// actualización. En una exportación MD (en este caso solo hay uno) en realidad no actualizo 
			// nada y nos indica que la versión es la misma
			if (CalroRaServices.Library.GetLibraryVersion(environment.TargetModel, GAMConstants.Values.MetadataLibraryName, generatorId,
				dbmsId, libraryConfig, out currentVersion))
			{
				// Version is overwritten only when the library reports a different value, and Save
				// runs only when the entity reports itself dirty.
				if (currentVersion != libraryInfo.Version)
					libraryInfo.Version = currentVersion;
			}

			if (libraryInfo.Dirty)
				libraryInfo.Save();

			return true;
		}

		/// <summary>
		/// Plain deploy: no rebuild and no forced table creation.
		/// </summary>
		public bool Deploy(KBModel environmentMdl)
		{
			return this.Deploy(environmentMdl, false, false);
		}

		/// <summary>
		/// Environment being reorganized; libSrv_BeforeReorganization dereferences it, so it must
		/// be set before Reorganize runs. Deploy and CreateTables clear it afterwards.
		/// </summary>
		private KBModel CurrentModel { get; set; }
		/// <summary>
		/// Versions and platform of the last Deploy, created before reorganization so that
		/// OnBeforeDBCreation can report the library version. InitializeGAMData then updates the
		/// same object.
		/// </summary>
		private GAMInitializationData StatusData { get; set; }

		/// <summary>
		/// DeploySettings takes rebuild first and forceTableCreation second, the reverse of this
		/// method's parameter order.
		/// </summary>
		public bool Deploy(KBModel environmentMdl, bool forceTableCreation, bool rebuild)
		{
			return this.Deploy(environmentMdl, new DeploySettings(rebuild, forceTableCreation));
		}

		/// <summary>
		/// Runs the full deployment inside one output section. Steps: config file, platform,
		/// library version, Install, optional Reorganize, optional data initialization, application
		/// and connection files, DeployLibrary. Application registration runs after the section
		/// closes. Each database step is skipped once retValue is false. Any exception inside the
		/// section turns retValue false and is reported as an error line. Success stamps
		/// LastDeployDateTime for the environment.
		/// </summary>
		public bool Deploy(KBModel environmentMdl, DeploySettings settings)
		{
			CancelEventArgs args = new CancelEventArgs();
			OnBeforeDeploy(args);
			if (args.Cancel)
				return false;

			// True only when integrated security is enabled in the design model and the
			// environment's ReorganizeGamDatabase property is set. When false, the database steps
			// are skipped, but files, library deployment and registration still run through their
			// own checks.
			bool reorgGAMDatabase = this.GetReorganizeGamDatabasePropertyValue(environmentMdl);

			bool retValue = true;
			// Starts false; it can become true when InitializeGAMData creates a repository or when
			// the application or connection file checks below detect a change. It is finally
			// passed to RegisterApplications.
			bool forcePgmRegistration = false;
			KBModel designMdl = environmentMdl.GetDesignModel();

			try
			{
				CommonServices.Output.Show("Build");
				CommonServices.Output.SelectOutput("Build");
				CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMInitialization);

				if (!reorgGAMDatabase)
				{
					CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.KbConfiguredToNotConnectWithGamDb);
				}

				// Get the current libary version, database version and model version.
				SecurityInfoEntity info = SecurityInfoEntity.GetInstance(designMdl);
				Dictionary<String, String> gamDBVersionByEnvironment = info.GamDbVersionsByEnvironments;
				string currentKBVersion = info.Version;

				// DB versions are kept per environment id in the design-model entity. A missing
				// entry gives null, and later that null always triggers Reorganize when
				// reorganization is enabled.
				string currentDBVersion = gamDBVersionByEnvironment.ContainsKey(environmentMdl.Id.ToString())
					? gamDBVersionByEnvironment[environmentMdl.Id.ToString()]
					: null;

				string currentLibraryVersion = null;

				// Create the metadata directory if doesn't exist.
				string metadataDir = Path.Combine(Path.Combine(KBModelHelper.GetFullPath(environmentMdl), GAMConstants.Values.Directory.LibraryMetadata), GAMConstants.Values.MetadataLibraryName);
				if (!Directory.Exists(metadataDir))
					Directory.CreateDirectory(metadataDir);

				GxModel gxEnvironmentModel = environmentMdl.GetAs<GxModel>();
				DeployConfig libraryConfig = new DeployConfig("GAM");
				libraryConfig.OverwriteConfigurationFile = false;
				libraryConfig.MetadataDir = metadataDir;
				libraryConfig.ForceCreateDB = settings.ForceTableCreation;
				// NoReorg holds only when table creation is not forced and the environment's
				// CS_REORG is "No". InitializeGAMData then takes its copy-credentials path instead
				// of initializing metadata.
				libraryConfig.NoReorg = !settings.ForceTableCreation && gxEnvironmentModel.Environment.Properties.GetPropertyValue<string>("CS_REORG") == "No";

				// Do not allow to continue if the GAM DB version does not match the XpzGAM exporter version file 
				string gamContinueOnDBVersionErrorValue;
				// Version mismatches are tolerated when a BeforeDBCreation subscriber exists or
				// when the user setting equals "true" ignoring case. A missing setting counts as
				// false.
				libraryConfig.ContinueOnDBVersionError = this.BeforeDBCreation != null ||
					(Jalnora.Common.Helpers.ConfigurationHelper.TryGetUserSetting(GAMConstants.Preferences.ContinueOnDBVersionError, out gamContinueOnDBVersionErrorValue) &&
					string.Compare(gamContinueOnDBVersionErrorValue, "true", StringComparison.InvariantCultureIgnoreCase) == 0);

				// Create CLIENT.EXE.CONFIG
				string gamConfigFile;
				// A config failure only clears retValue. The next steps still run, but GetHelper
				// then returns null and every later database step is skipped by its retValue
				// guard.
				if (!this.CreateConfigFile(environmentMdl, metadataDir, out gamConfigFile))
					retValue &= false;

				// Pelear el lock con Config.
				GeneXus.Configuration.Config.ConfigFileName = gamConfigFile;

				int generatorId, dbmsId;
				bool gamDBDatastoreExists;
				// gamDBDatastoreExists reports whether the environment defines the GAM datastore.
				// The platform ids fall back to the default datastore when it does not.
				this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId, out gamDBDatastoreExists);

				// Without a GAM datastore the library version is not read and stays null, which
				// forces Install below.
				if (gamDBDatastoreExists)
				{
					// Get current library and model version.
					CalroRaServices.Library.GetLibraryVersion(environmentMdl, GAMConstants.Values.MetadataLibraryName, generatorId, dbmsId,
						libraryConfig, out currentLibraryVersion);
				}

				// Subscribers see the version recorded in the KB and the one in the library
				// metadata. A reload picks up any changes they saved to SecurityInfoEntity.
				InstallApiEventArgs args2 = new InstallApiEventArgs(currentKBVersion, currentLibraryVersion);
				OnBeforeInstallApi(args2);
				if (args2.ReloadSettings)
				{
					info = SecurityInfoEntity.GetInstance(designMdl);
				}

				//If currentLibraryVersion < version, install
				Install(environmentMdl.Environment, info, generatorId, dbmsId, !gamDBDatastoreExists || currentKBVersion != currentLibraryVersion, CommonServices.Output, null);

				//If there is any need to save it to the KB
				if (info.Version != currentLibraryVersion)
					info.Version = currentLibraryVersion;


				// Persists the version copied from the library only when the entity changed.
				if (info.Dirty)
					info.Save();


				// If it is a new GAM datastore, read the platform and the library version again.
				if (!gamDBDatastoreExists)
				{
					// After installing into an environment with no GAM datastore, the platform and
					// version are read again so later steps use real values instead of the null
					// version.
					this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId, out gamDBDatastoreExists);
					CalroRaServices.Library.GetLibraryVersion(environmentMdl, GAMConstants.Values.MetadataLibraryName, generatorId, dbmsId,
						libraryConfig, out currentLibraryVersion);
				}

				// From here until Reorganize finishes, the handler and OnBeforeDBCreation read
				// this model and StatusData.
				this.CurrentModel = environmentMdl;
				this.StatusData = new GAMInitializationData();
				this.StatusData.CurrentLibraryVersion = currentLibraryVersion;
				this.StatusData.CurrentKBVersion = currentKBVersion;
				this.StatusData.GeneratorId = generatorId;
				this.StatusData.DbmsId = dbmsId;
				this.StatusData.ForcePgmRegistration = forcePgmRegistration;

				// Create GAM Tables if required.
				if (reorgGAMDatabase)
				{
					// Reorganization runs when no DB version is recorded or it differs from the
					// library's, e.g. recorded "3" with library "4". Reorganize returns the
					// resulting version in currentDBVersion.
					if (string.IsNullOrEmpty(currentDBVersion) || currentDBVersion != currentLibraryVersion)
					{
						ILibraryService libSrv = CalroRaServices.Library;
						// The handler is attached only for this call. Removing it with a new
						// delegate instance works because delegates with the same target and
						// method compare equal.
						libSrv.BeforeReorganization += new EventHandler<VersionEventArgs>(libSrv_BeforeReorganization);
						retValue = retValue && libSrv.Reorganize(environmentMdl, GAMConstants.Values.MetadataLibraryName,
							generatorId, dbmsId, CommonServices.Output, libraryConfig, out currentDBVersion);
						libSrv.BeforeReorganization -= new EventHandler<VersionEventArgs>(libSrv_BeforeReorganization);
					}
				}

				// Cleared once reorganization is over; StatusData is kept for InitializeGAMData
				// below.
				this.CurrentModel = null;


				// Returns null when an earlier step failed. Every later use of dbmsHelper sits
				// behind a retValue check.
				DbmsHelper dbmsHelper = GetHelper(environmentMdl, dbmsId, retValue);
				// Remains null unless repository creation or GetConnectionFileContent supplies the
				// XML for connection.gam.
				String connectionFileContent = null;

				// Initialize metadata if required.
				if (retValue && reorgGAMDatabase)
				{

					// The same object as StatusData. InitializeGAMData may update versions, the
					// connection content and the registration flag, and these are copied back into
					// the locals.
					GAMInitializationData data = this.StatusData;
					data.CurrentDBVersion = currentDBVersion;
					data.ConnectionFileContent = connectionFileContent;
					retValue &= this.InitializeGAMData(environmentMdl, info, libraryConfig, dbmsHelper, data, settings.ForceBuild);

					currentDBVersion = data.CurrentDBVersion;
					currentKBVersion = data.CurrentKBVersion;
					forcePgmRegistration = data.ForcePgmRegistration;
					connectionFileContent = data.ConnectionFileContent;

				}

				// The .gam files are produced only while the deployment is still successful.
				if (retValue)
				{
					//--if parameters RepositoryId or WorkingEnvironmentID are modified program and user applications should be registered
					// Create APPLICATION.GAM
					string envPath = KBModelHelper.GetFullPath(gxEnvironmentModel.Environment);
					string gamApplicationFile = Path.Combine(envPath, APPLICATION_FILE_NAME);

					// application.gam is rewritten when it is missing or when its ApplicationId
					// node differs, ignoring case, from the design model's ApplicationID property.
					if (!forcePgmRegistration)
					{
						if (File.Exists(gamApplicationFile))
						{
							XmlDocument gamApplicationDocument = new XmlDocument();
							// A null resolver keeps XmlDocument from fetching external DTDs or
							// entities while loading the file.
							gamApplicationDocument.XmlResolver = null;
							gamApplicationDocument.Load(gamApplicationFile);
							forcePgmRegistration = string.Compare(Jalnora.Common.Helpers.Xml.XmlNodeHelper.ReadStr(gamApplicationDocument.DocumentElement, GAMConstants.Values.Nodes.ApplicationId),
								designMdl.GetPropertyValue<string>(GAMConstants.Properties.Model.ApplicationID), StringComparison.InvariantCultureIgnoreCase) != 0;
						}
						else
						{
							forcePgmRegistration = true;
						}
					}

					if (forcePgmRegistration)
					{
						try
						{
							CommonServices.Output.AddText(Jalnora.Packages.GAM.Resources.Messages.CreatingApplicationFile);

							if (!Directory.Exists(envPath))
								Directory.CreateDirectory(envPath);

							XmlWriterSettings settings2 = new XmlWriterSettings();
							settings2.Indent = true;
							using (var writer = XmlWriter.Create(gamApplicationFile, settings2))
							{
								// WriteRaw emits the string unescaped, so the file is exactly this
								// element with the ApplicationID value inserted as is.
								writer.WriteRaw(string.Format("<Application><Id>{0}</Id></Application>", designMdl.GetPropertyValue<string>(GAMConstants.Properties.Model.ApplicationID)));
							}

							CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.Success);
						}
						catch (Exception ex)
						{
							CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.Failed);
							DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotCreateApplicationFile, ex.GetBaseException().Message, MessageLevel.Warning);
						}
					}

					// Create CONNECTION.GAM
					string gamConnectionFile = Path.Combine(envPath, CONNECTION_FILE_NAME);

					// When nothing has forced registration yet, connection.gam is checked for
					// staleness against the previous deploy.
					if (!forcePgmRegistration)
					{
						// If it is a file connection, it depends only on the properties
						if (File.Exists(gamConnectionFile))
						{
							DateTime timestamp;
							byte[] modelInfo;
							// With a recorded last deploy, the model is loaded as it was at that
							// time. Registration is forced when RepositoryId changed (ignoring
							// case) or the connection user name or password changed (ordinal).
							// With no recorded deploy the flag stays false; a missing previous
							// model forces it.
							if (environmentMdl.LoadVersionIndependentOutput((int)EntityOutputType.LastDeployDateTime, 0, out timestamp, out modelInfo))
							{
								KBModel prevModel = environmentMdl.KB.GetModel(environmentMdl.GetDesignModel(), environmentMdl.Key, timestamp);
								if (prevModel != null)
								{
									forcePgmRegistration =
										string.Compare(prevModel.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId),
													  environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId),
													  StringComparison.InvariantCultureIgnoreCase) != 0 ||
										string.CompareOrdinal(prevModel.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName),
													  environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName)) != 0 ||
										string.CompareOrdinal(prevModel.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword),
													  environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword)) != 0;


								}
								else
									forcePgmRegistration = true;
							}
						}
						// If not, it was generated when GAM was initialized.
						else
						{
							// Without the file, registration is forced only if initialization did
							// not already supply the connection content.
							if (string.IsNullOrEmpty(connectionFileContent))
							{
								forcePgmRegistration = true;
							}
						}
					}


					// The connection content is fetched from the database only when reorganization
					// is enabled, so without it an existing connection.gam is left untouched.
					if (forcePgmRegistration)
					{
						if (reorgGAMDatabase)
						{
							IGxCollection connectionErrors = null;
							bool ok = false;
							try
							{
								CommonServices.Output.AddText(Jalnora.Packages.GAM.Resources.Messages.CreatingConnectionFile);
								if (this.NoReorgServerTablesIsSetted(environmentMdl))
								{
									CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.NoReorgAndGeneratingConnectionFile);
								}

								ok = dbmsHelper.GetConnectionFileContent(environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId), out connectionFileContent, out connectionErrors);
							}
							catch (Exception ex)
							{
								DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotCreateConnectionFile, ex.GetBaseException().Message, MessageLevel.Warning);
							}
							finally
							{
								// Runs after success or exception; ok stays false when
								// GetConnectionFileContent throws, so the failure line is written
								// in both cases.
								if (!ok)
								{
									dbmsHelper.DisplayMessages(connectionErrors, 1, MessageLevel.Warning);
									CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.Failed);
								}
								else
								{
									CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.Success);
								}
							}

						}
					}

					// The content is parsed before saving, so malformed XML is reported as a
					// warning and no file is written.
					if (!string.IsNullOrEmpty(connectionFileContent))
					{
						try
						{
							if (!Directory.Exists(envPath))
								Directory.CreateDirectory(envPath);

							XmlDocument document = new XmlDocument();
							document.XmlResolver = null;
							document.LoadXml(connectionFileContent);
							document.Save(gamConnectionFile);
						}
						catch (Exception ex)
						{
							DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotCreateConnectionFile, ex.GetBaseException().Message, MessageLevel.Warning);
						}
					}


					try
					{
						// Both copies do nothing for generators other than Java; failures become
						// warnings and leave retValue unchanged.
						this.CopyFileToAppWebDir(gxEnvironmentModel, gamApplicationFile, APPLICATION_FILE_NAME);
					}
					catch (Exception ex)
					{
						DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotReplicateApplicationFileToJavaServer, ex.GetBaseException().Message, MessageLevel.Warning);
					}

					try
					{
						this.CopyFileToAppWebDir(gxEnvironmentModel, gamConnectionFile, CONNECTION_FILE_NAME);
					}
					catch (Exception ex)
					{
						DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotReplicateConnectionFileToJavaServer, ex.GetBaseException().Message, MessageLevel.Warning);
					}
					// For NetCore both .gam files are also copied, overwriting, into a bin folder
					// next to connection.gam. This happens only when connection.gam exists, and
					// each copy reports its own failure.
					if (gxEnvironmentModel.Environment.Generator == (int)GeneratorType.NetCore && File.Exists(gamConnectionFile))
					{

						var pathName = Path.Combine(Path.GetDirectoryName(gamConnectionFile), "bin");
						if (!Directory.Exists(pathName))
							Directory.CreateDirectory(pathName);
						string dest = Path.Combine(pathName, Path.GetFileName(gamApplicationFile));

						try
						{
							File.Copy(gamApplicationFile, dest, true);
						}
						catch (Exception ex)
						{
							DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotCreateApplicationFile, ex.GetBaseException().Message, MessageLevel.Warning);

						}
						dest = Path.Combine(pathName, Path.GetFileName(gamConnectionFile));
						try
						{
							File.Copy(gamConnectionFile, dest, true);
						}
						catch (Exception ex)
						{
							DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotCreateConnectionFile, ex.GetBaseException().Message, MessageLevel.Warning);

						}
					}
				}
				// The library is deployed last and only if every earlier step succeeded.
				retValue = retValue && CalroRaServices.Library.DeployLibrary(environmentMdl, GAMConstants.Values.MetadataLibraryName, gxEnvironmentModel.Environment.Generator, dbmsId, settings.ForceBuild, CommonServices.Output);

			}
			catch (Exception ex)
			{
				// Any unexpected exception fails the whole deploy; the finally closes the section
				// with this result.
				retValue = false;
				CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
			}
			finally
			{
				CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMInitialization, retValue);
			}

			// Registration runs outside the initialization section. It is forced when files
			// changed or ForceBuild is set, and passes createConfig false because the config file
			// was already written above.
			retValue = retValue && this.RegisterApplications(environmentMdl, forcePgmRegistration || settings.ForceBuild, false, settings.MainObject); //current gam - device common area for current kb

			if (retValue)
			{
				// Since deployment finished correctly, we must update the output for current environment.
				environmentMdl.SaveVersionIndependentOutput((int)EntityOutputType.LastDeployDateTime, 0, DateTime.UtcNow, new byte[0]);
			}

			// Called with true whatever the deploy result, and its return value is not used.
			PermissionSpecifier.GetSecurityDirectory(designMdl.KB, true); //Public objects

			return retValue;
		}

		/// <summary>
		/// Runs inside Reorganize while CurrentModel is set. It acts only when the event carries an
		/// empty Version. After BeforeDBCreation subscribers have had their chance to cancel, a
		/// cloud-deployed environment must pass the connection string check for the GAM datastore
		/// or the reorganization is cancelled. When the check passes outside the technical cloud
		/// and no DB version exists, the database is created first.
		/// </summary>
		private void libSrv_BeforeReorganization(object sender, VersionEventArgs e)
		{
			if (!string.IsNullOrEmpty(e.Version))
				return;

			OnBeforeDBCreation(e);
			if (e.Cancel)
				return;

			GxModel currentMdl = this.CurrentModel.GetAs<GxModel>();
			if (currentMdl != null && currentMdl.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
				string webPath = currentMdl.Environment.Properties.GetPropertyValue<string>("DEPLOY_WEBROOT");

				CloudConnectionData connData = new CloudConnectionData(CloudConnectionData.DBTypes.GAM);
				if (CloudHelper.CheckConnectionString(CurrentModel, GAMConstants.Values.GAMDataStoreName, ref connData, true))
				{
					if (!CloudHelper.UseGXtechnicalCloud() && string.IsNullOrEmpty(e.DBVersion))
					{
						// Crear BD en Cloud
						string error = string.Empty;
						// The error text filled by CreateDB is not examined afterwards.
						CalroRa.Services.RunServices.DeployCloudHelper.CreateDB(webPath, currentMdl.DataStore.Dbms, connData.DBName, connData.DBUserName, connData.DBUserPassword, ref error);
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Copies a .gam file into the Java web application directory. It truncates the SERVLET_DIR
		/// location at the first case-insensitive occurrence of the Classes value, e.g. a location
		/// of "/srv/app/" followed by that value yields "/srv/app/". An index of 0 or a missing
		/// value leaves the location unchanged. Nothing happens for other generators or an empty
		/// location.
		/// </summary>
		private void CopyFileToAppWebDir(GxModel gxModel, string fullFileName, string fileName)
		{
			// Copy ".gam" files to the Java web application directory.
			if (gxModel.Environment.Generator == (int)GeneratorType.Java)
			{
				DirectoryType directory = gxModel.Environment.Properties.GetPropertyValue<DirectoryType>("SERVLET_DIR");
				if (directory != null && !string.IsNullOrEmpty(directory.Location))
				{
					string destinationPath = directory.Location;
					string originalDir = directory.Location;
					int index = destinationPath.IndexOf(GAMConstants.Values.Classes, StringComparison.InvariantCultureIgnoreCase);
					if (index > 0)
					{
						destinationPath = destinationPath.Remove(index);
					}
					if (!Directory.Exists(destinationPath))
						Directory.CreateDirectory(destinationPath);

					string destinationFileName = Path.Combine(destinationPath, fileName);
					bool exists = File.Exists(destinationFileName);
					// An existing destination is replaced only when its last write time is earlier
					// than the source's.
					if (!exists || File.GetLastWriteTimeUtc(destinationFileName) < File.GetLastWriteTimeUtc(fullFileName))
					{
						// Deleting first ensures a read-only or locked old copy fails here before
						// the overwrite attempt.
						if (exists)
							File.Delete(destinationFileName);
						File.Copy(fullFileName, destinationFileName, true);
					}
					string destinationFileNameInOriginalPath = Path.Combine(originalDir, fileName);
					// When the location was truncated, any copy left directly in SERVLET_DIR is
					// removed so only the truncated directory holds the file. The comparison is an
					// ordinal string comparison.
					if (originalDir != destinationPath && File.Exists(destinationFileNameInOriginalPath))
						File.Delete(destinationFileNameInOriginalPath);
				}
			}
		}

		/// <summary>
		/// Forces creation of the GAM tables through Reorganize with ForceCreateDB set. It then
		/// deletes connection.gam so the next Deploy regenerates it. When reorganization is
		/// disabled or CS_REORG is "No", only an error line is written and nothing else runs.
		/// </summary>
		public bool CreateTables(KBModel environmentMdl)
		{
			CommonServices.Output.Show("Build");
			CommonServices.Output.SelectOutput("Build");
			CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMTablesCreation);

			bool retValue = true;
			KBModel designMdl = environmentMdl.GetDesignModel();
			ILibraryService libSrv = null;

			if (!GetReorganizeGamDatabasePropertyValue(environmentMdl))
			{
				CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.NoCreatedGamTablesWithoutConnection + " " + Jalnora.Packages.GAM.Resources.Messages.KbConfiguredToNotConnectWithGamDb);
			}
			else if (environmentMdl.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("CS_REORG") == "No")
			{
				CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.FormatGAMTableCreationDisabled(environmentMdl.GetAs<GxModel>().Environment.Properties.GetPropertyDescriptor("CS_REORG").DisplayName));
			}
			else
			{
				try
				{
					string metadataDir = Path.Combine(Path.Combine(KBModelHelper.GetFullPath(environmentMdl), GAMConstants.Values.Directory.LibraryMetadata), GAMConstants.Values.MetadataLibraryName);
					if (!Directory.Exists(metadataDir))
						Directory.CreateDirectory(metadataDir);

					// Unlike Deploy, this configuration is named after the GAM datastore constant.
					DeployConfig libraryConfig = new DeployConfig(GAMConstants.Values.GAMDataStoreName);
					libraryConfig.OverwriteConfigurationFile = false;
					libraryConfig.MetadataDir = metadataDir;
					libraryConfig.ForceCreateDB = true;

					// Create CLIENT.EXE.CONFIG
					string gamConfigFile;
					if (!this.CreateConfigFile(environmentMdl, metadataDir, out gamConfigFile))
						retValue &= false;

					// Pelear el lock con Config.
					GeneXus.Configuration.Config.ConfigFileName = gamConfigFile;

					int generatorId, dbmsId;
					bool gamDBDatastoreExists;
					this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId, out gamDBDatastoreExists);

					// Thrown and caught just below, so a missing GAM datastore ends as a false
					// result with the message as an error line.
					if (!gamDBDatastoreExists)
						throw new GxException("'GAM' datastore does not exist");

					// Create GAM Tables.
					string currentDBVersion = null;

					// The model must be set before subscribing because the handler reads it during
					// Reorganize. The finally clears it and detaches the handler only if the
					// subscription was reached.
					this.CurrentModel = environmentMdl;
					libSrv = CalroRaServices.Library;
					libSrv.BeforeReorganization += new EventHandler<VersionEventArgs>(libSrv_BeforeReorganization);
					retValue = retValue && libSrv.Reorganize(environmentMdl, GAMConstants.Values.MetadataLibraryName,
						generatorId, dbmsId, CommonServices.Output, libraryConfig, out currentDBVersion);

					// Remove CONNECTION.GAM file.
					RemoveConnectionFile(environmentMdl);

				}
				catch (Exception ex)
				{
					retValue = false;
					CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
				}
				finally
				{
					this.CurrentModel = null;
					if (libSrv != null)
					{
						libSrv.BeforeReorganization -= new EventHandler<VersionEventArgs>(libSrv_BeforeReorganization);
					}
				}
			}

			CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMTablesCreation, retValue);
			return retValue;
		}

		/// <summary>
		/// Rebuilds the GAM metadata for an environment without reorganizing. It reads the library
		/// and DB versions, runs InitializeGAMData with a new state object, then deletes
		/// connection.gam. Errors are written to the output section and give false.
		/// </summary>
		public bool InitializeMetadata(KBModel environmentMdl)
		{
			CommonServices.Output.Show("Build");
			CommonServices.Output.SelectOutput("Build");
			CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMMetadataInitialization);

			bool retValue = true;
			KBModel designMdl = environmentMdl.GetDesignModel();

			if (!GetReorganizeGamDatabasePropertyValue(environmentMdl))
			{
				CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.NotInitiatedGamMetadaWithoutConnection + " " + Jalnora.Packages.GAM.Resources.Messages.KbConfiguredToNotConnectWithGamDb);
			}
			else
			{
				try
				{
					string metadataDir = Path.Combine(Path.Combine(KBModelHelper.GetFullPath(environmentMdl), GAMConstants.Values.Directory.LibraryMetadata), GAMConstants.Values.MetadataLibraryName);
					if (!Directory.Exists(metadataDir))
						Directory.CreateDirectory(metadataDir);

					DeployConfig libraryConfig = new DeployConfig(GAMConstants.Values.GAMDataStoreName);
					libraryConfig.OverwriteConfigurationFile = false;
					libraryConfig.MetadataDir = metadataDir;

					// Create CLIENT.EXE.CONFIG
					string gamConfigFile;
					if (!this.CreateConfigFile(environmentMdl, metadataDir, out gamConfigFile))
						retValue &= false;

					// Pelear el lock con Config.
					GeneXus.Configuration.Config.ConfigFileName = gamConfigFile;

					// Get the current libary version, database version and model version.
					int generatorId, dbmsId;
					this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId);

					SecurityInfoEntity info = SecurityInfoEntity.GetInstance(designMdl);

					string currentLibVersion = null;
					string currentDBVersion = null;

					CalroRaServices.Library.GetLibraryVersion(environmentMdl, GAMConstants.Values.MetadataLibraryName, generatorId, dbmsId,
						libraryConfig, out currentLibVersion);

					string dbVersion;
					// Any failure reading the DB version is swallowed. currentDBVersion then stays
					// null, which InitializeGAMData treats as a request to create the repository.
					try
					{
						if (CalroRaServices.Library.GetDBVersion(environmentMdl, GAMConstants.Values.MetadataLibraryName, generatorId,
							dbmsId, libraryConfig, out dbVersion))
						{
							currentDBVersion = dbVersion;
						}
					}
					catch { }

					// Null when the config file failed, in which case the initialization block is
					// skipped and false is returned.
					DbmsHelper dbmsHelper = GetHelper(environmentMdl, dbmsId, retValue);
					if (retValue)
					{
						GAMInitializationData data = new GAMInitializationData();
						data.CurrentLibraryVersion = currentLibVersion;
						data.CurrentDBVersion = currentDBVersion;
						data.CurrentKBVersion = info.Version;
						data.GeneratorId = generatorId;
						data.DbmsId = dbmsId;

						retValue &= this.InitializeGAMData(environmentMdl, info, libraryConfig, dbmsHelper, data, true);

						// Remove CONNECTION.GAM file.
						this.RemoveConnectionFile(environmentMdl);
					}
				}
				catch (Exception ex)
				{
					retValue = false;
					CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
				}
			}

			CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMMetadataInitialization, retValue);
			return retValue;
		}

		/// <summary>
		/// Initializes GAM metadata and, when needed, creates the repository for one environment.
		/// It updates data and SecurityInfoEntity with the resulting DB version. With matching
		/// versions or NoReorg it only tries to copy credentials from another environment. The
		/// return value is false when metadata initialization or repository creation fails.
		/// </summary>
		private bool InitializeGAMData(KBModel environmentMdl, SecurityInfoEntity info, DeployConfig configuration, DbmsHelper dbmsHelper, GAMInitializationData data, bool rebuild)
		{
			bool retValue = true;
			KBModel designMdl = environmentMdl.GetDesignModel();
			string repositoryId = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId);
			Dictionary<String, String> gamDBVersionByEnvironment = info.GamDbVersionsByEnvironments;


			// Because && binds tighter than ||, the shortcut below runs when library, KB and DB
			// versions are equal with a non-empty DB version, or whenever NoReorg is set. Versions
			// "5","5","5" take it; "5","5","" do not.
			using (StandardOutputReader reader = new StandardOutputReader())
			{
				// Copy repository data from an existent environment
				if (data.CurrentLibraryVersion == data.CurrentKBVersion &&
					data.CurrentLibraryVersion == data.CurrentDBVersion && !string.IsNullOrEmpty(data.CurrentDBVersion) ||
					configuration.NoReorg)
				{
					// Its result is not checked; credentials are copied only when a matching
					// environment is found.
					this.CopyRepositoryDataFromExistentEnvironment(environmentMdl, repositoryId);

					if (retValue)
					{
						// Records the DB version for this environment only when it is missing or
						// different, avoiding needless saves.
						if ((!gamDBVersionByEnvironment.ContainsKey(environmentMdl.Id.ToString())
							|| gamDBVersionByEnvironment[environmentMdl.Id.ToString()] != data.CurrentDBVersion))
						{
							info.AddGamVersionByEnvironment(environmentMdl.Id.ToString(), data.CurrentDBVersion);
							info.Save();
						}
					}

					return retValue;
				}

				// Decided before initialization changes the DB version: an empty version means no
				// repository exists yet.
				bool createRepository = string.IsNullOrEmpty(data.CurrentDBVersion);

				KBVersion workVersion = designMdl.KBVersion;
				// The KB name is used alone when the version name matches it ignoring case;
				// otherwise both are joined. KB "Sales" with version "Sales" gives "Sales", with
				// version "Trunk" gives "Sales.Trunk".
				string workVersionFullName = string.Compare(workVersion.KB.Name, workVersion.Name, true) == 0
					? workVersion.Name
					: string.Format("{0}.{1}", workVersion.KB.Name, workVersion.Name);


				// Connection to dbms
				string curAdminUName = null;
				string curAdminUPwd = null;
				string curConnUName = null;
				string curConnUPwd = null;
				// Credentials are passed only when a user name is set. Otherwise both name and
				// password stay null for the administrator and for the connection user.
				string designPropValue = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName);
				if (!string.IsNullOrEmpty(designPropValue))
				{
					curAdminUName = designPropValue;
					curAdminUPwd = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserPassword);
				}
				designPropValue = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName);
				if (!string.IsNullOrEmpty(designPropValue))
				{
					curConnUName = designPropValue;
					curConnUPwd = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword);
				}

				string errors = null;

				try
				{
					CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMDataInitialization);

					// The out parameter replaces retValue, so a false result here skips repository
					// creation. The DB version is re-read because initialization can change it.
					dbmsHelper.ExecuteMetadataInitialization(repositoryId, workVersionFullName, workVersionFullName, curAdminUName, curAdminUPwd, curConnUName, curConnUPwd, out retValue, out errors);

					string dbVersion;

					CalroRaServices.Library.GetDBVersion(environmentMdl, GAMConstants.Values.MetadataLibraryName, data.GeneratorId, data.DbmsId, configuration, out dbVersion);
					data.CurrentDBVersion = dbVersion;


				}
				catch (Exception ex)
				{
					retValue = false;
					CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
					ExceptionManager.LogException(ex);
				}
				finally
				{
					// The collected error text is printed only on failure and before the section
					// closes.
					if (!retValue)
					{
						if (!string.IsNullOrEmpty(errors))
						{
							CommonServices.Output.AddErrorLine(errors);
						}
					}
					CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMDataInitialization, retValue);
				}

				// Create repository data
				if (retValue && createRepository)
				{
					IGxCollection createRepositoryErrorMessages = null;
					CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMRepositoryInitialization);
					try
					{
						CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.CreatingKBRepository);
						IGAMSdtRepositoryCreateNewSDT sdtRepositoryCreateNewSDT;

						// Repository creation returns the generated administrator and connection
						// credentials, which are stored on the environment model right away.
						retValue = dbmsHelper.ExecuteRepositoryCreation(repositoryId, workVersionFullName, workVersionFullName,
							curAdminUName, curAdminUPwd, curConnUName, curConnUPwd,
							out sdtRepositoryCreateNewSDT, out createRepositoryErrorMessages);
						if (retValue)
						{
							UpdateRepositoryData(environmentMdl, repositoryId, sdtRepositoryCreateNewSDT.AdministratorUserName,
								sdtRepositoryCreateNewSDT.AdministratorUserPassword, sdtRepositoryCreateNewSDT.ConnectionUserName,
								sdtRepositoryCreateNewSDT.ConnectionUserPassword);

							// When ApplicationID still holds its default, it is explicitly set to
							// null before the design model is saved.
							if (designMdl.IsPropertyDefault(GAMConstants.Properties.Model.ApplicationID))
								designMdl.SetPropertyValue(GAMConstants.Properties.Model.ApplicationID, null);

							designMdl.Save();
							// A new repository supplies the connection file content and forces
							// Deploy to rewrite the files and register applications.
							data.ConnectionFileContent = sdtRepositoryCreateNewSDT.ConnectionFileContent;
							data.ForcePgmRegistration = true;
						}
					}
					catch (Exception ex)
					{
						retValue = false;
						CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
					}
					finally
					{
						if (!retValue)
						{
							dbmsHelper.DisplayMessages(createRepositoryErrorMessages, 1);
						}
						CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMRepositoryInitialization, retValue);
					}
				}

				// The per-environment DB version is saved after success so the next Deploy can
				// skip reorganization.
				if (retValue && (!gamDBVersionByEnvironment.ContainsKey(environmentMdl.Id.ToString())
							|| gamDBVersionByEnvironment[environmentMdl.Id.ToString()] != data.CurrentDBVersion))
				{
					info.AddGamVersionByEnvironment(environmentMdl.Id.ToString(), data.CurrentDBVersion);
					info.Save();
				}


				if (retValue)
				{
					// Cloud cleanup runs only after a fully successful initialization.
					this.AfterGAMCreation(environmentMdl);
				}
			}

			return retValue;
		}

		/// <summary>
		/// Fills this environment's GAM credentials from another environment when both
		/// administrator and connection user names are still at their defaults. A candidate must
		/// share the RepositoryId, have a non-empty administrator name and connection password, and
		/// have a GAM datastore with the same CS_SERVER, CS_DBNAME and USER_ID. The first match
		/// wins and the method returns true.
		/// </summary>
		private bool CopyRepositoryDataFromExistentEnvironment(KBModel environmentMdl, string repositoryId)
		{
			// Connection to dbms
			bool copiedSuccess = false;
			if (environmentMdl.IsPropertyDefault(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName)
				&& environmentMdl.IsPropertyDefault(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName))
			{
				foreach (KBModel helperEnvMdl in 
					environmentMdl.KB.Models.Where(mdl => mdl.Type == ModelType.Environment &&
						mdl != environmentMdl &&
						mdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId) == repositoryId &&
						!string.IsNullOrEmpty(mdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName)) &&
						!string.IsNullOrEmpty(mdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword))))
				{

					// Candidates without a GAM datastore are skipped, and nothing is copied when
					// this environment has none.
					GxDataStore gamDataStore = helperEnvMdl.GetAs<GxModel>().DataStores.FirstOrDefault(ds => ds.DataStoreCategory.Name == GAMConstants.Values.GAMDataStoreName);
					if (gamDataStore != null)
					{
						GxDataStore thisGamDataStore = environmentMdl.GetAs<GxModel>().DataStores.FirstOrDefault(ds => ds.DataStoreCategory.Name == GAMConstants.Values.GAMDataStoreName);
						if (thisGamDataStore != null
							&& gamDataStore.Properties.GetPropertyValue<string>("CS_SERVER") == thisGamDataStore.Properties.GetPropertyValue<string>("CS_SERVER")
							&& gamDataStore.Properties.GetPropertyValue<string>("CS_DBNAME") == thisGamDataStore.Properties.GetPropertyValue<string>("CS_DBNAME")
							&& gamDataStore.Properties.GetPropertyValue<string>("USER_ID") == thisGamDataStore.Properties.GetPropertyValue<string>("USER_ID"))
						{
							this.UpdateRepositoryData(environmentMdl, repositoryId,
								helperEnvMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName),
								helperEnvMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserPassword),
								helperEnvMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName),
								helperEnvMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword));
							copiedSuccess = true;
							break;
						}
					}
				}
			}

			return copiedSuccess;
		}

		/// <summary>
		/// Stores the repository id and four credentials on the environment model and saves it. A
		/// repository id that ends up equal to the property's default is set back to null.
		/// </summary>
		private void UpdateRepositoryData(KBModel environmentMdl, string repositoryId, string adminUName, string adminUPwd, string connUName, string connUPwd)
		{
			environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.RepositoryId, repositoryId);
			if (environmentMdl.IsPropertyDefault(GAMConstants.Properties.Environment.RepositoryId))
			{
				environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.RepositoryId, null);
			}
			environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName, adminUName);
			environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserPassword, adminUPwd);
			environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName, connUName);
			environmentMdl.SetPropertyValue(GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword, connUPwd);

			environmentMdl.Save();
		}

		/// <summary>
		/// Deletes connection.gam from the environment directory. Failures become a warning naming
		/// the path, or the bare file name when the path could not be built.
		/// </summary>
		private void RemoveConnectionFile(KBModel model)
		{
			string file = CONNECTION_FILE_NAME;
			try
			{
				string envPath = KBModelHelper.GetFullPath(model.GetAs<GxModel>().Environment);
				file = Path.Combine(envPath, CONNECTION_FILE_NAME);
				if (File.Exists(file))
				{
					CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.FormatDeletingFile(file));
					File.Delete(file);
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.FormatCannotDeleteFileEx(file, ex.GetBaseException().Message));
			}
		}

		/// <summary>
		/// Public entry point that always forces registration and writes the config file first. It
		/// works on the target model of the given model's environment.
		/// </summary>
		public bool RegisterApplications(KBModel model)
		{
			bool retValue = true;

			KBModel environmentMdl = model.Environment.TargetModel;

			int generatorId, dbmsId;
			this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId);
			GetHelper(environmentMdl, dbmsId, retValue);
			retValue &= RegisterApplications(environmentMdl, true, true, null); //current gam - device common area for current kb
			return retValue;
		}

		/// <summary>
		/// Registers the KB itself and each main object of a registered type as GAM applications.
		/// Registration is skipped with a warning when the database connection is disabled. It
		/// collects objects whose client data changed and sends them in one
		/// ExecuteApplicationRegistration call. The stored secrets and keys are then updated and
		/// the ApplicationsSpecifier is saved. A login warning raised for mainObjKey fails the
		/// result.
		/// </summary>
		private bool RegisterApplications(KBModel environmentMdl, bool forceRegistration, bool createConfig, EntityKey mainObjKey)
		{
			CommonServices.Output.Show("Build");
			CommonServices.Output.SelectOutput("Build");
			CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMApplicationsRegistration);

			bool retValue = true;

			if (!GetReorganizeGamDatabasePropertyValue(environmentMdl))
			{
				CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.NotRegisteredGamApplicationsWithoutConnection + " " + Jalnora.Packages.GAM.Resources.Messages.KbConfiguredToNotConnectWithGamDb);
			}
			else
			{
				using (StandardOutputReader reader = new StandardOutputReader())
				{
					try
					{
						if (createConfig)
						{
							string metadataDir = Path.Combine(Path.Combine(KBModelHelper.GetFullPath(environmentMdl), GAMConstants.Values.Directory.LibraryMetadata), GAMConstants.Values.MetadataLibraryName);
							if (!Directory.Exists(metadataDir))
								Directory.CreateDirectory(metadataDir);

							// Create CLIENT.EXE.CONFIG
							string gamConfigFile;
							if (!this.CreateConfigFile(environmentMdl, metadataDir, out gamConfigFile))
								retValue &= false;

							// Pelear el lock con Config.
							GeneXus.Configuration.Config.ConfigFileName = gamConfigFile;
						}

						string repositoryId = environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId);

						int generatorId, dbmsId;
						this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId);

						DbmsHelper dbmsHelper = GetHelper(environmentMdl, dbmsId, retValue);

						KBModel currentMdl = environmentMdl.GetDesignModel();

						bool isApplicationUpdated = false;
						string applicationId = currentMdl.GetPropertyValue<string>(GAMConstants.Properties.Model.ApplicationID);

						// Counts registration attempts, so the NoReorg warning is printed once and
						// the no-applications message appears only when nothing was attempted.
						int objectConverted = 0;
						object loginWeb = currentMdl.GetPropertyValue("IntegratedSecurityLoginWeb");
						string modelLevelValue = currentMdl.GetPropertyValue<string>("IntegratedSecurityLevel");
						// "SecurityLow" maps to Authentication and "SecurityHigh" to
						// Authorization; any other value, including null, maps to None.
						CaldaTro.Common.Properties.MODEL.IntegratedSecurityLevel_Enum modelLevel = modelLevelValue == "SecurityLow"
							? CaldaTro.Common.Properties.MODEL.IntegratedSecurityLevel_Enum.Authentication
							: modelLevelValue == "SecurityHigh"
								? CaldaTro.Common.Properties.MODEL.IntegratedSecurityLevel_Enum.Authorization
								: CaldaTro.Common.Properties.MODEL.IntegratedSecurityLevel_Enum.None;
						if (modelLevel != CaldaTro.Common.Properties.MODEL.IntegratedSecurityLevel_Enum.None && loginWeb == null)
						{
							CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.FormatWrnNoLoginObjectSetted(currentMdl.GetPropertyDefinition("IntegratedSecurityLevel").DisplayName, modelLevel, currentMdl.GetPropertyDefinition("IntegratedSecurityLoginWeb").DisplayName));
						}

						if (retValue)
						{
							if (forceRegistration)
							{
								if (this.NoReorgServerTablesIsSetted(environmentMdl))
								{
									CommonServices.Output.AddWarningLine(string.Format(Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething, Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething_Applications));
								}

								try
								{
									// Counted before the call so the loop below does not repeat
									// the NoReorg warning already printed here.
									objectConverted++;
									CommonServices.Output.AddText(Jalnora.Packages.GAM.Resources.Messages.FormatRegisteringObject(environmentMdl.KB.Name));
									IGxCollection errorMsg;
									if (!dbmsHelper.ExecuteApplicationCreation(repositoryId, applicationId, environmentMdl, out errorMsg))
									{
										dbmsHelper.DisplayMessages(errorMsg, 0);
									}
									else
									{
										isApplicationUpdated = true;
									}
								}
								catch (Exception ex)
								{
									CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.FormatCannotRegisterApplication2(environmentMdl.KB.Name));
									ExceptionManager.LogException(ex);
								}
								finally
								{
									// A failed or throwing creation call leaves
									// isApplicationUpdated false, which fails the whole
									// registration.
									retValue = retValue && isApplicationUpdated;
									CommonServices.Output.AddLine(isApplicationUpdated ? Jalnora.Packages.GAM.Resources.Messages.Success : Jalnora.Packages.GAM.Resources.Messages.Failed);
								}
							}
						}

						string environmentGuid = environmentMdl.Guid.ToString();

						ApplicationsSpecifier applicationsSpecifier = new ApplicationsSpecifier(PermissionSpecifier.GetSecurityDirectory(currentMdl.KB), forceRegistration);
						// With no applications recorded yet, the KB's web application is added
						// with ApplicationID and the environment guid.
						if (applicationsSpecifier.ApplicationsCount == 0)
						{
							applicationsSpecifier.Add(applicationId, ApplicationsSpecifier.ApplicationType.Web, environmentGuid);
						}

						Dictionary<string, DbmsHelper.GAMApplication> applicationData = new Dictionary<string, DbmsHelper.GAMApplication>();
						Dictionary<string, AppInfo> appInfo = new Dictionary<string, AppInfo>();
						string warningAnonymousUser = null;
						string warningSD = null;
						// Off means no login warning has been recorded yet.
						MessageLevel warningSDMessageLevel = MessageLevel.Off;
						object loginSD = currentMdl.GetPropertyValue(GAMConstants.Properties.Model.ObjectLoginSD);
						foreach (KBObject kbObject in currentMdl.Objects.GetByPropertyValue(GAMConstants.Properties.Object.IsMain, true))
						{
							if (this.RegisteredTypes.Contains(kbObject.Type))
							{
								bool anonymousUserEnabled = kbObject.GetPropertyValue<bool>(GAMConstants.Properties.Object.AutoregisterAnonymousUser);
								if (!anonymousUserEnabled)
								{
									// A later object may replace a recorded warning, but once an
									// Error-level warning is stored no further check runs. A
									// warning is raised only when no device login object is set
									// and the object's level is not the none level.
									if (warningSD == null || warningSDMessageLevel != MessageLevel.Error)
									{
										if (loginSD == null)
										{
											string sdLLevel = kbObject.GetPropertyValue<string>(GAMConstants.Properties.Object.ObjectLevel);
											if (sdLLevel != GAMConstants.Values.NoneLevel)
											{
												warningSD = Jalnora.Packages.GAM.Resources.Messages.FormatSDLoginObjectRequired(kbObject.GetFullName(), Jalnora.Common.Enumeration.GetEnum<CaldaTro.Common.Properties.TRN.IntegratedSecurityLevel_Enum>(sdLLevel), kbObject.GetPropertyDefinition(GAMConstants.Properties.Object.ObjectLevel).DisplayName, currentMdl.GetPropertyDefinition(GAMConstants.Properties.Model.ObjectLoginSD).DisplayName);
												warningSDMessageLevel = kbObject.Key == mainObjKey ? MessageLevel.Error : MessageLevel.Warning;
											}
										}
									}
								}

								string appClientId;
								string appClientSecret;
								bool enableAnonymousUser;
								// Also creates and stores a default client id for objects that
								// have none.
								bool needChanges = this.NeedRegisterGamApplication(environmentMdl, kbObject, out appClientId, out appClientSecret, out enableAnonymousUser);

								// Only the first conflict is reported. The first object seen for a
								// client id is remembered; a later one with the same id but a
								// different anonymous-user flag or secret produces the warning.
								if (warningAnonymousUser == null)
								{
									if (appInfo.ContainsKey(appClientId))
									{
										AppInfo ai = appInfo[appClientId];
										if (ai.AutoregisterAnonymousUser != anonymousUserEnabled ||
											appClientSecret != ai.ClientSecret)
										{
											warningAnonymousUser = Jalnora.Packages.GAM.Resources.Messages.FormatDuplicatedClientIdAndDiffProps(kbObject.GetPropertyDescriptor(GAMConstants.Properties.Object.ClientId).DisplayName,
												kbObject.GetPropertyDescriptor(GAMConstants.Properties.Object.ClientSecret).DisplayName,
												"Auto-register Anonymous User");
										}
									}
									else
									{
										appInfo.Add(appClientId, new AppInfo(anonymousUserEnabled, appClientSecret));
									}
								}

								//If different AU or secrets are empty or force registration
								if (needChanges || enableAnonymousUser != anonymousUserEnabled || forceRegistration || string.IsNullOrEmpty(appClientSecret))
								{
									// Reached when stored outputs are newer than the last
									// registration, the stored anonymous flag differs from the
									// property, registration is forced, or no secret is stored.
									if (objectConverted == 0 && this.NoReorgServerTablesIsSetted(environmentMdl))
									{
										CommonServices.Output.AddWarningLine(string.Format(Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething, Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething_Applications));
									}

									objectConverted++;

									// The key is the object guid in "N" format (32 hex digits, no
									// hyphens), and the returned entries are looked up by this
									// key.
									string applicationGuid = GetGUIDKey(kbObject.Guid);
									applicationData.Add(applicationGuid, new DbmsHelper.GAMApplication { KBObject = kbObject, Name = kbObject.Name, ObjGuid = applicationGuid,
										EnableAnonymousUser = anonymousUserEnabled, Id = appClientId, Secret = appClientSecret});
								}
							}
						}

						// An Error-level login warning, raised only for mainObjKey, fails the
						// registration even though the remaining steps still run.
						if (warningSD != null)
						{
							CommonServices.Output.Add(new OutputError(warningSD, warningSDMessageLevel));
							if (warningSDMessageLevel == MessageLevel.Error)
								retValue = false;
						}
						if (warningAnonymousUser != null)
						{
							CommonServices.Output.AddWarningLine(warningAnonymousUser);
						}

						//Register changes for env in gam
						isApplicationUpdated = false;
						// The flag was reset so that this batch's outcome does not inherit the KB
						// application's result.
						if ((applicationData.Count > 0))
						{
							try
							{
								IList<IGAMSdtApplicationSDRegistrationInfo> entries;
								IGxCollection errors;
								if (!dbmsHelper.ExecuteApplicationRegistration(repositoryId, applicationData.Values.GetEnumerator(), out entries, out errors))
								{
									CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.CannotRegisterApplication);
									dbmsHelper.DisplayMessages(errors, 1);
								}
								else
								{
									foreach (var entry in entries)
									{
										// The returned guid is trimmed so it matches the key built
										// by GetGUIDKey.
										DbmsHelper.GAMApplication apps = applicationData[entry.ApplicationGuid.Trim()];
										KBObject kbo = (KBObject)apps.KBObject;
										SaveApplicationChanges(environmentMdl, kbo, entry.SecurityClientSecret, entry.SecurityClientEncryptionKey);
										applicationsSpecifier.Add(kbo.Type,entry.SecurityClientId, entry.ApplicationGuid.Trim());
										isApplicationUpdated = true;
									}
								}
							}
							catch (Exception ex)
							{
								CommonServices.Output.AddText(Jalnora.Packages.GAM.Resources.Messages.FormatExceptionDetail(ex.GetBaseException().Message));
								ExceptionManager.LogException(ex);
							}
							finally
							{
								// An empty entries list also leaves the flag false and marks the
								// registration as failed.
								retValue = retValue && isApplicationUpdated;
								CommonServices.Output.AddLine(isApplicationUpdated ? Jalnora.Packages.GAM.Resources.Messages.Success : Jalnora.Packages.GAM.Resources.Messages.Failed);
							}
						}

						// The specifier is saved even when registration failed, keeping any
						// applications it gained.
						applicationsSpecifier.Save();

						if (objectConverted == 0)
						{
							CommonServices.Output.AddLine(Jalnora.Packages.GAM.Resources.Messages.NoApplicationsForRegistration);
						}

					}
					catch (Exception ex)
					{
						retValue = false;
						CommonServices.Output.AddErrorLine(ex.GetBaseException().Message);
						ExceptionManager.LogException(ex);
					}
				}
			}

			CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMApplicationsRegistration, retValue);
			return retValue;
		}

		/// <summary>
		/// Duplicate registrations are ignored.
		/// </summary>
		public void RegisterType(Guid objectType)
		{
			if (!this.RegisteredTypes.Contains(objectType))
			{
				this.RegisteredTypes.Add(objectType);
			}
		}

		/// <summary>
		/// The name is compared with the GAM datastore name ignoring case.
		/// </summary>
		public bool IsIntegratedSecurityDatastore(string datastoreName)
		{
			return string.Compare(datastoreName, GAMConstants.Values.GAMDataStoreName, true) == 0;
		}

		/// <summary>
		/// Read once from the library properties and kept in a static field shared by all
		/// instances; while the library has no value, each call asks again.
		/// </summary>
		public string ObjectOnAuthenticationFailureReferenceForSD
		{
			get
			{
				string value;
				if (m_ObjectNameForSD == null && CalroRaServices.Library.GetLibraryProperty(GAMConstants.Values.MetadataLibraryName, GAMConstants.Values.ObjectOnAuthenticationFailureSD, out value))
				{
					m_ObjectNameForSD = value;
				}
				return m_ObjectNameForSD;
			}
		}

		public string ObjectOnAuthenticationFailureReferenceForWeb
		{
			get
			{
				string value;
				if (m_ObjectNameForWeb == null && CalroRaServices.Library.GetLibraryProperty(GAMConstants.Values.MetadataLibraryName, GAMConstants.Values.ObjectOnAuthenticationFailureWeb, out value))
				{
					m_ObjectNameForWeb = value;
				}
				return m_ObjectNameForWeb;
			}
		}

		/// <summary>
		/// These four properties share the same lazy static caching through LoadObjectReference.
		/// </summary>
		public string NotAuthorizedObjectReferenceForSD
		{
			get { return LoadObjectReference(ref m_NotAuthorizedObjNameForSD, GAMConstants.Values.NotAuthorizedSDObject); }
		}

		public string NotAuthorizedObjectReferenceForWeb
		{
			get { return LoadObjectReference(ref m_NotAuthorizedObjNameForWeb, GAMConstants.Values.NotAuthorizedWebObject); }
		}

		public string ChangePasswordObjectReferenceForSD
		{
			get { return LoadObjectReference(ref m_ChangePasswordObjNameForSD, GAMConstants.Values.ChangePasswordSDObject); }
		}

		public string CompleteUserDataObjectReferenceForSD
		{
			get { return LoadObjectReference(ref m_CompleteUserDataObjNameForSD, GAMConstants.Values.CompleteUserDataSDObject); }
		}

		#endregion

		#region Internal

		/// <summary>
		/// Both integrated security in the design model and the environment's ReorganizeGamDatabase
		/// flag must be true.
		/// </summary>
		public bool GetReorganizeGamDatabasePropertyValue(KBModel model)
		{
			bool gamDBReorganization = this.IsEnabledIntegratedSecurity(model)
				&& model.GetPropertyValue<bool>(GAMConstants.Properties.Environment.ReorganizeGamDatabase);
			return gamDBReorganization;
		}

		/// <summary>
		/// A null model gives false; otherwise the flag is read from the model's design model.
		/// </summary>
		internal static bool GAMIsEnabled(KBModel model)
		{
			return model != null && model.GetDesignModel().GetPropertyValue<bool>(GAMConstants.Properties.Model.EnableIntegratedSecurity);
		}

		public bool IsEnabledIntegratedSecurity(KBModel model)
		{
			return GAMIsEnabled(model);
		}

		#endregion

		#region Static Fields

		/// <summary>
		/// Static caches filled on first successful lookup; they are never reset, so a changed
		/// library value is not seen until the process restarts.
		/// </summary>
		static string m_ObjectNameForSD;
		static string m_ObjectNameForWeb;
		static string m_NotAuthorizedObjNameForSD;
		static string m_NotAuthorizedObjNameForWeb;
		static string m_ChangePasswordObjNameForSD;
		static string m_CompleteUserDataObjNameForSD;

		#endregion

		#region Private Methods

		/// <summary>
		/// Fills the given cache field on first success and returns it; a failed lookup returns
		/// null and is retried on the next call.
		/// </summary>
		private string LoadObjectReference(ref string member, string libPropertyName)
		{
			string value;
			if (member == null && CalroRaServices.Library.GetLibraryProperty(GAMConstants.Values.MetadataLibraryName, libPropertyName, out value))
			{
				member = value;
			}
			return member;
		}

		/// <summary>
		/// True for transactions, offline databases and the three device types. Web panels qualify
		/// only with a WEB_COMP value equal to PENo or PEYes. Procedures qualify when they are main
		/// with the HTTP call protocol, or web services exposed through SOAP or REST. Data
		/// providers qualify when they are web services.
		/// </summary>
		public bool HasAutomaticPermissions(KBObject obj)
		{
			if (obj.Type == ObjClass.Transaction)
				return true;

			if ((obj.Type == ObjClass.WebPanel) && (obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.WEB_COMP) == GAMConstants.Values.PENo || obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.WEB_COMP) == GAMConstants.Values.PEYes))
				return true;

			if ((obj.Type == ObjClass.Procedure) &&
				((obj.GetPropertyValue<bool>(GAMConstants.Properties.Object.IsMain) && obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.CallProtocol) == GAMConstants.Values.CallProtocolHTTP) ||
				(obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.IdISPRCWEBSERVICE) && (obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.SOAP) || obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.REST)))))
				return true;

			if ((obj.Type == ObjClass.DataProvider) && obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.IdISWEBSERVICE))
				return true;

			if (obj.Type ==ObjClass.Dashboard || obj.Type == ObjClass.WorkWithDevices || obj.Type == ObjClass.SDPanel)
				return true;

			if (obj.Type == ObjClass.OfflineDatabase)
				return true;

			return false;
		}


		/// <summary>
		/// An iterator, so nothing runs until enumeration. It yields permissions only for objects
		/// with automatic permissions whose security level equals SecurityHighLevel; every other
		/// object gives an empty sequence.
		/// </summary>
		public IEnumerable<ObjectPermissionDefinition> GetObjectDefaultPermissions(KBObject obj)
		{
			if (this.HasAutomaticPermissions(obj))
			{
				string programName = obj.QualifiedName.ToString();
				string securityLevel = obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityLevel);
				if (securityLevel == GAMConstants.Values.SecurityHighLevel) // Si es High Level trae todos los permisos para los objetos segun el tipo.
				{
					string prmName = obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.IntegratedSecurityPermissionPrefix);

					// A procedure yields up to two permissions: an interface one for SOAP/REST web
					// services and a plain one for a main HTTP procedure.
					if (obj.Type == ObjClass.Procedure)
					{
						if (obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.IdISPRCWEBSERVICE))
						{
							if (obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.SOAP) || obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.REST))
							{
								yield return new ObjectPermissionDefinition(
									prmName, obj.Description, 
									null, 
									ObjectPermissionDefinition.BasicType.All, 
									ObjectPermissionDefinition.CategoryType.Interface,
									programName);
							}
						}

						if (obj.GetPropertyValue<bool>(GAMConstants.Properties.Object.IsMain) && obj.GetPropertyValue<string>(GAMConstants.Properties.Environment.CallProtocol) == GAMConstants.Values.CallProtocolHTTP)
						{
							yield return new ObjectPermissionDefinition(
								prmName, 
								obj.Description, 
								programName);
						}
					}
					else if (obj.Type == ObjClass.DataProvider ||
						obj.Type == ObjClass.OfflineDatabase)
					{
						yield return new ObjectPermissionDefinition(
							prmName,
							obj.Description,
							null,
							ObjectPermissionDefinition.BasicType.All,
							ObjectPermissionDefinition.CategoryType.Interface,
							programName);
					}
					else if (obj.Type == ObjClass.WorkWithDevices || obj.Type == ObjClass.SDPanel)
					{
						ObjectPermissionDefinition sdPermission;
						// A device object under a transaction whose default prefix ends with the
						// work-with suffix gets that suffix removed and an interface permission,
						// e.g. prefix "X" plus the suffix becomes "X". Otherwise it gets a plain
						// permission marked as Interface.
						if (obj.Parent != null && obj.Parent.Type == ObjClass.Transaction && obj.IsPropertyDefault(GAMConstants.Properties.Environment.IntegratedSecurityPermissionPrefix) && prmName.EndsWith(GAMConstants.Values.PermissionWorkWithForSD))  //Webpanels de la transaccion tipo demanda compartida de informacion
						{
							prmName = prmName.Substring(0, prmName.Length - GAMConstants.Values.PermissionWorkWithForSD.Length);
							sdPermission = new ObjectPermissionDefinition(
								prmName,
								obj.Description,
								null,
								ObjectPermissionDefinition.BasicType.All,
								ObjectPermissionDefinition.CategoryType.Interface,
								programName);
						}
						else
						{
							sdPermission = new ObjectPermissionDefinition(
								prmName,
								obj.Description,
								programName);
							sdPermission.Category = ObjectPermissionDefinition.CategoryType.Interface;
						}
						yield return sdPermission;

					}
					else
					{
						// Every other type yields one base permission. A transaction also yields
						// Create, Update and Delete, plus four interface permissions when it is a
						// web service, giving four or eight in all.
						yield return new ObjectPermissionDefinition(
							prmName,
							obj.Description,
							programName);

						if (obj.Type == ObjClass.Transaction)
						{
							yield return new ObjectPermissionDefinition(
								prmName,
								obj.Description,
								ObjectPermissionDefinition.BasicType.Create,
								programName);
							yield return new ObjectPermissionDefinition(
								prmName,
								obj.Description,
								ObjectPermissionDefinition.BasicType.Update,
								programName);
							yield return new ObjectPermissionDefinition(
								prmName,
								obj.Description,
								ObjectPermissionDefinition.BasicType.Delete,
								programName);

							if (obj.GetPropertyValue<bool>(GAMConstants.Properties.Environment.IdISBCWEBSERVICE))
							{
								yield return new ObjectPermissionDefinition(
									prmName,
									obj.Description,
									null, 
									ObjectPermissionDefinition.BasicType.All,
									ObjectPermissionDefinition.CategoryType.Interface,
									programName);
								yield return new ObjectPermissionDefinition(
									prmName,
									obj.Description,
									null, 
									ObjectPermissionDefinition.BasicType.Create,
									ObjectPermissionDefinition.CategoryType.Interface,
									programName);
								yield return new ObjectPermissionDefinition(
									prmName,
									obj.Description,
									null, 
									ObjectPermissionDefinition.BasicType.Update,
									ObjectPermissionDefinition.CategoryType.Interface,
									programName);
								yield return new ObjectPermissionDefinition(
									prmName,
									obj.Description,
									null, 
									ObjectPermissionDefinition.BasicType.Delete,
									ObjectPermissionDefinition.CategoryType.Interface,
									programName);
							}
						}
					}
				}
			}
		}

		public bool IsObjectTypeRegistered(KBObject kbObject)
		{
			return RegisteredTypes.Contains(kbObject.Type);
		}

		/// <summary>
		/// Stores the registration results for one object. The secret is saved only when the
		/// object's ClientSecret property is empty, and the key only when it differs from the
		/// property; each saved value resets its property. The registration stamp is always written
		/// and is later compared by its timestamp.
		/// </summary>
		private void SaveApplicationChanges(KBModel environmentMdl, KBObject kbObject, string clientSecret, string encryptionKey)
		{
			if (string.IsNullOrEmpty(kbObject.GetPropertyValue<string>(GAMConstants.Properties.Object.ClientSecret)))
			{
				// Client Secret
				Entity.SaveEntityIndependentOutput(environmentMdl, kbObject.Key, (int)EntityOutputType.SecurityClientSecret, 0, DateTime.UtcNow, Jalnora.Common.Helpers.Convert.ToByteArray(clientSecret.Trim()));
				kbObject.ResetProperty(GAMConstants.Properties.Object.ClientSecret);
			}

			string encryptionKeyTrim = encryptionKey.Trim();
			if (kbObject.GetPropertyValue<string>(GAMConstants.Properties.Object.EncryptionKey) != encryptionKeyTrim)
			{
				Entity.SaveEntityIndependentOutput(environmentMdl, kbObject.Key, (int)EntityOutputType.SecurityClientEncriptionKey, 0, DateTime.UtcNow, Jalnora.Common.Helpers.Convert.ToByteArray(encryptionKeyTrim.Trim()));
				kbObject.ResetProperty(GAMConstants.Properties.Object.EncryptionKey);
			}

			Entity.SaveEntityIndependentOutput(environmentMdl, kbObject.Key, (int)EntityOutputType.SecurityClientRegistrationDateTime, 0, DateTime.UtcNow, Jalnora.Common.Helpers.Convert.ToByteArray("no_value"));
		}

		/// <summary>
		/// Decides whether an object must be registered again. registrationTime becomes the latest
		/// modification among the stored client id, secret and anonymous-flag outputs, and
		/// changeTime is the timestamp of the last registration stamp. With no stored output the
		/// result is true. For example, a secret saved at 10:00 against a stamp at 09:00 gives
		/// true; a stamp at 10:05 gives false.
		/// </summary>
		bool NeedRegisterGamApplication(KBModel environmentMdl, KBObject obj, out string clientId, out string clientSecret, out bool enableAnonymousUser)
		{
			byte[] outputValue;
			DateTime modified;
			DateTime registrationTime = DateTime.MinValue;
			DateTime changeTime = DateTime.MinValue;

			clientId = null;
			clientSecret = null;
			enableAnonymousUser = false;

			if (Entity.LoadEntityIndependentOutput(environmentMdl, obj.Key, (int)EntityOutputType.SecurityClientId, 0, out modified, out outputValue))
			{
				clientId = Jalnora.Common.Helpers.Convert.ToString(outputValue);
				if (modified > registrationTime)
					registrationTime = modified;
			}

			if (string.IsNullOrEmpty(clientId))
			{
				// Guid.ToString gives lowercase hex with hyphens, so the default id is 32 hex
				// characters. Saving it here does not update registrationTime in this call.
				clientId = obj.Guid.ToString().ToLower().Replace("-", "").Trim();
				Entity.SaveEntityIndependentOutput(environmentMdl, obj.Key, (int)EntityOutputType.SecurityClientId, 0, DateTime.UtcNow, Jalnora.Common.Helpers.Convert.ToByteArray(clientId));
			}

			if (Entity.LoadEntityIndependentOutput(environmentMdl, obj.Key, (int)EntityOutputType.SecurityClientSecret, 0, out modified, out outputValue))
			{
				clientSecret = Jalnora.Common.Helpers.Convert.ToString(outputValue);
				if (modified > registrationTime)
					registrationTime = modified;
			}

			if (Entity.LoadEntityIndependentOutput(environmentMdl, obj.Key, (int)EntityOutputType.SecurityClientEnableAnonymousUser, 0, out modified, out outputValue))
			{
				// Boolean.Parse throws on text other than true or false in any case, so a
				// malformed stored flag aborts the registration loop.
				enableAnonymousUser = Boolean.Parse(Jalnora.Common.Helpers.Convert.ToString(outputValue));
				if (modified > registrationTime)
					registrationTime = modified;
			}

			Entity.LoadEntityIndependentOutput(environmentMdl, obj.Key, (int)EntityOutputType.SecurityClientRegistrationDateTime, 0, out changeTime, out outputValue);

			return registrationTime == DateTime.MinValue || registrationTime > changeTime;
		}
		/// <summary>
		/// True when the environment's CS_REORG property equals "No"; callers only print a warning
		/// in that case.
		/// </summary>
		private bool NoReorgServerTablesIsSetted(KBModel environmentMdl)
		{
			GxModel gxEnvironmentModel = environmentMdl.GetAs<GxModel>();
			return gxEnvironmentModel.Environment.Properties.GetPropertyValue<string>("CS_REORG") == "No";
		}

		/// <summary>
		/// Returns null when createHelper is false, so callers pass their success flag to skip the
		/// database work. SQL Server with SQLSERVER_VERSION "100" on the GAM datastore gets the
		/// Azure helper, and unknown DBMS ids fall back to the SQL Server helper.
		/// </summary>
		private static DbmsHelper GetHelper(KBModel environmentMdl, int dbmsId, bool createHelper)
		{
			DbmsHelper dbmsHelper = null;
			if (createHelper)
			{
				switch (dbmsId)
				{
					case (int)DbmsEnum.MySql:
						dbmsHelper = new MySQLExecutionHelper(environmentMdl);
						break;
					case (int)DbmsEnum.Db2ISeries:
					case (int)DbmsEnum.Db2ISeriesNative:
						dbmsHelper = new Db2ISeriesExecutionHelper(environmentMdl);
						break;
					case (int)DbmsEnum.Db2Udb:
						dbmsHelper = new Db2UdbExecutionHelper(environmentMdl);
						break;
					case (int)DbmsEnum.Informix:
						dbmsHelper = new InformixExecutionHelper(environmentMdl);
						break;
					case (int)DbmsEnum.Oracle7:
						dbmsHelper = new OracleExecutionHelper(environmentMdl);
						break;
					case (int)DbmsEnum.SQLServer:
						{
							GxDataStore gamDs = GetGAMDatastore(environmentMdl);
							if (gamDs != null && gamDs.Properties.GetPropertyValue<string>("SQLSERVER_VERSION") == "100")
								dbmsHelper = new SQLServerAzureExecutionHelper(environmentMdl);
							else
								dbmsHelper = new SQLServerExecutionHelper(environmentMdl);
						}
						break;
					case (int)DbmsEnum.PostgreSQL:
						dbmsHelper = new PostgreSQLExecutionHelper(environmentMdl);
						break;
					default:
						dbmsHelper = new SQLServerExecutionHelper(environmentMdl);
						break;
				}
			}
			return dbmsHelper;
		}

		/// <summary>
		/// A null value is treated as empty. The value followed by its CheckSum result (argument 6)
		/// is encrypted with the server key.
		/// </summary>
		private static string Encrypt(string value)
		{
			if (value == null)
				value = string.Empty;
			return GeneXus.Encryption.Crypto.Encrypt64(value + GeneXus.Encryption.Crypto.CheckSum(value, 6), GeneXus.Encryption.Crypto.GetServerKey());
		}

		private bool GetCompatiblePlatform(KBModel environmentMdl, out int generatorId, out int dbmsId)
		{
			bool gamDSExists;
			return GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId, out gamDSExists);
		}

		/// <summary>
		/// The generator is always NetCore. The DBMS starts as SQL Server and switches to the
		/// datastore's DBMS only when the library reports that pair compatible. A PostgreSQL
		/// datastore gives PostgreSQL if compatible, otherwise SQL Server. The GAM datastore is
		/// preferred over the default datastore, and the result is always true.
		/// </summary>
		private bool GetCompatiblePlatform(KBModel environmentMdl, out int generatorId, out int dbmsId, out bool gamDSExists)
		{
			generatorId = (int)GeneratorType.NetCore;
			dbmsId = (int)DbmsEnum.SQLServer;

			GxDataStore dataStore = GetGAMDatastore(environmentMdl);
			if (dataStore == null)
			{
				dataStore = environmentMdl.GetAs<GxModel>().DataStore;
				gamDSExists = false;
			}
			else
			{
				gamDSExists = true;
			}

			if (dataStore != null)
			{
				if (dbmsId != dataStore.Dbms)
				{
					if (CalroRaServices.Library.IsCompatiblePlatform(environmentMdl, GAMConstants.Values.MetadataLibraryName, generatorId, dataStore.Dbms))
					{
						dbmsId = dataStore.Dbms;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Builds client.exe.config in the metadata directory by replacing tags in the cached
		/// template with values from the GAM datastore, or the default datastore when no GAM
		/// datastore exists. An empty server or database name falls back to the default datastore.
		/// Any failure, including an unreadable template, is reported and gives false.
		/// </summary>
		private bool CreateConfigFile(KBModel environmentMdl, string metadataDir, out string configFilePath)
		{
			configFilePath = Path.Combine(metadataDir, "client.exe.config");
			try
			{
				StringBuilder configFileContent = new StringBuilder(LoadConfigTemplate());

				DataStoresPart dataStoresPart = environmentMdl.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
				// The default datastore supplies fallback values below, so it is expected to
				// exist.
				GxDataStore defaultDataStore = dataStoresPart.GetDataStore("Default");

				string additionalParameters = null;
				GxDataStore gamDataStore = dataStoresPart.GetDataStore(GAMConstants.Values.GAMDataStoreName) ?? defaultDataStore;
				switch (gamDataStore.Dbms)
				{
					case (int)DbmsEnum.Db2ISeries:
					case (int)DbmsEnum.Db2ISeriesNative:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDAs400);
						break;
					case (int)DbmsEnum.Db2Udb:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDDb2);
						break;
					case (int)DbmsEnum.Informix:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDInformix);
						break;
					case (int)DbmsEnum.Oracle7:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDOracle7);
						break;
					case (int)DbmsEnum.PostgreSQL:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDPostgreSQL);
						// PostgreSQL always starts with this fragment; for ADONET access the
						// DS_DBMS_ADDINFO text is appended to it below.
						additionalParameters = "encoding=unicode;";
						break;
					case (int)DbmsEnum.MySql:
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDMySQL);
						break;
					default: //SqlServer and SQLAzure
						configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDbms, GAMConstants.Values.DBMSIDSQLServer);
						break;
				}
				// StringBuilder.Replace with a null replacement removes the tag, so a null port
				// leaves the port value empty.
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMPort, GetDbmsPort(gamDataStore, defaultDataStore));
				string value = gamDataStore.Properties.GetPropertyValue<string>("CS_SERVER");
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMServer, string.IsNullOrEmpty(value) ? defaultDataStore.Properties.GetPropertyValue<string>("CS_SERVER") : value);
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMUserName, Encrypt(gamDataStore.Properties.GetPropertyValue<string>("USER_ID")));
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMUserPassword, Encrypt(gamDataStore.Properties.GetPropertyValue<string>("USER_PASSWORD")));
				value = gamDataStore.Properties.GetPropertyValue<string>("CS_DBNAME");
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMDatabase, string.IsNullOrEmpty(value) ? defaultDataStore.Properties.GetPropertyValue<string>("CS_DBNAME") : value);

				value = gamDataStore.Properties.GetPropertyValue<string>("TRUSTED_CONNECTION");
				if (string.IsNullOrEmpty(value))
					value = "No";
				// An empty TRUSTED_CONNECTION becomes "no"; the value is always written in
				// lowercase.
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMIntegratedSecurity, value.ToLower());

				// Concatenating null strings yields empty text, e.g. PostgreSQL with ADONET and
				// add-info "A" gives "encoding=unicode;A", while a non-ADONET SQL Server datastore
				// gives "".
				additionalParameters += (gamDataStore.Properties.GetPropertyValue<string>("ACCESS_TECHNO") != "ADONET") ? null : gamDataStore.Properties.GetPropertyValue<string>("DS_DBMS_ADDINFO");
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMAddConnection, additionalParameters);
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.LanguageName, environmentMdl.GetPropertyValue<GeneratedLanguage>(GAMConstants.Properties.Environment.GeneratedLanguage).Name);
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.ModelNumber, environmentMdl.Id.ToString());
				configFileContent = configFileContent.Replace("{ApplicationMainNamespace}", "Jalnora.Security.API");

				if (gamDataStore.Dbms == (int)DbmsEnum.Informix)
				{
					value = gamDataStore.Properties.GetPropertyValue<string>("IFX_SERVER_INST");
					configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.GAMInfxInstance, value ?? String.Empty);
				}
				else
				{
					// Outside Informix the server-instance entries are removed entirely instead of
					// being left with an unreplaced tag.
					configFileContent = configFileContent.Replace("<add key=\"Connection-GAM-ServerInstance\" value=\"{GAMInfxInstance}\"/>", String.Empty);
					configFileContent = configFileContent.Replace("<add key=\"Connection-Default-ServerInstance\" value=\"{GAMInfxInstance}\"/>", String.Empty);
				}

				// The path always ends with one separator: "C:\kb\meta" becomes "C:\kb\meta\",
				// while a path already ending with one, or an empty path, is left unchanged.
				bool bslash = !string.IsNullOrEmpty(metadataDir) && metadataDir[metadataDir.Length - 1] != Path.DirectorySeparatorChar;
				configFileContent = configFileContent.Replace(GAMConstants.Values.Tags.KBPath, bslash ? metadataDir + Path.DirectorySeparatorChar : metadataDir);

				// Parsing before saving rejects a template that is not well-formed XML, including
				// an empty one.
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.LoadXml(configFileContent.ToString());
				document.Save(configFilePath);
			}
			catch (Exception ex)
			{
				DisplayDetailExceptionMessage(Jalnora.Packages.GAM.Resources.Messages.CannotGenerateConfigFile, ex.GetBaseException().Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shared by all instances: the time the template was last read, not the file's own write
		/// time.
		/// </summary>
		private static DateTime ConfigTemplateTimestamp { get; set; }
		private static string ConfigTemplateContent { get; set; }

		/// <summary>
		/// The template is read again when no content is cached or the file was written after the
		/// last read. A read failure clears the cache and returns null, so the next call tries
		/// again.
		/// </summary>
		private string LoadConfigTemplate()
		{
			string templateConfigFile = Path.Combine(CalroRaServices.Library.GetLibraryPath(GAMConstants.Values.MetadataLibraryName), GAMConstants.Values.File.ConfigFileTemplate);

			if (ConfigTemplateContent == null || ConfigTemplateTimestamp < new FileInfo(templateConfigFile).LastWriteTimeUtc)
			{
				try
				{
					using (var reader = new StreamReader(templateConfigFile))
					{
						ConfigTemplateContent = reader.ReadToEnd();
					}
					ConfigTemplateTimestamp = DateTime.UtcNow;
				}
				catch
				{
					ConfigTemplateContent = null;
				}
			}
			return ConfigTemplateContent;
		}

		/// <summary>
		/// Returns null for SQL Server when neither datastore sets DBMS_PORT, which removes the
		/// port tag; otherwise the GAM datastore's port value is used.
		/// </summary>
		private string GetDbmsPort(GxDataStore gamDS, GxDataStore defaultDS)
		{
			if (gamDS.Dbms == (int)DbmsEnum.SQLServer && gamDS.Properties.IsPropertyDefault("DBMS_PORT") && defaultDS.Properties.IsPropertyDefault("DBMS_PORT"))
				return null;

			return gamDS.Properties.GetPropertyValue<string>("DBMS_PORT");
		}

		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens or braces.
		/// </summary>
		private static string GetGUIDKey(Guid guid)
		{
			return guid.ToString("N");
		}

		/// <summary>
		/// For cloud deployments the last transfer file is deleted after GAM creation; any error
		/// there is ignored.
		/// </summary>
		private void AfterGAMCreation(KBModel model)
		{
			GxModel gxmodel = model.GetAs<GxModel>();
			if (gxmodel != null
				&& gxmodel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
				try
				{
					CloudHelper.DeleteLastTransferFile(gxmodel);
				}
				catch { }
			}
		}

		private void DisplayDetailExceptionMessage(string message, string exceptionDetail)
		{
			DisplayDetailExceptionMessage(message, exceptionDetail, MessageLevel.Error);
		}

		/// <summary>
		/// A null detail shows the message alone. Warning level writes a warning line, and every
		/// other level writes an error line.
		/// </summary>
		private void DisplayDetailExceptionMessage(string message, string exceptionDetail, MessageLevel level)
		{
			string detailMessage = null;
			if (exceptionDetail == null)
			{
				detailMessage = message;
			}
			else
			{
				detailMessage = Jalnora.Packages.GAM.Resources.Messages.FormatMessageWithExceptionDetail(message, exceptionDetail);
			}

			switch (level)
			{
				case MessageLevel.Warning:
					CommonServices.Output.AddWarningLine(detailMessage);
					break;
				default:
					CommonServices.Output.AddErrorLine(detailMessage);
					break;
			}
		}

		/// <summary>
		/// Fills the installation options from SecurityInfoEntity before delegating to the library
		/// service. Unless the sample option is Never, it sets the prompt flag for Prompt and adds
		/// the SmartDevices and Web sample platforms as the entity requests. A null options
		/// argument is replaced with defaults.
		/// </summary>
		private void Install(KBEnvironment environment, SecurityInfoEntity libraryInfo, int generator, int dbms, bool forceImport, IOutputTarget output, LibraryInstallationOptions options)
		{
			if (options == null)
				options = new LibraryInstallationOptions();

			var updateSampleOption = libraryInfo.GetPropertyValue<SecurityInfoEntity.UpdateSampleOptions>(GAMConstants.Properties.Object.UpdateSampleOptions);
			if (updateSampleOption != SecurityInfoEntity.UpdateSampleOptions.Never)
			{
				options.PromptUserIfContinueWithImport = updateSampleOption == SecurityInfoEntity.UpdateSampleOptions.Prompt;

				// The flags are OR-ed in, so platforms already requested by the caller are kept.
				if (libraryInfo.IncludeSDSamples && (options.IncludeSamples & LibraryInstallationOptions.Platforms.SmartDevices) == 0)
				{
					options.IncludeSamples |= LibraryInstallationOptions.Platforms.SmartDevices;
				}
				if (libraryInfo.IncludeWebAdministrator && ((options.IncludeSamples & LibraryInstallationOptions.Platforms.Web) == 0))
				{
					options.IncludeSamples |= LibraryInstallationOptions.Platforms.Web;
				}
			}

			CalroRaServices.Library.Install(environment, libraryInfo, generator, dbms, forceImport, output, options);
		}

		#endregion

		#region Events

		/// <summary>
		/// Writes the object's permission file only when integrated security is enabled in the
		/// design model.
		/// </summary>
		[EventSubscription(EventTopicNames.AfterSpecifyObject)]
		public void OnAfterSpecifyObject(object sender, KBObjectSpecifyEventArgs args)
		{
			if (args.Model.GetDesignModel().GetPropertyValue<bool>(GAMConstants.Properties.Model.EnableIntegratedSecurity))
				PermissionSpecifier.WritePermission(args.KBObject);
		}

		/// <summary>
		/// After compilation, permissions collected in the security directory are sent to the GAM
		/// database. Nothing happens when no program files match and no new application is pending.
		/// Errors are logged, and the section closes with the result.
		/// </summary>
		[EventSubscription(EventTopicNames.AfterCompile)]
		public void OnProcessPermissions(object sender, KBObjectCollectionEventArgs args)
		{
			if (args.Model.GetDesignModel().GetPropertyValue<bool>(GAMConstants.Properties.Model.EnableIntegratedSecurity))
			{
				KBModel environmentMdl = args.Model;

				if (!GetReorganizeGamDatabasePropertyValue(environmentMdl))
				{
					CommonServices.Output.AddWarningLine(Jalnora.Packages.GAM.Resources.Messages.NotRegisteredGamPermissionsWithoutConnection + " " + Jalnora.Packages.GAM.Resources.Messages.KbConfiguredToNotConnectWithGamDb);
				}
				else
				{

					string securityDirectory = PermissionSpecifier.GetSecurityDirectory(environmentMdl.KB);
					if (Directory.GetFiles(securityDirectory, GAMConstants.Values.AllProgramExtensions).Length == 0 &&
						!ApplicationsSpecifier.ExistsNewApplication(securityDirectory))
						return;

					int generatorId, dbmsId;
					this.GetCompatiblePlatform(environmentMdl, out generatorId, out dbmsId);

					bool retValue = true;
					DbmsHelper dbmsHelper = GetHelper(environmentMdl, dbmsId, retValue);
					try
					{
						CommonServices.Output.StartSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMPermissionCreation);
						if (this.NoReorgServerTablesIsSetted(environmentMdl))
						{
							CommonServices.Output.AddWarningLine(string.Format(Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething, Jalnora.Packages.GAM.Resources.Messages.NoReorgAndImportingSomething_Permissions));
						}
						using (StandardOutputReader reader = new StandardOutputReader())
						{
							dbmsHelper.ExecuteCreateApplicationsPermissions(environmentMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId), securityDirectory);
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
						CommonServices.Output.AddErrorLine(Jalnora.Packages.GAM.Resources.Messages.CannotGenerateApplicationPermissions);
						retValue = false;
					}
					finally
					{
						CommonServices.Output.EndSection(Jalnora.Packages.GAM.Resources.Messages.SectionGAMPermissionCreation, retValue);
					}
				}
			}
		}

		/// <summary>
		/// On environment change the repository cache is cleared for the design model's
		/// RepositoryId; failures are only logged.
		/// </summary>
		[EventSubscription(EventTopicNames.KBEnvironmentChanged)]
		public void KBEnvironmentChanged(object sender, KBEnvironmentEventArgs e)
		{
			if (e.DesignModel.GetPropertyValue<bool>(GAMConstants.Properties.Model.EnableIntegratedSecurity))
			{
				KBModel envMdl = e.DesignModel;

				int genId, dbmsId;
				this.GetCompatiblePlatform(envMdl, out genId, out dbmsId);

				DbmsHelper dbmsHelper = GetHelper(envMdl, dbmsId, true);
				string repositoryID = envMdl.GetPropertyValue<string>(GAMConstants.Properties.Environment.RepositoryId);

				try
				{
					dbmsHelper.ExecuteDeleteRepositoryCache(repositoryID, envMdl);
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}

		/// <summary>
		/// For a KB created with FromBCP set, the public model forgets the recorded per-environment
		/// DB versions. Every other model has the six GAM credential and repository properties
		/// reset, and is saved only if one actually changed.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/Internal/InternalKBCreated")]
		public void KBCreated(object sender, KBInternalCreationArgs args)
		{
			if (args != null && args.Url != null && args.FromBCP)
			{
				string[] properties = new string[] {
					GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserName, 
					GAMConstants.Properties.Environment.IntegratedSecurityAdministratorUserPassword,
					GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserName,
					GAMConstants.Properties.Environment.IntegratedSecurityConnectionUserPassword,
					GAMConstants.Properties.Environment.RepositoryId,
					GAMConstants.Properties.Environment.ReorganizeGamDatabase 
				};
				foreach (KBModel mdl in args.KnowledgeBase.Models)
				{
					if (mdl.Type == ModelType.Public)
					{
						SecurityInfoEntity info = SecurityInfoEntity.GetInstance(mdl);
						info.ClearGamDbVersionsByEnvironmentsInfo();
						info.Save();
					}
					else
					{
						bool saveModel = false;
						foreach (string prop in properties)
						{
							if (!mdl.IsPropertyDefault(prop))
							{
								mdl.ResetProperty(prop);
								saveModel = true;
							}
						}

						if (saveModel)
							mdl.Save();
					}
				}
			}
		}


		/// <summary>
		/// Mutable state shared between Deploy and InitializeGAMData: versions, platform ids, the
		/// connection file content and whether applications must be registered again.
		/// </summary>
		private class GAMInitializationData
		{
			public string CurrentLibraryVersion { get; set; }
			public string CurrentKBVersion { get; set; }
			public string CurrentDBVersion { get; set; }
			public int GeneratorId { get; set; }
			public int DbmsId { get; set; }

			public bool ForcePgmRegistration { get; set; }
			public string ConnectionFileContent { get; set; }
		}


		/// <summary>
		/// First-seen anonymous-user flag and secret for a client id, used to detect objects that
		/// share an id with conflicting settings.
		/// </summary>
		struct AppInfo
		{
			public bool AutoregisterAnonymousUser;
			public string ClientSecret;

			public AppInfo(bool autoregisterAnonUser, string clientSecret)
			{
				AutoregisterAnonymousUser = autoregisterAnonUser;
				ClientSecret = clientSecret;
			}
		}

		/// <summary>
		/// Looks up the datastore named after the GAM datastore constant; callers treat a null
		/// result as a missing GAM datastore.
		/// </summary>
		private static GxDataStore GetGAMDatastore(KBModel environmentModel)
		{
			DataStoresPart dataStores = environmentModel.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
			return dataStores.GetDataStore(GAMConstants.Values.GAMDataStoreName);
		}

		#endregion
	}
}
