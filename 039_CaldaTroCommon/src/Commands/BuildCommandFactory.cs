/*
 * Builds the command tree for one build request and wraps it so that build events and output
 * handling surround its run. Create reads the option flags from BuildArgs and falls back to the
 * startup object when no objects are given. It then appends stages to one root composite in order:
 * a locked impact and copy-model stage, the object list calculation, specify and generate, smart
 * device steps, and compile, deploy and execute. The tree is passed through BuildCommandFilter and
 * wrapped in BuildCommandWrapper. The wrapper holds the "CopyModel" state on the design model for
 * the whole run and fires the before, cancel and after callbacks. CheckReorgNeeded may add
 * CreateAnalysis to the shared BuildArgs.Options, and it is handed to the object list command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Awareness;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Tracing;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Events;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// Factory for build commands and the publisher of the build events; its shared instance is
	/// registered with EventsService so subscribers are wired to it.
	/// </summary>
	public class BuildCommandFactory
	{
		/// <summary>
		/// Output pane id that the wrapper selects, shows and clears before a run and unselects
		/// after it.
		/// </summary>
		public const string OUTPUTID_BUILD = "Build";

        /// <summary>
        /// Shared instance; it stays null until Factory is first read or assigned.
        /// </summary>
        private static BuildCommandFactory s_Factory;
		/// <summary>
		/// Lets callers test for an instance without reading Factory, because that read would
		/// create one and register it for events.
		/// </summary>
		public static bool HasFactory
		{
			get { return s_Factory != null; }
		}

		public static BuildCommandFactory Factory
		{
			get
			{
				// Lazy creation: the first read builds a default factory and registers it with
				// EventsService, so its events have publishers from then on.
				if (s_Factory == null)
				{
					s_Factory = new BuildCommandFactory();
					EventsService.Events.Participate(s_Factory);
				}
				return s_Factory;
			}
			set
			{
				// The old instance is revoked before the swap so only the current one stays
				// registered; assigning null leaves none, and the next read creates a fresh one.
				if (s_Factory != null)
					EventsService.Events.Revoke(s_Factory);
				s_Factory = value;
				if (s_Factory != null)
					EventsService.Events.Participate(s_Factory);
			}
		}
		#region Events

		#region BeforeBuildEvent

		/// <summary>
		/// Published under a broker topic; a subscriber can set Cancel and CancelMessage on the
		/// arguments to stop the build before the inner command runs.
		/// </summary>
		[EventPublication("event://Elderen/BeforeBuild")]
		public event EventHandler<BuildEventArgs> BeforeBuild;

		/// <summary>
		/// Runs the BeforeBuild handlers. A throwing handler is logged and reported as a warning
		/// instead of ending the build. Cancellation is reported only when at least one handler is
		/// attached.
		/// </summary>
		internal void CallBeforeBuild(BuildEventArgs args)
		{
			if (BeforeBuild != null)
			{
				try
				{
					BeforeBuild(this, args);
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					var message = Messages.FormatExceptionThrownOnEvent("BeforeBuild", ex.Message);
                    CommonServices.Output.AddWarningLine(message);
				}
				// Checked even after a handler threw, because an earlier handler may already have
				// set Cancel; the wrapper reads the same flag to skip the run.
				if (args.Cancel)
				{
					// The default canceled text is used unless a handler supplied a non-empty
					// CancelMessage.
					var msg = Messages.BuildCanceled;
					if (!string.IsNullOrEmpty(args.CancelMessage))
					{
						msg = args.CancelMessage;
					}
				    CommonServices.Output.AddErrorLine(msg);
				}
			}
		}

		#endregion

		#region BuildCanceledEvent

		[EventPublication("event://Elderen/BuildCanceled")]
		public event EventHandler<BuildEventArgs> BuildCanceled;

		/// <summary>
		/// Runs the BuildCanceled handlers with the same rule as the other events: a failure
		/// becomes a logged warning, and it does not stop the wrapper's cleanup.
		/// </summary>
		private void CallCancelBuild(BuildEventArgs args)
		{
			if (BuildCanceled != null)
			{
				try
				{
					BuildCanceled(this, args);
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					string message = Messages.FormatExceptionThrownOnEvent("BuildCanceled", ex.Message);
                    CommonServices.Output.AddWarningLine(message);
				}
			}
		}

		#endregion

		#region AfterBuild

		[EventPublication("event://Elderen/AfterBuild")]
		public event EventHandler<BuildResultEventArgs> AfterBuild;
		/// <summary>
		/// The null check sits inside the try here, which gives the same result as the other
		/// raisers: no handlers means nothing happens.
		/// </summary>
		private void CallAfterBuild(BuildResultEventArgs args)
		{
			try
			{
				if (AfterBuild != null)
					AfterBuild(this, args);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				string message = Messages.FormatExceptionThrownOnEvent("AfterBuild", ex.Message);
                CommonServices.Output.AddWarningLine(message);
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Returns null when CheckReorgNeeded refuses during configuration, for example when
		/// required cloud properties fail validation, so callers must handle a null command.
		/// Otherwise it returns the wrapped tree. Each stage is added only when its option flags
		/// ask for it.
		/// </summary>
		public virtual IGxCommand Create(BuildArgs args)
		{
			TraceManager.Debug(string.Format("BuildCommandFactory.Create({0})", args.Options));
			// One id shared by the lock and release commands of the impact stage and by the
			// wrapper, so all of them act on the same "CopyModel" state transaction.
			var transactionGuid = Guid.NewGuid();
			// A root that exposes the continue handle of its first child that supports continuing.
			IGxCompositeCommand command = new CompositeCommandWithContinue();
			bool build = args.HasOption(BuildOptions.Specify | BuildOptions.Generate);
			bool execute = args.HasOption(BuildOptions.Execute);
			bool doReorg = args.HasOption(BuildOptions.CreateAnalysis | BuildOptions.ImpactAnalysis);
			// ToList makes a new list, so adding the startup object below never touches the
			// caller's sequence. The same list is shared with CheckReorgNeeded and
			// ObjectListCalcCommand.
			IList<EntityKey> mainObjects = args.BuildObjKeys == null ? new List<EntityKey>() : args.BuildObjKeys.ToList();
			var mainThemes = new List<Theme>();
			// With no explicit objects and no CompileMains option, a build or execute targets the
			// startup object; if none is set the list stays empty and mainObjKey below is null.
			if ((build || execute) && mainObjects.Count == 0 && !args.HasOption(BuildOptions.CompileMains))
			{
				EntityKey startupObjKey = GetStartupObject(args.ModelSet);
				if (startupObjKey != null)
				{
					mainObjects.Add(startupObjKey);
				}
			}
			// Computed once from the design model and used later to add the smart device
			// reorganize check to the generate stage.
			bool needSDImpact = NeedSDImpact(args);

            CheckReorgNeeded checkReorganizeNeeded = null;
            //
			// pre-build - check for impact changes/backup
			//
			if (build || doReorg)
			{
                // The lock is the first try command and its release is a finally command, so the
                // release runs even when a later impact command fails or throws.
                var impactCommands = new TryFinallyCommandWitContinue();
                impactCommands.TryCommands.AddCommand(new AcquireLockCommand("CopyModel", args.DesignModel, transactionGuid));
				checkReorganizeNeeded = new CheckReorgNeeded(this, args, mainObjects, doReorg);
			    bool impactRequired;
                // This can add reorganize commands straight into the try part. A false result ends
                // Create with null before any command exists in the root.
                if (!checkReorganizeNeeded.ConfigureImpactCommands(impactCommands.TryCommands, out impactRequired))
			        return null;
                // With no impact found now, the checker itself is queued; its Do configures and
                // runs a fresh inner composite at run time, so the check is made again against the
                // models as they are then.
                if (!impactRequired)
                    impactCommands.TryCommands.AddCommand(checkReorganizeNeeded);
				// The copy-model command follows the impact commands inside the locked try part
				// unless the options ask not to generate a reorganization.
				if (!args.HasOption(BuildOptions.DoNotGenerateReorg))
					impactCommands.TryCommands.AddCommand(GetCopyModelCommand(args.ModelSet));
                impactCommands.FinallyCommands.AddCommand(new ReleaseLockCommand("CopyModel", args.DesignModel, transactionGuid));
				command.AddCommand(impactCommands);
			}

			//
			// preparation - get object list and plan calc
			//
			ObjectListCalcCommand objectListCommand = null;
			// Only the first requested object drives compile and execute; for example, keys {A, B}
			// give mainObjKey A, and an empty list gives null.
			EntityKey mainObjKey = (mainObjects.Count == 0 ? null : mainObjects[0]);
			IGxCompositeCommand specifyCommand = null;
			IGxCompositeCommand generateCommand = null;
			if (build)
			{
				// calc object list
				objectListCommand = new ObjectListCalcCommand(args.ModelSet, mainObjects, args.Options, checkReorganizeNeeded);
				command.AddCommand(objectListCommand);

				objectListCommand.SDThemes = mainThemes;

				//
				// specify and generate - based on the list calculated
				//
				AddSpecifyGenerateCommand(command, objectListCommand, args, out specifyCommand, out generateCommand);

				//
				// sd reorg - using the list calculated
				//
				if (needSDImpact)
				{
                    // Added to the generate composite after the fork, so it runs once generation
                    // and metadata generation have finished and can use the calculated list.
                    generateCommand.AddCommand(new ReorganizeSmartDevicesCheckCommand(args.ModelSet, args.Options, objectListCommand));
				}

				if (HasSmartDevicesGenerator(args.ModelSet))
				{
					// The smart device generator runs for a build with no explicit objects, or
					// when at least one requested key is a smart device object.
					if (!mainObjects.Any() || mainObjects.Any(key => KBObjectHelper.IsSDObject(key)))
					{
						generateCommand.AddCommand(new SmartDevicesGeneratorCommand(args.ModelSet.WorkingModel, objectListCommand));
					}
				}
			}

			//
			// compile, deploy, and execute commands
			//
			if (build || execute)
			{
				// For an execute-only request, objectListCommand, specifyCommand and
				// generateCommand are still null at this point.
				AddCompileExecuteCommand(command, objectListCommand, args, ref mainObjKey, specifyCommand, generateCommand);
			}

			//
			// compose all in a build command
			//

			var eventArgs = new BuildEventArgs(args, mainObjKey);

            // The callbacks stay null unless the BuildProcess option is set, and then the wrapper
            // fires none of the build events.
            CaldaTro.Common.Commands.BuildCommandFactory.BeforeBuildCallback beforeBuild = null;
            CaldaTro.Common.Commands.BuildCommandFactory.AfterBuildCallback afterBuild = null;
            CaldaTro.Common.Commands.BuildCommandFactory.CancelBuildCallback cancelBuild = null;
			// Muestra mensajes en el output cuadno es Build IsOnUserInteraction = true y Export con iFP (Platform Export en Integratedfp)
            if (args.HasOption(BuildOptions.BuildProcess))
            {
                beforeBuild = CallBeforeBuild;
                cancelBuild = CallCancelBuild;
                afterBuild = CallAfterBuild;
            }

			// The filter may return a different composite, and that result is what gets wrapped.
			command = BuildCommandFilter.Filter(command);

			return GetCommandWrapped(command, eventArgs, beforeBuild, cancelBuild, afterBuild, transactionGuid);
		}

        /// <summary>
        /// True when the predicate gives different answers for the design and working models; for
        /// example, multi-tenant on in design and off in working returns true.
        /// </summary>
        private static bool HasModelDifference(DevelopmentWorkingSet modelSet, Func<KBModel, bool> checkModel)
        {
            bool designValue = checkModel(modelSet.DesignModel);
            bool targetValue = checkModel(modelSet.WorkingModel);
            return designValue != targetValue;
        }

        /// <summary>
        /// Returns the keys that are both marked with offline connectivity support and flagged
        /// IsMain. Returning early when there are no offline objects skips the second property
        /// query. Intersect yields each key once.
        /// </summary>
        private static IEnumerable<EntityKey> GetOfflineSDObjects(KBModel model)
        {
            var offlineObjs = model.Objects.GetByPropertyValue("idConnectivitySupport", "idOffline").Select(obj => obj.Key);
            HashSet<EntityKey> offlineSdObjects = new HashSet<EntityKey>(offlineObjs);
            if (!offlineSdObjects.Any())
            {
                return new List<EntityKey>();
            }
            var mainSdObjs = model.Objects.GetByPropertyValue("IsMain", true).Select(obj => obj.Key);
            return offlineSdObjects.Intersect(mainSdObjs);
        }

        /// <summary>
        /// Smart device impact needs a smart device generator in the working model and at least one
        /// offline main object in the design model.
        /// </summary>
        private static bool NeedSDImpact(BuildArgs args)
        {
            return HasSmartDevicesGenerator(args.ModelSet) && HasOfflineSDObjects(args.DesignModel);
        }

        private static bool HasOfflineSDObjects(KBModel model)
        {
            return GetOfflineSDObjects(model).Any();
        }

        private static bool IsMultiTenant(KBModel model)
        {
            // Reads the multi-tenant flag of the model; HasModelDifference compares it between
            // design and working models.
            return model.GetPropertyValue<bool>("idMULTITENANT");
        }

        private static bool HasSyncByRow(KBModel model)
        {
            // True when any object in the model has by-row data sync granularity.
            return model.Objects.GetByPropertyValue("idDataSyncGranularity", "idByRow").Any();
        }

		/// <summary>
		/// An instance method because it goes through the overridable GetReorganizeCommand.
		/// </summary>
		private void AddReorganizeCommand(IGxCompositeCommand command, DevelopmentWorkingSet modelSet, BuildOptions options)
		{
			command.AddCommand(GetReorganizeCommand(modelSet, options));
		}

        /// <summary>
        /// Adds one smart device reorganize command per key, in list order, with no filtering of
        /// the keys.
        /// </summary>
        private static void AddSDReorganizeCommand(IGxCompositeCommand command, DevelopmentWorkingSet modelSet, BuildOptions options, IEnumerable<EntityKey> keys)
        {
            foreach (var key in keys)
            {
                command.AddCommand(new ReorganizeSmartDevicesCommand(modelSet, options, key));
            }
        }


		/// <summary>
		/// Overridable hook that turns the composed tree into the command returned by Create.
		/// </summary>
		protected virtual IGxCommand GetCommandWrapped(IGxCompositeCommand buildCommand,
			BuildEventArgs eventArgs, BeforeBuildCallback beforeBuild, CancelBuildCallback cancelBuild, AfterBuildCallback afterBuild, Guid trnGuid)
		{
            return new BuildCommandWrapper(buildCommand, eventArgs, beforeBuild, cancelBuild, afterBuild, trnGuid);
		}

        /// <summary>
        /// Decided only by the generator type of the model's current environment.
        /// </summary>
        private static bool ShouldCompileNoMains(KBModel model)
        {
            GxModel elderenModel = model.GetAs<GxModel>();
            return GxEnvironment.ShouldCompileNoMainsGenerator(elderenModel.Environment.GeneratorType);
        }

		#region Operations
		/// <summary>
		/// Returns null when the working model has no StartupObject reference.
		/// </summary>
		internal static EntityKey GetStartupObject(DevelopmentWorkingSet modelSet)
		{
			KBObjectReference reference = modelSet.WorkingModel.GetPropertyValue<KBObjectReference>("StartupObject");
			return reference == null ? null : reference.EntityKey;
		}

		/// <summary>
		/// Looks at every environment of the working model, not only the current one.
		/// </summary>
		private static bool HasSmartDevicesGenerator(DevelopmentWorkingSet modelSet)
		{
			GxModel gxCurrentModel = modelSet.WorkingModel.GetAs<GxModel>();
		    return gxCurrentModel.Environments.Any(env => env.GeneratorType == GeneratorType.SmartDevices);
		}

		/// <summary>
		/// Adds specify and then generate as two composites of the build command, each with its own
		/// continue-on-error option. The metadata command is shared: the specify command receives
		/// it, and it runs in the fork beside generation.
		/// </summary>
		private static void AddSpecifyGenerateCommand(IGxCompositeCommand buildCommand, IObjectListCommand objectListCommand, BuildArgs args,
			out IGxCompositeCommand specifyCommand, out IGxCompositeCommand generateCommand)
		{
			DevelopmentWorkingSet modelSet = args.ModelSet;
			IGenerateMetadataCommand smartDevicesOfflineMetadataCommand = new GenerateMetadataCommand(modelSet.WorkingModel);

			specifyCommand = GetCommand(buildCommand, args.HasOption(BuildOptions.ContinueOnErrorSpecification), true);
			specifyCommand.AddCommand(GetSpecifyCommand(objectListCommand, smartDevicesOfflineMetadataCommand, modelSet, args.Options));

			var forkCommand = new ForkCommandWithContinue();
			forkCommand.AddCommand(GetGenerateCommand(objectListCommand, modelSet));

			forkCommand.AddCommand(smartDevicesOfflineMetadataCommand);

			generateCommand = GetCommand(buildCommand, args.HasOption(BuildOptions.ContinueOnErrorGeneration), true);
			generateCommand.AddCommand(forkCommand);
		}

		/// <summary>
		/// Two paths. When the generator compiles without mains, it compiles the list for that
		/// generator and executes only a qualifying main object. Otherwise it compiles the list and
		/// smart device parts, deploys, and executes. mainObjKey is read here but never reassigned.
		/// </summary>
		protected void AddCompileExecuteCommand(IGxCompositeCommand buildCommand, IObjectListCommand objectListCommand,
			BuildArgs args, ref EntityKey mainObjKey, IGxCompositeCommand specifyCommand, IGxCompositeCommand generateCommand)
		{
			bool compile = args.HasOption(BuildOptions.CompileMains | BuildOptions.Compile);
			bool shouldCompileNoMains = false;

			if (compile)
			{
			    GxEnvironment generatorEnvironment = null;
			    // The environment of the target model decides first; only when it does not compile
			    // without mains can a main object's AppGenerator switch to that path.
			    shouldCompileNoMains = ShouldCompileNoMains(args.TargetModel);
			    if (shouldCompileNoMains)
			    {
			        GxModel elderenModel = args.TargetModel.GetAs<GxModel>();
			        generatorEnvironment = elderenModel.Environment;
			    }
                else if (mainObjKey != null)
			    {
			        KBObject mainObject = args.DesignModel.Objects.Get(mainObjKey);
			        if (mainObject != null)
			        {
			            // Uses the stored IsMain value of the design object.
			            bool isMain = mainObject.GetStoredPropertyValue<bool>("IsMain");
			            if (isMain)
			            {
			                EnvironmentCategoryReference appGenerator = mainObject.GetPropertyValue<EnvironmentCategoryReference>("AppGenerator"); // GxActionBase.AppGeneratorPropertyDef
			                if (appGenerator != null)
			                {
			                    generatorEnvironment = appGenerator.Definition;
			                    shouldCompileNoMains = GxEnvironment.ShouldCompileNoMainsGenerator(generatorEnvironment.GeneratorType);
			                }
			            }
			        }
			    }

			    // On this path generatorEnvironment was set either from the model environment or
			    // from the main object's AppGenerator.
			    if (shouldCompileNoMains)
				{
                    // With continueOnError false and no forced composition, GetCommand returns
                    // buildCommand itself, so the compile command is added to it directly.
                    IGxCompositeCommand compileCommand = GetCommand(buildCommand, args.HasOption(BuildOptions.ContinueOnErrorCompilation), false);

                    compileCommand.AddCommand(new CompileListCommand(args.TargetModel, objectListCommand, generatorEnvironment.GeneratorType));

				    if (mainObjKey != null)
				    {
				        if (args.HasOption(BuildOptions.Execute))
				        {
				            KBObject mainObject = args.DesignModel.Objects.Get(mainObjKey);
				            if (mainObject != null)
				            {
                                bool isMain = mainObject.GetStoredPropertyValue<bool>("IsMain");    
				                if (isMain)
				                {
                                    object generateObject = mainObject.Properties.GetPropertyValue("GenerateObject"); // GxActionBase.GenerateObjectPropertyDef
                                    // GenerateObject is read untyped; only a boxed true passes,
                                    // and null or a non-bool value skips execution.
                                    if (generateObject is bool && ((bool)generateObject))
				                    {
				                        EnvironmentCategoryReference appGenerator = mainObject.GetPropertyValue<EnvironmentCategoryReference>("AppGenerator"); // GxActionBase.AppGeneratorPropertyDef
				                        // Execution is added only when the main object's own
				                        // generator is not one that compiles without mains.
				                        if (appGenerator != null && appGenerator.Definition != null && !GxEnvironment.ShouldCompileNoMainsGenerator(appGenerator.Definition.GeneratorType))
				                        {
				                            buildCommand.AddCommand(new ExecuteCommand(args.TargetModel, mainObjKey, args.ExecuteParams));
				                        }
				                    }
                                }
				            }
				        }
				    }
				}
			}

			// Also the path for an execute-only request, since shouldCompileNoMains stays false
			// when compile is off.
			if (!shouldCompileNoMains)
			{
                bool deployCommand = false; //Determine if Deploy process is going to be executed
				IGxCompositeCommand compileCommand = null;

				// The list compile is skipped only when every OnlyThemes bit is set in Options.
				if (compile && (args.Options & BuildOptions.OnlyThemes) != BuildOptions.OnlyThemes)
				{
                    compileCommand = GetCommand(buildCommand, args.HasOption(BuildOptions.ContinueOnErrorCompilation), true);
				    compileCommand.AddCommand(new CompileListCommand(args.TargetModel, objectListCommand, args, mainObjKey));
                    // Deployment is queued only when the list compile stage was added.
                    deployCommand = true;
				}

				bool hasSmartDevices = HasSmartDevicesGenerator(args.ModelSet);
				EntityKey mainSDObjKey = mainObjKey;
				// Resolves which smart device object to compile and run. This happens only when
				// the main object is a smart device object and the build was not invoked with
				// BuildCalled.
				if (hasSmartDevices && !args.HasOption(BuildOptions.BuildCalled) && IsSDKey(mainObjKey))
				{
					bool isMain;
					// A key with no stored IsMain value counts as not main. The target model's
					// startup object then replaces it when that is a smart device object;
					// otherwise the key is null.
					if (!args.DesignModel.InternalObjectProperties.GetStoredObjectValue(mainObjKey, "IsMain", out isMain) || !isMain)
					{
						var reference = args.TargetModel.Properties.GetPropertyValue<Jalnora.Architecture.Common.Objects.KBObjectReference>("StartupObject");
						if (reference != null && IsSDKey(reference.EntityKey))
						{
							mainSDObjKey = reference.EntityKey;
						}
						else
						{
							mainSDObjKey = null;
						}
					}
				}

				if (hasSmartDevices)
				{
					// Compile smart devices for a smart device main key under Compile, or for all
					// of them under CompileMains with no main key. Example: CompileMains with
					// mainSDObjKey null adds one CompileSmartDevicesCommand for null.
					if (((args.HasOption(BuildOptions.Compile) && IsSDKey(mainSDObjKey))
						|| (args.HasOption(BuildOptions.CompileMains) && mainSDObjKey == null)))
					{
						// Reuses the list compile composite when it exists, so both compile steps
						// share one continue-on-error group.
						if (compileCommand == null)
						{
							compileCommand = GetCommand(buildCommand, args.HasOption(BuildOptions.ContinueOnErrorCompilation), true);
						}
                        compileCommand.AddCommand(new CompileSmartDevicesCommand(args.TargetModel, mainSDObjKey));
					}
				}

				if (deployCommand)
				{
					// The deploy command receives the specify, generate and compile composites,
					// any of which may be null.
					buildCommand.AddCommand(new DeployCommand(args.TargetModel, specifyCommand, generateCommand, compileCommand));
				}

				// Execution needs a main object or a generated developer menu in the target model.
				if (mainObjKey != null || CompileListCommand.AnyDeveloperMenuGenerated(args.TargetModel))
				{
					if (args.HasOption(BuildOptions.Execute))
					{
						buildCommand.AddCommand(new ExecuteCommand(args.TargetModel, mainObjKey, args.ExecuteParams));

						// Smart device execution follows the regular execute when there is no
						// smart device main key or it is a smart device key; a non smart device
						// main key adds none.
						if (hasSmartDevices && (mainSDObjKey == null || IsSDKey(mainSDObjKey)))
						{
							buildCommand.AddCommand(new ExecuteSmartDevicesCommand(args.TargetModel, mainSDObjKey));
						}
					}
				}
			}
		}

		/// <summary>
		/// Null-safe check, so a missing key counts as not a smart device key.
		/// </summary>
		private static bool IsSDKey(EntityKey key)
		{
			return key != null && KBObjectHelper.IsSDObject(key);
		}


		/// <summary>
		/// Public overload that never forces a new composite.
		/// </summary>
		protected static IGxCompositeCommand GetCommand(IGxCompositeCommand command, bool continueOnError)
		{
			return GetCommand(command, continueOnError, false);
		}

		/// <summary>
		/// Returns a new child composite attached to command when continueOnError or alwayCompose
		/// is set; otherwise it returns command itself. Example: (false, false) gives the parent,
		/// and (false, true) gives a new child that stops on the first error.
		/// </summary>
		private static IGxCompositeCommand GetCommand(IGxCompositeCommand command, bool continueOnError, bool alwayCompose)
		{
			if (continueOnError || alwayCompose)
			{
				IGxCompositeCommand newCommand = new CompositeCommand(continueOnError);
				command.AddCommand(newCommand);
				return newCommand;
			}
			else
				return command;
		}

		/// <summary>
		/// Only acts when the environment's DEPLOY_CLOUD property is "Yes". It returns false to
		/// stop the build when the cloud connection data cannot be loaded, or when a required
		/// validation fails. After a successful validation it copies the connection data into the
		/// data store.
		/// </summary>
		public virtual bool AskRequiredProperties(KBModel model, bool onlyRunProperties)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			if (gxModel.Environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes")
			{
			    CloudConnectionData connectionData = null;
                if (!CloudHelper.LoadConnectionData(model, null, ref connectionData))
			    {
			        return false;
			    }
				
				// Whether the settings must be validated decides both how a failed check ends and
				// whether the data store is updated.
				bool showProperties = CloudHelper.IsSettingsValidationRequired(gxModel);
				if (!CloudHelper.CheckConnectionString(model, ref connectionData, showProperties))
				{
                    if (showProperties)
                    {
                        CommonServices.Output.Show();
                    }
				    // A failed check stops the build only when validation was required, after
				    // showing the output; otherwise the build goes on.
				    return !showProperties;
				}

				if (showProperties)
				{
					gxModel.DataStore.Properties.SetPropertyValue("USER_ID", connectionData.DBUserName);
					gxModel.DataStore.Properties.SetPropertyValue("USER_PASSWORD", connectionData.DBUserPassword);
					gxModel.DataStore.Properties.SetPropertyValue("CS_DBNAME", connectionData.DBName);
					// A value that matches the property default after assignment is then set to
					// null.
					if (gxModel.DataStore.Properties.IsPropertyDefault("CS_DBNAME"))
						gxModel.DataStore.Properties.SetPropertyValue("CS_DBNAME", null);
					gxModel.DataStore.Properties.SetPropertyValue("CS_SERVER", connectionData.DBServerName);
					if (gxModel.DataStore.Properties.IsPropertyDefault("CS_SERVER"))
						gxModel.DataStore.Properties.SetPropertyValue("CS_SERVER", null);
					gxModel.DataStore.Properties.SetPropertyValue("DS_DBMS_ADDINFO", connectionData.DBAdditionalConnectionInfo);
					// Clears the settings-changed flag before saving, so the settings need no new
					// validation until they change again.
					gxModel.Environment.Properties.ResetProperty("DeployCloudSettingsChanged");
					model.Save();
					// Any exception while deleting the last transfer file is ignored and the
					// method still returns true.
					try
					{
						CloudHelper.DeleteLastTransferFile(gxModel);
					}
					catch
					{
						// do nothing, throws exception when user selects to create new account (CloudHelper.ValidateConfigurationData and CloudHelper.GetNewAccountData)
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Overridable hook for the database reorganize command used by CheckReorgNeeded.
		/// </summary>
		protected virtual IGxCommand GetReorganizeCommand(DevelopmentWorkingSet modelSet, BuildOptions options)
		{
			return new ReorganizeCommand(modelSet, options);
		}

		/// <summary>
		/// Overridable hook for the copy-model command queued at the end of the locked impact
		/// stage.
		/// </summary>
		protected virtual IGxCommand GetCopyModelCommand(DevelopmentWorkingSet modelSet)
		{
			return new CopyModelCommand(modelSet);
		}

		private static IGxCommand GetSpecifyCommand(IObjectListCommand objectListCommand, IGenerateMetadataCommand metadataCommand, DevelopmentWorkingSet modelSet, BuildOptions options)
		{
			return new SpecifyCommand(modelSet.WorkingModel, objectListCommand, metadataCommand, options);
		}

		private static IGxCommand GetGenerateCommand(IObjectListCommand objectListCommand, DevelopmentWorkingSet modelSet)
		{
			return new GenerateCommand(modelSet.WorkingModel, objectListCommand);
		}
		#endregion
        #region Aux Commands classes

        #region BuildCommandDo

        /// <summary>
        /// Callbacks the wrapper calls around the run; Create passes the factory's event raisers,
        /// or null.
        /// </summary>
        protected internal delegate void BeforeBuildCallback(BuildEventArgs args);
        protected internal delegate void CancelBuildCallback(BuildEventArgs args);
        protected internal delegate void AfterBuildCallback(BuildResultEventArgs args);

        /// <summary>
        /// Runs the composed tree inside a batch operation on the design model. It holds the
        /// "CopyModel" state for the whole run and fires the build callbacks, each only when its
        /// BuildCommandFilter event is enabled.
        /// </summary>
        protected class BuildCommandWrapper : IGxCommandWithContinue, ICancelableCommand
        {
            private readonly IGxCompositeCommand m_Command;
            private readonly BuildEventArgs m_BaseArgs;
            private readonly BeforeBuildCallback m_BeforeCallback;
            private readonly CancelBuildCallback m_CancelCallback;
            private readonly AfterBuildCallback m_AfterCallback;
            private readonly Guid m_TrnGuid;

            protected internal BuildCommandWrapper(IGxCompositeCommand command, BuildEventArgs baseArgs, BeforeBuildCallback beforeCallback, CancelBuildCallback cancelCallback, AfterBuildCallback afterCallback, Guid trnGuid)
            {
                m_Command = command;
                m_BaseArgs = baseArgs;
                m_BeforeCallback = beforeCallback;
                m_CancelCallback = cancelCallback;
                m_AfterCallback = afterCallback;
                m_TrnGuid = trnGuid;
            }

            /// <summary>
            /// Forwards the inner command's continue handle, or null when the inner command does
            /// not support continuing.
            /// </summary>
            public IContinueHandler ContinueHandle
            {
                get
                {
                    IGxCommandWithContinue continueCommand = m_Command as IGxCommandWithContinue;
                    if (continueCommand == null)
                        return null;
                    return continueCommand.ContinueHandle;
                }
            }

            /// <summary>
            /// The flag is set first, so the cancel branch runs after the inner command returns
            /// even when that command cannot itself be canceled.
            /// </summary>
            public void Cancel()
            {
                m_BaseArgs.Cancel = true;
                ICancelableCommand cancelableCommand = m_Command as ICancelableCommand;
                if (cancelableCommand != null)
                    cancelableCommand.Cancel();
            }

            public CommandKey Key
            {
                get { return m_Command.Key; }
            }

            /// <summary>
            /// Order: select the output, take the state, fire before-build, then run the inner
            /// command unless canceled. Cleanup always releases the state, then fires cancel or
            /// after-build, never both.
            /// </summary>
            public bool Do()
            {
                bool success = false;
                using (IDisposable oDisposable = BatchOperationManager.ScopedBatchOperation(m_BaseArgs.DesignModel))
                {
                    try
                    {
                        try
                        {
                            InitializeOutput();
                            KBStateManager.AcquireState("CopyModel", m_BaseArgs.DesignModel, m_TrnGuid);

                            if (m_BeforeCallback != null && BuildCommandFilter.IsEnabled("BeforeBuildEvent"))
                                m_BeforeCallback(m_BaseArgs);

                            if (!m_BaseArgs.Cancel)
                            {
                                // Success needs both a true return and a Succeeded status from the
                                // inner command.
                                success = m_Command.Do() && m_Command.Status == CommandRunStatus.Succeeded;
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception is reported and logged, then rethrown; the finally
                            // block still releases the state and fires the callbacks.
                            CommonServices.Output.AddErrorLine(e);
                            ExceptionManager.LogException(e);
                            throw;
                        }
                    }
                    finally
                    {
                        // Released on every exit path, with the same transaction id used to
                        // acquire it.
                        KBStateManager.ReleaseState("CopyModel", m_BaseArgs.DesignModel, m_TrnGuid);

                        if (m_BaseArgs.Cancel)
                        {
                            if (m_CancelCallback != null && BuildCommandFilter.IsEnabled("CancelBuildEvent"))
                                m_CancelCallback(m_BaseArgs);

                            CommonServices.Output.AddErrorLine("Operation Canceled by the user");
                        }
                        else if (m_AfterCallback != null && BuildCommandFilter.IsEnabled("AfterBuildEvent"))
                        {
                            // The after-build result also needs the args' Succeeded flag, so a
                            // handler or command that clears it turns the build into a failure.
                            m_AfterCallback(new BuildResultEventArgs(m_BaseArgs, success && m_BaseArgs.Succeeded));
                        }

                        // Uses the inner command's status rather than the Do result computed
                        // above.
                        FinalizeOutput(m_Command.Status == CommandRunStatus.Succeeded && m_BaseArgs.Succeeded);
                    }
                }
                // Returns false when canceled, since success stays false if the inner command
                // never ran.
                return success && m_BaseArgs.Succeeded;
            }

            /// <summary>
            /// Select, show, clear: the build pane is made current before it is shown and emptied.
            /// </summary>
            protected virtual void InitializeOutput()
            {
                CommonServices.Output.SelectOutput(OUTPUTID_BUILD);
                CommonServices.Output.Show();
                CommonServices.Output.Clear();
            }

            protected virtual void FinalizeOutput(bool success)
            {
                CommonServices.Output.UnselectOutput(OUTPUTID_BUILD);
            }

            /// <summary>
            /// Undo is passed straight to the inner composite; the wrapper itself keeps no undo
            /// state.
            /// </summary>
            public bool Undo()
            {
                return m_Command.Undo();
            }
        }

        #endregion

        /// <summary>
        /// Composite that exposes the handle of its first child supporting continuing, even if that
        /// handle is null and a later child has one.
        /// </summary>
        public class CompositeCommandWithContinue : CompositeCommand, IGxCommandWithContinue
        {
            public IContinueHandler ContinueHandle
            {
                get { return Commands.OfType<IGxCommandWithContinue>().Select(command => command.ContinueHandle).FirstOrDefault(); }
            }
        }

        /// <summary>
        /// Fork that carries the caller's selected output into background runs of its children.
        /// </summary>
        private class ForkCommandWithContinue : ForkCommand, IGxCommandWithContinue
        {
            public IContinueHandler ContinueHandle
            {
                get { return Commands.OfType<IGxCommandWithContinue>().Select(command => command.ContinueHandle).FirstOrDefault(); }
            }

            private string m_SelectedOutput;

            /// <summary>
            /// Captured on the calling thread before the fork starts its children.
            /// </summary>
            protected override void OnBeforeDo()
            {
                m_SelectedOutput = CommonServices.Output.SelectedOutput;
            }

            protected override void OnAfterDo()
            {
                // Cleared once the fork finishes, so a later run captures the output again.
                m_SelectedOutput = null;
            }

            protected override void OnBeforeDoInBackground()
            {
                // the selected output is in a thread property, so we must restore when it starts in a background thread
                CommonServices.Output.SelectOutput(m_SelectedOutput);
            }
            /// <summary>
            /// Unselects the output on the background thread that selected it.
            /// </summary>
            protected override void OnAfterDoInBackground()
            {
                CommonServices.Output.UnselectOutput(m_SelectedOutput);
            }
        }

        /// <summary>
        /// This is not going to be used as a command per se. The caller will use the IGxCommand
        /// methods by himself.
        /// </summary>
        internal class CheckReorgNeeded : IGxCommandWithContinue
        {
            /// <summary>
            /// Used to ask for properties and to build reorganize commands through its overridable
            /// hooks.
            /// </summary>
            private readonly BuildCommandFactory m_Factory;
            private readonly BuildArgs m_Args;
            private readonly IList<EntityKey> m_MainObjKeys;
            private readonly bool m_MakeAnalysis;
            /// <summary>
            /// Set only by Do; until then ContinueHandle returns null.
            /// </summary>
            private CompositeCommandWithContinue m_InnerCmd;

            public CheckReorgNeeded(BuildCommandFactory factory, BuildArgs args, IList<EntityKey> mainObjKeys,
                                    bool makeAnalysis)
            {
                m_Factory = factory;
                m_Args = args;
                m_MainObjKeys = mainObjKeys;
                m_MakeAnalysis = makeAnalysis;
            }

            public CommandKey Key
            {
                get { return CommandKey.Empty; }
            }

            /// <summary>
            /// Each run builds a fresh inner composite; when configuration returns false the inner
            /// composite is not run and Do returns false.
            /// </summary>
            public bool Do()
            {
                m_InnerCmd = new CompositeCommandWithContinue();
                bool impactRequired;
                return ConfigureImpactCommands(m_InnerCmd, out impactRequired) && m_InnerCmd.Do();
            }

            /// <summary>
            /// Decides whether impact analysis is needed and adds the matching commands to
            /// containerCmd. Either branch adds a configuration file command. It returns false only
            /// when AskRequiredProperties refuses, and impactRequired reports the decision.
            /// </summary>
            public bool ConfigureImpactCommands(IGxCompositeCommand containerCmd, out bool impactRequired)
            {
                var modelInfo = CalroRaServices.ModelInformation;

                DateTime designTimestamp = modelInfo.GetLastModifiedTableTimestamp(m_Args.DesignModel);
                DateTime targetTimestamp = modelInfo.GetLastModifiedTableTimestamp(m_Args.TargetModel);
                bool hasTablesInDesign = Table.GetAll(m_Args.DesignModel).Count() > 0;
                bool hasTablesInTarget = Table.GetAll(m_Args.TargetModel).Count() > 0;
                impactRequired = ImpactRequired(hasTablesInDesign, hasTablesInTarget, designTimestamp, targetTimestamp);
                if (impactRequired)
                {
                    // Required properties are asked only when a reorganization is to be generated.
                    if (!m_Args.HasOption(BuildOptions.DoNotGenerateReorg) && !m_Factory.AskRequiredProperties(m_Args.TargetModel, false))
                        return false;

                    containerCmd.AddCommand(new GenerateConfigurationFile(m_Args.DesignModel.KB));

                    // A target timestamp of DateTime.MinValue adds CreateAnalysis to the shared
                    // options, so the reorganize command added just below is built with it.
                    if (targetTimestamp == DateTime.MinValue)
                        m_Args.Options |= BuildOptions.CreateAnalysis;
                    // The usual case adds one database reorganize. When analysis was asked for and
                    // some main key is an offline database, it adds the database reorganize only
                    // if tables exist and the timestamps differ, plus one smart device reorganize
                    // per main key.
                    if (!m_MakeAnalysis || m_MainObjKeys.All(key => key.Type != ObjClass.OfflineDatabase))
                    {
                        m_Factory.AddReorganizeCommand(containerCmd, m_Args.ModelSet, m_Args.Options);
                    }
                    else
                    {
                        if (hasTablesInDesign || hasTablesInTarget)
                        {
                            if (designTimestamp != targetTimestamp)
                            {
                                m_Factory.AddReorganizeCommand(containerCmd, m_Args.ModelSet, m_Args.Options);
                            }
                        }

                        AddSDReorganizeCommand(containerCmd, m_Args.ModelSet, m_Args.Options, m_MainObjKeys);
                    }
                }
                else
                {
                    bool integratedSecurityEnabled = m_Args.TargetModel.GetPropertyValue<bool>("EnableIntegratedSecurity");
                    bool reorganizeSecurity = BLServices.IntegratedSecurity.GetReorganizeGamDatabasePropertyValue(m_Args.TargetModel);
                    // Properties are asked in run-only mode unless integrated security is enabled
                    // and its database reorganize setting is also on.
                    if (!m_Factory.AskRequiredProperties(m_Args.TargetModel, !integratedSecurityEnabled || !reorganizeSecurity))
                        return false;

                    containerCmd.AddCommand(new GenerateConfigurationFile(m_Args.DesignModel.KB));
                    // Set only when no impact is needed; it stays false on the impact branch.
                    ShowObjListCalcOutput = true;
                }

                return true;
            }

            /// <summary>
            /// Any stops at the first true value, and the checks are yielded lazily, so later and
            /// costlier checks are skipped. For example, makeAnalysis true ends the evaluation at
            /// once.
            /// </summary>
            private bool ImpactRequired(bool hasTablesInDesign, bool hasTablesInTarget, DateTime designTS, DateTime lastReorg)
            {
                return ImpactChecks(m_Args.ModelSet, m_MakeAnalysis, hasTablesInDesign, hasTablesInTarget, designTS, lastReorg).Any(check => check);
            }

            public bool Undo()
            {
                // There is nothing to undo here, so a false result is returned.
                return false;
            }

            public bool ShowObjListCalcOutput { get; private set; }

            /// <summary>
            /// With design tables, impact is needed when the timestamps differ or when
            /// multi-tenancy or by-row sync differs between design and working models. Without
            /// design tables, it is needed only if the target has tables.
            /// </summary>
            private static IEnumerable<bool> ImpactChecks(DevelopmentWorkingSet modelSet, bool makeAnalysis, bool hasTablesInDesign, bool hasTablesInTarget, DateTime designTS, DateTime lastReorg)
            {
                yield return makeAnalysis;
                if (hasTablesInDesign)
                {
                    yield return designTS != lastReorg;
                    yield return HasModelDifference(modelSet, IsMultiTenant);
                    yield return HasModelDifference(modelSet, HasSyncByRow);
                }
                else
                {
                    // if no tables in the current model, do impact if target has tables
                    // (this covers the called for only-use/APM case)
                    yield return hasTablesInTarget;
                }
            }

            public IContinueHandler ContinueHandle
            {
                // Null until Do has built the inner composite.
                get { return m_InnerCmd == null ? null : m_InnerCmd.ContinueHandle; }
            }
        }

        /// <summary>
        /// Runs its try composite, then always runs its finally composite, much like a try/finally
        /// block made of commands.
        /// </summary>
        public class TryFinallyCommandWitContinue : IGxCommandWithContinue, IGxFixedCommandContainer
        {
            private readonly CompositeCommandWithContinue m_TryCmds;
            private readonly CompositeCommandWithContinue m_FinallyCmds;

            public TryFinallyCommandWitContinue()
            {
                m_TryCmds = new CompositeCommandWithContinue();
                m_FinallyCmds = new CompositeCommandWithContinue();
            }

            public CommandKey Key
            {
                get { return new CommandKey(); }
            }

            /// <summary>
            /// The finally part runs even when the try part throws, and the exception then
            /// propagates. Example: try returns true and finally returns false, so Do returns
            /// false.
            /// </summary>
            public bool Do()
            {
                bool success = false;
                try
                {
                    success = m_TryCmds.Do();
                }
                finally
                {
                    success &= m_FinallyCmds.Do();
                }

                return success;
            }

            /// <summary>
            /// Undo does nothing and reports success.
            /// </summary>
            public bool Undo()
            {
                return true;
            }

            public IContinueHandler ContinueHandle
            {
                // The try part's handle wins; the finally part's is used only when the try part
                // has none.
                get { return m_TryCmds.ContinueHandle ?? m_FinallyCmds.ContinueHandle; }
            }

            public IGxCompositeCommand TryCommands
            {
                get { return m_TryCmds; }
            }

            public IGxCompositeCommand FinallyCommands
            {
                get { return m_FinallyCmds; }
            }

            /// <summary>
            /// Exposes both containers, try first, so outside code can reach the commands they
            /// hold.
            /// </summary>
            public IEnumerable<IGxCompositeCommand> Commands
            {
                get
                {
                    yield return m_TryCmds;
                    yield return m_FinallyCmds;
                }
            }
        }


        /// <summary>
        /// Takes a KB state when run; its Undo releases the same state, entity and transaction.
        /// </summary>
        public class AcquireLockCommand : IGxCommand
        {
            public AcquireLockCommand(string state, Entity entity, Guid transactionGuid)
            {
                TransactionGuid = transactionGuid;
                Entity = entity;
                State = state;
            }

            private string State { get; set; }
            private Entity Entity { get; set; }
            private Guid TransactionGuid { get; set; }

            public CommandKey Key
            {
                get { return new CommandKey(); }
            }

            public bool Do()
            {
                KBStateManager.AcquireState(State, Entity, TransactionGuid);
                return true;
            }

            public bool Undo()
            {
                KBStateManager.ReleaseState(State, Entity, TransactionGuid);
                return true;
            }
        }

        /// <summary>
        /// Releases a KB state when run; its Undo is a no-op that reports success.
        /// </summary>
        public class ReleaseLockCommand : IGxCommand
        {
            public ReleaseLockCommand(string state, Entity entity, Guid transactionGuid)
            {
                TransactionGuid = transactionGuid;
                Entity = entity;
                State = state;
            }

            private string State { get; set; }
            private Entity Entity { get; set; }
            private Guid TransactionGuid { get; set; }

            public CommandKey Key
            {
                get { return new CommandKey(); }
            }

            public bool Do()
            {
                KBStateManager.ReleaseState(State, Entity, TransactionGuid);
                return true;
            }

            public bool Undo()
            {
                return true;
            }
        }

        /// <summary>
        /// Writes the model configuration for the whole knowledge base; it is added in both
        /// branches of the impact configuration.
        /// </summary>
        private class GenerateConfigurationFile : IGxCommand
        {
            private KnowledgeBase KB { get; set; }

            public GenerateConfigurationFile(KnowledgeBase kb)
            {
                KB = kb;
            }

            public CommandKey Key
            {
                get { return new CommandKey(); }
            }

            public bool Do()
            {
                new ModelIniGen().Generate(this.KB);
                return true;
            }

            public bool Undo()
            {
                // Generation is not reversed, so Undo reports failure.
                return false;
            }
        }


        #endregion

    }
}
