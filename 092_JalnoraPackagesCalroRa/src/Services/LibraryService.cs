/*
 * Installs, deploys and reorganizes libraries kept under a "Library" folder beside the startup
 * path. Each library is driven by its library.xml metadata and by the platform.xml descriptors in
 * its Platforms subfolders. Install imports the export files listed in the metadata into the
 * design model, applies generator-specific property settings to the target environment, and
 * creates a data store when the metadata declares a default one. DeployLibrary copies platform
 * files into the environment folder and runs platform executables, while Reorganize, GetDBVersion
 * and GetLibraryVersion pick a compatible platform and hand it to deploy commands. Parsed metadata
 * and platform lists are cached per library id for the life of the service instance.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using System.Xml.XPath;
using Jalnora.LibraryDeployer;
using Jalnora.Library.BL;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.BL.Framework.Services;
using System.IO;
using Jalnora.Library.BL.Commands;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Packages.CalroRa.Resources;
using CaldaTro.Common.KMW;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.BL.Framework.Helpers;
using System.Xml;
using CaldaTro.Common.ModelParts;
using System.Windows.Forms;
using Language = CaldaTro.Common.Objects.Language;
using LibraryInstallSamples = CaldaTro.Common.Services.LibraryInstallationOptions.Platforms;

namespace Jalnora.Packages.CalroRa.Services
{
	public class LibraryService : AbstractService, ILibraryService
	{
		/// <summary>
		/// Property id passed to LoadVersionIndependentDate on languages; the date read this way is
		/// compared against LanguageLastUpdate.
		/// </summary>
		private const int TimeStampPropertyId = 310;

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SLibraryService; }
		}

		public void Install(KBEnvironment kbEnv, string libraryId, bool forceImport, IOutputTarget output)
		{
			// Passes 0 for generator and dbms; the generator filter in the full overload uses the
			// target environment's generator, and dbms only reaches CreateDataStore.
			this.Install(kbEnv, libraryId, 0, 0, forceImport, output);
		}

		public void Install(KBEnvironment kbEnv, string libraryId, int generator, int dbms, bool forceImport, IOutputTarget output)
		{
			Install(kbEnv, libraryId, generator, dbms, forceImport, output, null);
		}

		public void Install(KBEnvironment kbEnv, string libraryId, int generator, int dbms, bool forceImport, IOutputTarget output, LibraryInstallationOptions options)
		{
			// Timestamps recorded during the install land on lib, and the shared LibraryInfo is
			// saved only if lib reports itself Dirty afterwards.
			Library.LibraryInfo libraryInfo = Library.LibraryInfo.GetInstance(kbEnv.DesignModel);
			Library.LibraryData lib = libraryInfo.GetLibrary(libraryId);

			Install(kbEnv, lib, generator, dbms, forceImport, output, options);

			if (lib.Dirty)
				libraryInfo.Save();
		}

		/// <summary>
		/// Does nothing when library.xml is absent. Import and model-update failures are logged and
		/// swallowed, so the data store step below still runs after a failure.
		/// </summary>
		public void Install(KBEnvironment kbEnv, ILibraryInfo libraryInfo, int generator, int dbms, bool forceImport, IOutputTarget output, LibraryInstallationOptions options)
		{
			XPathNavigator libMetadata = GetLibraryMetadata(libraryInfo.Name);
			if (libMetadata == null)
				return;

			try
			{
				// A null options object means every step runs; IgnoreImport and IgnoreModelUpdate
				// each skip one step.
				if (options == null || !options.IgnoreImport)
					ImportExportFiles(kbEnv, GetLibraryPath(libraryInfo.Name), libraryInfo, libMetadata, forceImport, output, options);

				if (options == null || !options.IgnoreModelUpdate)
				{
					GxEnvironment env = kbEnv.TargetModel.GetAs<GxModel>().Environment;
					foreach (XPathNavigator navGen in libMetadata.Select("Library/Install/Generator"))
					{
						int genId;
						// Only Generator nodes whose id parses as an integer equal to the target
						// environment's generator are applied; a non-numeric id is skipped.
						if (Int32.TryParse(navGen.GetAttribute("id", ""), out genId) && genId == env.Generator)
						{
							foreach (XPathNavigator navProp in navGen.Select("Property"))
							{
								string name = navProp.GetAttribute("name", "");
								string value = navProp.GetAttribute("value", "");
								string type = navProp.GetAttribute("type", "");

								// Append mode adds value only if the current value does not
								// already contain it as a substring. With current "a;b", separator
								// ";" and value "c", the result is "a;b;c". Value "b" leaves it
								// unchanged, and an empty current value yields "c" with no leading
								// separator. Every other type overwrites.
								if (type == "append")
								{
									string separator = navProp.GetAttribute("separator", "");

									string curValue = env.Properties.GetPropertyValueString(name);
									if (!curValue.Contains(value))
									{
										if (!string.IsNullOrEmpty(curValue))
											curValue += separator;
										curValue += value;
										env.Properties.SetPropertyValue(name, curValue);
									}
								}
								else
									env.Properties.SetPropertyValue(name, value);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}

			// Checked outside the try, so the data store is still created when the import threw;
			// it is named after the library and added only if missing.
			XPathNavigator dataStoreNav = libMetadata.SelectSingleNode("Library/DefaultDataStore");
			if (dataStoreNav != null)
				CreateDataStore(kbEnv.TargetModel, libraryInfo.Name, dbms);
		}

		public void InstallExportFiles(KBEnvironment kbEnv, string libraryId, bool forceImport, IOutputTarget output)
		{
			Library.LibraryInfo libraryInfo = Library.LibraryInfo.GetInstance(kbEnv.DesignModel);
			Library.LibraryData lib = libraryInfo.GetLibrary(libraryId);

			InstallExportFiles(kbEnv, lib, forceImport, output);

			if (lib.Dirty)
				libraryInfo.Save();
		}

		/// <summary>
		/// Same import path as Install but with null options: no sample filtering, no prompt, no
		/// model update and no data store.
		/// </summary>
		public void InstallExportFiles(KBEnvironment kbEnv, ILibraryInfo libraryInfo, bool forceImport, IOutputTarget output)
		{
			XPathNavigator libMetadata = GetLibraryMetadata(libraryInfo.Name);
			if (libMetadata == null)
				return;

			ImportExportFiles(kbEnv, GetLibraryPath(libraryInfo.Name), libraryInfo, libMetadata, forceImport, output, null);
		}

		/// <summary>
		/// Imports each listed Import file whose write time is newer than its recorded timestamp,
		/// then re-imports existing Language objects from Localization packages when languages
		/// changed. The output section is opened lazily on the first actual import and closed in
		/// finally with the overall success flag.
		/// </summary>
		private void ImportExportFiles(KBEnvironment kbEnv, string libPath, ILibraryInfo libraryInfo, XPathNavigator nav, bool forceImport, IOutputTarget output, LibraryInstallationOptions installOptions)
		{
			ImportOptions options = new ImportOptions();
			// Backups are off, and every object and every language translation in a package is
			// imported.
			options.AutomaticBackup = false;
			options.ImportType = ImportType.AllObjects;
			options.LanguageTranslations = ImportOptions.LanguageTranslationOptions.All;

			bool started = false;
			bool hasErrors = false;
			string sectionHeader = null;

			try
			{
				bool mustPrompt = false;
				bool ignoreImport = false;

				// The metadata must contain Library/Name; if the node is missing this line throws,
				// and the catch below rethrows.
				string libName = nav.SelectSingleNode("Library/Name").Value;
				sectionHeader = "Import " + libName;

				foreach (XPathNavigator navImport in nav.Select("Library/Install/Import"))
				{
					if (IgnoreSamples(navImport, installOptions))
						continue;

					// Import paths are relative to the library folder, and the raw node value is
					// also the key under which the file's timestamp is stored.
					string fileName = Path.Combine(libPath, navImport.Value);

					if (File.Exists(fileName))
					{
						DateTime fileTimestamp = File.GetLastWriteTimeUtc(fileName);
						DateTime lastUpdateTimestamp = libraryInfo.GetLastFileTimestamp(navImport.Value);

						// Imports when forced or when the disk copy is newer than the recorded
						// time; the prompt check below treats DateTime.MinValue as a file never
						// imported before.
						if (forceImport || lastUpdateTimestamp < fileTimestamp)
						{
							if (!started)
							{
								output.Show();
								output.StartSection(sectionHeader);
								started = true;
							}

							string type = navImport.GetAttribute("type", string.Empty);

							// Prompts at most once per run, only for a re-import of a typed
							// non-api file, and only when options ask for it. A changed sample
							// that was imported before triggers the prompt; a first install never
							// does.
							if (!forceImport && DateTime.MinValue != lastUpdateTimestamp && 
								!string.IsNullOrEmpty(type) && type != "api" &&
								installOptions != null && installOptions.PromptUserIfContinueWithImport && !mustPrompt)
							{
								mustPrompt = true;
								// The dialog is shown only when GxProcess reports the IDE process;
								// otherwise ignoreImport stays false and files import normally.
								if (GxProcess.IsGenexusIDE && (MessageBox.Show(string.Format(Messages.LibraryConfirmUpdateSamples, libraryInfo.Name), libName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, true) == DialogResult.No))
								{
									ignoreImport = true;
								}
							}

							// When the user declines, ignoreImport applies to every later typed,
							// non-api file in this run. The short-circuit skips ImportFile, but the new
							// timestamp is still recorded, so those files are not offered again
							// until they change on disk.
							if ((ignoreImport && !string.IsNullOrEmpty(type) && type != "api") || 
									BLServices.KnowledgeManager.ImportFile(fileName, kbEnv.DesignModel, options))
							{
								// The timestamp advances only on success or a deliberate skip, so
								// a failed file keeps its old time and is retried next run while
								// hasErrors marks the section failed.
								libraryInfo.SetLastFileTimestamp(navImport.Value, fileTimestamp);
							}
							else
								hasErrors = true;
						}
					}
				}
				//now verify language changes
				bool needsImport = false;
				// Languages need a refresh when forced or when any design-model language carries a
				// stored date newer than LanguageLastUpdate; the first such language ends the
				// loop.
				if (forceImport)
					needsImport = true;
				else
				{
					foreach (Language l in Language.GetAll(kbEnv.DesignModel))
					{
						DateTime timestamp;
						// A language with no stored date returns false here and never triggers the
						// refresh on its own.
						needsImport = (l.LoadVersionIndependentDate(TimeStampPropertyId, 0, out timestamp) && timestamp > libraryInfo.LanguageLastUpdate);
						if (needsImport)
							break; //for each l in languages
					}
				}
				if (needsImport)
				{
					// Only *.xpz packages directly inside the Localization subfolder are
					// considered; no folder means no language import.
					string dirLang = Path.Combine(libPath, "Localization");
					if (Directory.Exists(dirLang))
					{
						string[] xpzs = Directory.GetFiles(dirLang, "*.xpz");
						foreach (string fileName in xpzs)
						{
							IList<IExportItem> exportItems;
							IList<ExportAction> exportActions;
							IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap;
							// ExploreExport lists a package's items without importing them, so
							// they can be filtered before PrepareImport.
							BLServices.KnowledgeManager.ExploreExport(fileName, kbEnv.DesignModel, new ExploreExportOptions(options), out exportItems, out exportActions, out identityMap);
							List<IExportItem> filtered = new List<IExportItem>();
							foreach (IExportItem item in exportItems)
							{
								// Only Language items that resolve to an object already in the
								// design model pass, so languages absent from the knowledge base
								// are not created here.
								if (item.Type == typeof(Language).GUID)
								{
									KBObject obj = KmwHelper.GetObject(kbEnv.DesignModel, ImportOptions.ObjectIdentityType.KnowledgeBase, item.Guid, item.Type, item.QualifiedName, null);
									if (obj != null)
									{
										// Forced runs and calls without install options take every
										// existing language; otherwise only those whose stored
										// date is newer than LanguageLastUpdate.
										if (forceImport || installOptions == null)
											filtered.Add(item);
										else
										{
											DateTime timestamp;
											if (obj.LoadVersionIndependentDate(TimeStampPropertyId, 0, out timestamp) && timestamp > libraryInfo.LanguageLastUpdate)
												filtered.Add(item);
										}
									}
								}
							}
							if (filtered.Count > 0)
							{
								IKnowledgeManagerImport importContainer = BLServices.KnowledgeManager.PrepareImport(fileName, kbEnv.DesignModel, options);
								// A failed package import is accumulated into hasErrors and does
								// not stop the remaining packages.
								hasErrors |= !importContainer.Import(filtered, exportActions, identityMap);
							}

						}
						// LanguageLastUpdate advances only if the whole run had no errors,
						// including the file imports above, so a failed localization is retried
						// next time.
						if (!hasErrors)
							libraryInfo.LanguageLastUpdate = DateTime.UtcNow;
					}
				}
			}
			catch (Exception e)
			{
				// Marks failure so the finally block closes any open section as unsuccessful
				// before the exception propagates.
				hasErrors = true;
				throw e;
			}
			finally
			{
				if (started)
				{
					output.EndSection(sectionHeader, !hasErrors);
				}
			}
		}

		/// <summary>
		/// Skips an Import node only when its type is "sample" and its platform is "web" or "sd"
		/// without the matching IncludeSamples flag. With IncludeSamples = Web, an "sd" sample is
		/// skipped and a "web" one kept. Null options, other types or other platforms are never
		/// skipped.
		/// </summary>
		private bool IgnoreSamples(XPathNavigator node, LibraryInstallationOptions options)
		{
			string type = node.GetAttribute("type", string.Empty);
			if (string.IsNullOrEmpty(type) || type == "api" || type != "sample" || options == null)
				return false;

			string platform = node.GetAttribute("platform", string.Empty);
			return (platform == "web" && ((options.IncludeSamples & LibraryInstallSamples.Web) != LibraryInstallSamples.Web)) ||
					(platform == "sd" && ((options.IncludeSamples & LibraryInstallSamples.SmartDevices) != LibraryInstallSamples.SmartDevices));
		}

		/// <summary>
		/// Adds a data store named after the library with the given dbms; an existing one is left
		/// untouched, and the model is saved only after an addition.
		/// </summary>
		private static void CreateDataStore(KBModel targetModel, string libraryId, int dbms)
		{
			DataStoresPart dataStoresPart = (DataStoresPart)targetModel.Parts[typeof(DataStoresPart).GUID];
			GxDataStore ds = dataStoresPart.GetDataStore(libraryId);

			if (ds != null)
				return;
			dataStoresPart.AddDataStore(libraryId, dbms);
			targetModel.Save();
		}

		/// <summary>
		/// Raised from the deploy command's pre-reorganization callback with a null sender; a
		/// handler that sets Cancel cancels the reorganization.
		/// </summary>
		public event EventHandler<VersionEventArgs> BeforeReorganization;

		public bool Reorganize(KBModel targetModel, string libraryId, IOutputTarget output, out string version)
		{
			return Reorganize(targetModel, libraryId, output, null, out version);
		}

		public bool Reorganize(KBModel targetModel, string libraryId, IOutputTarget output, DeployConfig configuration, out string version)
		{
			// Takes generator and dbms from the target model's environment and default data store.
			GxModel gxModel = targetModel.GetAs<GxModel>();
			return Reorganize(targetModel, libraryId, gxModel.Environment.Generator, gxModel.DataStore.Dbms, output, configuration, out version);
		}

		/// <summary>
		/// Returns true with a null version when the library has no metadata or no Reorganization
		/// node, so "nothing to reorganize" counts as success.
		/// </summary>
		public bool Reorganize(KBModel targetModel, string libraryId, int generator, int dbms, IOutputTarget output, DeployConfig configuration, out string version)
		{
			bool retVal = true;
			version = null;

			XPathNavigator navLib = GetLibraryMetadata(libraryId);
			if (navLib != null)
			{
				XPathNavigator navReorg = navLib.SelectSingleNode("Library/Reorganization");
				if (navReorg != null) //library supports reorg
				{
					// Both this method's error line and the command's output go to the shared
					// Build output pane.
					CommonServices.Output.Show("Build");
					CommonServices.Output.SelectOutput("Build");

					//Let's try to find a platform that matches what we want.
					//If we are lucky and we have the perfect match (AllMatch), all right:
					//  * Deploy and reorg the library.
					//If we don't find the perfect match (e.g.: we want a mysql library, but all
					//   libraries we have are for sql server or ms access:
					//  * We try to find a platform that supports re-orgs for any database.
					//  * At the same time we must provide the generator and database info so that
					//    we can configure the acion chain properly
					
					PlatformDescriptor platform = GetCompatiblePlatform(targetModel, libraryId, generator, dbms, true);

					if (platform != null)
					{
						DeployLibraryCommand deployCmd = new DeployLibraryCommand(libraryId, targetModel, platform, configuration);
						deployCmd.OutputTarget = CommonServices.Output;

						// The handler is attached only for the duration of Do, so this service's
						// BeforeReorganization event sees that one run.
						deployCmd.BeforeReorganization += new BeforeReorganizationEvent(deployCmd_BeforeReorganization);
						//We specify the platform directory as the export path, thus, the library must be
						//in the export path when deploying
						deployCmd.Configuration.ExportPath = platform.PlatformDirectory;
						retVal = deployCmd.Do();
						deployCmd.BeforeReorganization -= new BeforeReorganizationEvent(deployCmd_BeforeReorganization);

						// version is filled only when the command succeeded; on failure it stays
						// null.
						if (retVal == true)
							version = deployCmd.Configuration.CurrentLibraryVersion;
					}
					else
					{
						CommonServices.Output.AddErrorLine(Messages.FormatNoPlatformNoDatabaseCreation(libraryId));
						retVal = false;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Wraps the command's DB version in VersionEventArgs, runs the subscribers, and copies
		/// their Cancel back; with no subscribers the args are untouched.
		/// </summary>
		void deployCmd_BeforeReorganization(ReorganizationCancelEventArgs args)
		{
			if (BeforeReorganization != null)
			{
				VersionEventArgs tmp = new VersionEventArgs(args.DBVersion);
				BeforeReorganization(null, tmp);
				args.Cancel = tmp.Cancel;
			}
		}

		public bool DeployLibrary(KBModel model, string libraryId, IOutputTarget output)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			// Passes 0 for generator and dbms, which also disables the reorganization-support
			// check in GetCompatiblePlatform.
			return DeployLibrary(model, libraryId, 0, 0, output);
		}

		public bool DeployLibrary(KBModel model, string libraryId, int generator, int dbms, IOutputTarget output)
		{
			return DeployLibrary(model, libraryId, generator, dbms, false, output);
		}

		/// <summary>
		/// Copies platform files into the environment folder and runs platform executables. Returns
		/// true with no work when metadata or a compatible platform is missing. Only this method's
		/// executables and errors mark the result false.
		/// </summary>
		public bool DeployLibrary(KBModel model, string libraryId, int generator, int dbms, bool forceDeploy, IOutputTarget output)
		{
			bool retVal = true;
			KBModel designModel = model.GetDesignModel();
			XPathNavigator libMetadata = GetLibraryMetadata(libraryId);
			if (libMetadata != null)
			{
				GxModel gxModel = model.GetAs<GxModel>();
				// requiresReorg is false, so a generator-only match is accepted even if the
				// deployer cannot reorganize it.
				PlatformDescriptor platform = GetCompatiblePlatform(model, libraryId, generator, dbms, false);
				if (platform != null)
				{
					bool dataModified = false;
					Library.LibraryInfo libraryInfo = Library.LibraryInfo.GetInstance(designModel);
					string searchRoot = GetLibraryPath(libraryId);
					// The trailing separator makes StartsWith a true containment test and
					// Substring a clean relative path. With root "C:\L\X\", the file
					// "C:\L\X\Platforms\P\a.dll" yields "Platforms\P\a.dll", and a sibling
					// "C:\L\X2\..." is rejected.
					if (searchRoot[searchRoot.Length - 1] != Path.DirectorySeparatorChar)
						searchRoot += Path.DirectorySeparatorChar;
					// Copy targets are TargetPath folders relative to the environment's full path,
					// created on demand.
					string objectsRoot = KBModelHelper.GetFullPath(gxModel.Environment);
					bool sectionStarted = false;
					string sectionHeader = null;

					try
					{
						sectionHeader = Messages.FormatDeployLibrary(
														 libMetadata.SelectSingleNode("Library/Name").Value);

						// A FileToCopy name may hold wildcard segments for both directories and
						// files; GetMatchingFiles expands them under the platform directory.
						foreach (FileToCopy copy in platform.FilesToCopy)
						{
							foreach (string file in GetMatchingFiles(platform.PlatformDirectory, copy.FileName))
							{
								if (File.Exists(file) && file.StartsWith(searchRoot))
								{
									string shortSourcePath = file.Substring(searchRoot.Length);
									string targetPath = Path.Combine(objectsRoot, copy.TargetPath);
									if (!Directory.Exists(targetPath))
									{
										Directory.CreateDirectory(targetPath);
									}
									targetPath = Path.Combine(targetPath, Path.GetFileName(file));
									DateTime fileTimestamp = File.GetLastWriteTimeUtc(file);
									// Copies when the target is missing, older or forced, then
									// stamps the target with the source time so an unchanged
									// source is skipped on the next run.
									if (!File.Exists(targetPath) || File.GetLastWriteTimeUtc(targetPath) < fileTimestamp || forceDeploy)
									{
										if (!sectionStarted)
										{
											output.StartSection(sectionHeader);
											sectionStarted = true;
										}
										output.AddLine(Messages.FormatDeployingFile(shortSourcePath));
										File.Copy(file, targetPath, true);
										File.SetLastWriteTimeUtc(targetPath, fileTimestamp);
										dataModified = true; //let's store this in case it is necessary
									}
								}
							}
						}
						{
							// Executables are tracked by relative path in LibraryData timestamps,
							// unlike copies, which compare against the target file itself.
							Library.LibraryData libraryData = libraryInfo.GetLibrary(libraryId);

							foreach (FileToExecute exec in platform.FilesToExecute)
							{
								// Executable names are joined directly to the platform directory,
								// without wildcard expansion.
								string file = Path.Combine(platform.PlatformDirectory, exec.FileName);

								if (File.Exists(file) && file.StartsWith(searchRoot))
								{
									string shortSourcePath = file.Substring(searchRoot.Length);
									DateTime lastRunTimestamp = libraryData.GetLastFileTimestamp(shortSourcePath);
									DateTime fileTimestamp = File.GetLastWriteTimeUtc(file);
									if (lastRunTimestamp < fileTimestamp || forceDeploy)
									{
										if (!sectionStarted)
										{
											output.StartSection(sectionHeader);
											sectionStarted = true;
										}
										output.AddLine(Messages.FormatExecutingFile(exec.FileName));
										// A zero exit code records the run; a failure sets the
										// result false and leaves the old timestamp so the file
										// runs again next time, while later files still run.
										if (Execute(output, file))
										{
											libraryData.SetLastFileTimestamp(shortSourcePath, fileTimestamp);
											dataModified = true;
										}
										else
											retVal = false;
									}
								}
							}
						}
					}
					catch (Exception e)
					{
						// Exceptions are reported and logged rather than rethrown, and the save
						// below still keeps timestamps recorded before the failure.
						retVal = false;
						output.AddErrorLine(CaldaTro.Common.Resources.Messages.FormatExceptionInfo_LookAtEventViewer(e.Message));
						ExceptionManager.LogException(e);
					}
					finally
					{
						if (sectionStarted)
						{
							output.EndSection(sectionHeader, retVal);
						}
					}
					if (dataModified)
						libraryInfo.Save();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Splits the pattern on the directory separator. Every segment but the last expands one
		/// directory level, and the last matches files. For "bin\*\*.dll" it finds "bin" under
		/// path, then each subfolder of it, then their .dll files. A level with no match empties
		/// the list and yields nothing.
		/// </summary>
		private static IEnumerable<string> GetMatchingFiles(string path, string searchPattern)
		{
			string[] splitPath = searchPattern.Split(Path.DirectorySeparatorChar);

			List<string> paths = new List<string>();
			paths.Add(path);

			for (int i = 0; i < splitPath.Length - 1; i++)
			{
				List<string> newPaths = new List<string>();
				foreach (string tmpPath in paths)
				{
					foreach (String tmp in Directory.GetDirectories(tmpPath, splitPath[i]))
						newPaths.Add(tmp);
				}
				paths = newPaths;
			}

			foreach (string curPath in paths)
				foreach (string curFile in Directory.GetFiles(curPath, splitPath[splitPath.Length - 1]))
					yield return curFile;
		}

		public bool IsCompatiblePlatform(KBModel targetModel, string libraryId, int generator, int dbms)
		{
			// A null model is never compatible; the check requires reorganization support when
			// generator and dbms are both nonzero.
			return (targetModel != null && GetCompatiblePlatform(targetModel, libraryId, generator, dbms, true) != null);
		}

		/// <summary>
		/// Asks GetInstalledVersionCommand on the chosen platform for the version installed in the
		/// database. Returns true with a null version when there is no metadata.
		/// </summary>
		public bool GetDBVersion(KBModel targetModel, string libraryId, int generator, int dbms, DeployConfig configuration, out string version)
		{
			bool retVal = true;
			version = null;
			XPathNavigator navLib = GetLibraryMetadata(libraryId);
			if (navLib != null)
			{
				PlatformDescriptor platform = GetCompatiblePlatform(targetModel, libraryId, generator, dbms, true);

				if (platform != null)
				{
					GetInstalledVersionCommand cmd = new GetInstalledVersionCommand(libraryId, targetModel, platform, configuration);
					cmd.OutputTarget = CommonServices.Output;
					//We specify the platform directory as the export path, thus, the library must be
					//in the export path when deploying
					cmd.Configuration.ExportPath = platform.PlatformDirectory;
					cmd.Generator = generator;
					cmd.DBMS = dbms;
					retVal = cmd.Do();

					if (retVal)
						version = cmd.Configuration.CurrentLibraryVersion;


				}
				else
				{
					CommonServices.Output.AddErrorLine(Messages.FormatNoPlatformNoDatabaseAccess(libraryId));
					retVal = false;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Like GetDBVersion, but runs GetLibraryVersionCommand on a DeployConfig built from the
		/// one passed in.
		/// </summary>
		public bool GetLibraryVersion(KBModel targetModel, string libraryId, int generator, int dbms, DeployConfig configuration, out string version)
		{
			bool retVal = true;
			version = null;
			XPathNavigator navLib = GetLibraryMetadata(libraryId);
			if (navLib != null)
			{
				PlatformDescriptor platform = GetCompatiblePlatform(targetModel, libraryId, generator, dbms, true);

				if (platform != null)
				{
					GetLibraryVersionCommand cmd = new GetLibraryVersionCommand(libraryId, targetModel, platform, new DeployConfig(configuration));
					cmd.OutputTarget = CommonServices.Output;
					cmd.Configuration.ExportPath = platform.PlatformDirectory;
					cmd.Generator = generator;
					cmd.DBMS = dbms;

					retVal = cmd.Do();

					if (retVal)
						version = cmd.Configuration.CurrentLibraryVersion;


				}
				else
				{
					CommonServices.Output.AddErrorLine(Messages.FormatNoPlatformNoLibraryAccess(libraryId));
					retVal = false;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Only libraries that declare a DefaultDataStore report a schema, read from
		/// Reorganization/Properties/DatabaseSchemaName.
		/// </summary>
		public bool GetLibrarySchema(string libraryId, out string librarySchema)
		{
			XPathNavigator libMetadata = GetLibraryMetadata(libraryId);
			if (libMetadata != null && libMetadata.SelectSingleNode("Library/DefaultDataStore") != null)
			{
				XPathNavigator nav = libMetadata.SelectSingleNode("Library/Reorganization/Properties/DatabaseSchemaName");
				if (nav != null)
				{
					librarySchema = nav.Value;
					return true;
				}
			}
			librarySchema = null;
			return false;
		}

		public bool GetLibraryProperty(string libraryId, string propertyName, out string propertyValue)
		{
			XPathNavigator libMetadata = GetLibraryMetadata(libraryId);
			if (libMetadata != null)
			{
				// Takes the first Property whose name attribute equals propertyName; a missing
				// value attribute yields an empty string with a true result.
				XPathNavigator prop = libMetadata.SelectSingleNode(string.Format("Library/Properties/Property[@name='{0}']", propertyName));
				if (prop != null)
				{
					propertyValue = prop.GetAttribute("value", "");
					return true;
				}
			}
			propertyValue = null;
			return false;
		}

		 
		public string GetLibraryPath(string libraryId)
		{
			// Resolves to Library\<libraryId> under the startup path, whether or not that folder
			// exists.
			string rootPath = Path.Combine(PathHelper.StartupPath, "Library");
			return Path.Combine(rootPath, libraryId);
		}		

		#region Metadata

		/// <summary>
		/// Misses are cached as null too, so a library.xml added later is not seen by this service
		/// instance.
		/// </summary>
		private IDictionary<string, XPathNavigator> m_LibraryMetadatas = new Dictionary<string, XPathNavigator>();
		private XPathNavigator GetLibraryMetadata(string libraryId)
		{
			XPathNavigator retVal;

			if (!m_LibraryMetadatas.TryGetValue(libraryId, out retVal))
			{
				string libXml = Path.Combine(GetLibraryPath(libraryId), "library.xml");
				if (File.Exists(libXml))
				{
					XmlDocument libDoc = new XmlDocument();
					libDoc.Load(libXml);
					retVal = libDoc.CreateNavigator();
				}
				m_LibraryMetadatas[libraryId] = retVal;
			}
			
			return retVal;
		}
		
		#endregion
		#region Executable invocation
		/// <summary>
		/// Static, so it is shared by all instances; it routes child-process lines to the output of
		/// the Execute call in progress.
		/// </summary>
		static IOutputTarget m_CurrentOutput = null;

		static void proc_DataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			// Null data marks the end of a stream and is dropped.
			if (e.Data != null && m_CurrentOutput != null)
				m_CurrentOutput.AddLine(e.Data);
		}

		/// <summary>
		/// Runs the file directly without the shell or a window, forwarding stdout and stderr line
		/// by line. The parameterless WaitForExit also waits for redirected output to drain, so
		/// clearing m_CurrentOutput afterwards loses no lines. Success means exit code 0.
		/// </summary>
		private bool Execute(IOutputTarget output, string fileRelPath)
		{
			m_CurrentOutput = output;
			System.Diagnostics.Process proc = new System.Diagnostics.Process();

			proc.StartInfo.FileName = fileRelPath;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.RedirectStandardOutput = true;
			proc.StartInfo.RedirectStandardError = true;
			proc.StartInfo.RedirectStandardInput = true;

			proc.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler(proc_DataReceived);
			proc.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(proc_DataReceived);

			proc.Start();
			proc.BeginOutputReadLine();
			proc.BeginErrorReadLine();
			proc.WaitForExit();
			m_CurrentOutput = null;
			bool retVal = (proc.ExitCode == 0);
			proc.Close();
			return retVal;
		}
		#endregion

		/// <summary>
		/// The first AllMatch platform wins at once. Otherwise the last GeneratorMatch that passes
		/// the reorganization filter is returned, or null when neither exists.
		/// </summary>
		private PlatformDescriptor GetCompatiblePlatform(KBModel targetModel, string libraryId, int compatibleGenerator, int compatibleDBMS, bool requiresReorg)
		{

			IList<PlatformDescriptor> platforms = LoadAllPlatforms(libraryId, false);

			// The deployer, and with it the reorganization-support check, exists only when both
			// generator and dbms are nonzero.
			PlatformSpecificDeployer compatibleDeployer = (compatibleGenerator == 0 || compatibleDBMS == 0) ? null : 
				DeployerFactory.GetDeployer(compatibleGenerator, compatibleDBMS, null);
			// The library's data store is looked up by library id and may be null when none was
			// created.
			GxDataStore targetDatastore = ((DataStoresPart)targetModel.Parts[typeof(DataStoresPart).GUID]).GetDataStore(libraryId);

			PlatformDescriptor firstMatch = null;
			PlatformDescriptor partialMatch = null;

			foreach (PlatformDescriptor pDesc in platforms)
			{
				CompatibilityType compatibility =
					pDesc.GetCompatibilityType(targetModel, targetDatastore, compatibleGenerator, compatibleDBMS);

				if (compatibility == CompatibilityType.AllMatch)
				{
					firstMatch = pDesc;
					break;
				}
				else if (compatibility == CompatibilityType.GeneratorMatch)
				{
					// A partial match is kept when no deployer exists, reorganization isn't
					// required, or the deployer supports reorganization from that platform
					// directory.
					if (compatibleDeployer == null ||
						!requiresReorg || compatibleDeployer.SupportsReorganization(pDesc.PlatformDirectory))
						partialMatch = pDesc;
				}
			}
			if (firstMatch == null && partialMatch != null)
				firstMatch = partialMatch;

			return firstMatch;
		}

		public bool LoadPlatforms(string libraryId)
		{
			return LoadPlatforms(libraryId, false);
		}
		public bool LoadPlatforms(string libraryId, bool force)
		{
			// force re-reads the platform descriptors from disk, replacing the cached list.
			return LoadAllPlatforms(libraryId, force) != null;
		}

		#region Platform loading
		private IDictionary<string, IList<PlatformDescriptor>> m_LibraryPlatforms = new Dictionary<string, IList<PlatformDescriptor>>();
		private IList<PlatformDescriptor> LoadAllPlatforms(string libraryId, bool force)
		{
			IList<PlatformDescriptor> retVal;

			// A cached list, even an empty one, is reused unless force is set.
			if (force || !m_LibraryPlatforms.TryGetValue(libraryId, out retVal))
				m_LibraryPlatforms[libraryId] = retVal = LoadPlatformDescriptor(libraryId);
			return retVal;
		}

		/// <summary>
		/// Reads platform.xml from each immediate subfolder of Platforms; folders without it are
		/// skipped, and a missing library or Platforms folder yields an empty list.
		/// </summary>
		private IList<PlatformDescriptor> LoadPlatformDescriptor(string libraryId)
		{
			List<PlatformDescriptor> retVal = new List<PlatformDescriptor>();
            
			string libPath = GetLibraryPath(libraryId);

			if (Directory.Exists(libPath))
			{
				libPath = Path.Combine(libPath, "Platforms");
				if (Directory.Exists(libPath))
				{
					foreach (DirectoryInfo di in new DirectoryInfo(libPath).GetDirectories())
					{
						string descFile = Path.Combine(di.FullName, "platform.xml");
						if (File.Exists(descFile))
						{
							retVal.Add(PlatformDescriptor.ReadFromXml(descFile));
						}
					}
				}
			}

			return retVal;
		}
		#endregion
	}
}
