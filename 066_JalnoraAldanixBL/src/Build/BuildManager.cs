using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Events;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.BPDeployer.BL;
using CaldaTro.Common;
using Jalnora.Common.Exceptions;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Common;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.BL.Build
{
	internal class BuildManager
	{
		public const string NET_MAK_FILE_EXTENSION = "cmp";
		/// <summary>
		/// Lazy singleton with no lock; Instance is not guarded against two threads creating it at
		/// once.
		/// </summary>
		static BuildManager s_Instance;
		/// <summary>
		/// Guards assignment of m_CurrentCommand so Cancel reaches the command that is being set
		/// up; the Do calls run outside the lock.
		/// </summary>
		readonly object m_Lock = new object();

		PlatformDescriptor m_CachedPlatformDescriptor;
		IGxCommand m_CurrentCommand;
		EntityKey m_RunDiagramKey = null;

		private BuildManager()
		{
		}

		public static BuildManager Instance
		{
			get
			{
				return s_Instance ?? (s_Instance = new BuildManager());
			}
		}

		public bool IsBuilding
		{
			get;
			private set;
		}

		/// <summary>
		/// Indica que diagrama se debe ejecutar en la opcion Ok and run, si es null se ejecutan 
		/// todos los diagramas.
		/// </summary>
		public EntityKey RunDiagramKey
		{
			get { return m_RunDiagramKey; }
			set { m_RunDiagramKey = value; }
		}

		[EventPublication("event://Aldanix/BeforeBuild")]
		public event EventHandler<AldanixBuildCancelEventArgs> BeforeBuild;

		[EventPublication("event://Aldanix/BeforeReorg")]
		public event EventHandler<AldanixBuildCancelEventArgs> BeforeReorganizeWorkflowTables;

		#region KB & Build & Compile event handlers

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public virtual void OnAfterSaveKBObject(object sender, KBObjectEventArgs args)
		{
			// Saving a role marks every child model of the saved one as needing a basic deploy.
			if (args.Key != null && args.Key.Type == typeof(RoleObject).GUID)
			{
				IEnumerable<KBModel> envs = KBModelHelper.GetChildModels(args.Model);
				foreach (KBModel env in envs)
				{
					AldanixInfoHelper.SetBasicDeployRequired(env, true);
				}
			}
		}

		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public virtual void OnAfterOpenKB(object sender, KBEventArgs e)
		{
			e.KnowledgeBase.Events.Participate(this);

			foreach (KBModel model in e.KB.Models)
			{
				if (model.Type == ModelType.Standard)
					model.PropertyValueChanged += model_PropertyValueChanged;
			}
		}

		[EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public virtual void OnBeforeCloseKB(object sender, KBEventArgs e)
		{
			foreach (KBModel model in e.KB.Models)
			{
				if (model.Type == ModelType.Standard)
					model.PropertyValueChanged -= model_PropertyValueChanged;
			}
		}

		void model_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			// Setting a property to its current value raises the event, but it must not trigger a
			// deploy.
			if (object.Equals(e.Value, e.OldValue))
				return;
			KBModel model = e.Sender as KBModel;
			if (model != null && model.Type == ModelType.Standard && PropertyRequiresDeploy(model, e.Name))
			{
				IEnumerable<KBModel> envs = KBModelHelper.GetChildModels(model);
				foreach (KBModel env in envs)
				{
					AldanixInfoHelper.SetBasicDeployRequired(env, true);
				}
			}
		}

		private bool PropertyRequiresDeploy(KBModel model, string propName)
		{
			PropDefinition propDef = model.GetPropertyDefinition(propName);
			bool isWFProperty = (propDef != null && propDef.Category != null && propDef.Category.Contains("Workflow"));
			// EnableIntegratedSecurity always needs a deploy; other properties need one only when
			// they are in a Workflow category and a runtime event handler attribute on the model
			// names them.
			return (propName == "EnableIntegratedSecurity") || ((isWFProperty) && ReflectionHelper.GetDynamicAddedAttributes<WorkflowRuntimeEventHandlerAttribute>(model).Any(attr => attr.PropertyName == propName));
		}

		[EventSubscription("event://Genexus/BeforeBuild")]
		public void OnBeforeBuild(object sender, CaldaTro.Common.BuildEventArgs args)
		{
			// Cleared first so a KB without business process objects leaves no descriptor from an
			// earlier build, and the compile handlers then skip workflow steps.
			m_CachedPlatformDescriptor = null;

			if (!KBModelHelper.HasBpmObjects(args.DesignModel))
				return;

			m_CachedPlatformDescriptor = AldanixBLServices.Platforms.GetCompatiblePlatformDescriptor(args.TargetModel);
			
			AldanixBuildCancelEventArgs cancelArgs = new AldanixBuildCancelEventArgs()
														  {
															  PlatformDescriptor = m_CachedPlatformDescriptor,
															  TargetModel = args.TargetModel
														  };

			// Invoked with no null check, so this throws when BeforeBuild has no subscribers.
			BeforeBuild(this, cancelArgs);
			if (cancelArgs.Cancel)
			{
				args.Cancel = true;
				args.CancelMessage = string.Empty;
				return;
			}
			// An unsupported platform only warns and does not cancel the build; the later handlers
			// see the null descriptor and skip workflow work.
			if (m_CachedPlatformDescriptor == null)
			{
				CommonServices.Output.AddWarningLine(Messages.PlatformNotSupported);
				return;
			}
		}

		bool DeployBusinessProcessesOnBuild(KBModel targetModel)
		{
			bool deploy
				= targetModel.GetPropertyValue<Jalnora.Aldanix.Common.CustomTypes.YesNo>("PWFBPDeployOnBuild") == Jalnora.Aldanix.Common.CustomTypes.YesNo.Yes;
			// When deploy on build is off, or no platform was found, this returns true so
			// compilation goes ahead.
			if (deploy && m_CachedPlatformDescriptor != null)
			{
				// With a run diagram key only that diagram is deployed, including its closure; if
				// the key does not resolve to a diagram, nothing is deployed and the result is
				// true.
				if (m_RunDiagramKey != null)
				{
					BusinessProcessDiagramObject bp = KBObject.Get(targetModel.GetDesignModel(), m_RunDiagramKey) as BusinessProcessDiagramObject;
					if (bp != null)
					{
						return DeployBusinessProcess(
							targetModel,
							m_CachedPlatformDescriptor,
							bp,
							new BusinessProcessDeployOptions(), false, true);
					}
				}
				else
				{
					return DeployBusinessProcesses(
							targetModel,
							m_CachedPlatformDescriptor,
							new BusinessProcessDeployOptions(),
							false
							);
				}
			}
			return true;
		}

		[EventSubscription("event://Genexus/BeforeCompile")]
		public void OnBeforeCompileAll(object sender, Jalnora.Architecture.Common.Events.KBObjectCollectionCancelEventArgs args)
		{
			// A failed deploy cancels the whole compile; the cancel message is empty because the
			// errors were already written to the output.
			if (DeployBusinessProcessesOnBuild(args.Model))
			{
				CompositeCommand cmd = new CompositeCommand(false);
				cmd.AddCommand(new PrepareEnvironmentCommand(args.Model));
				// Preparing the environment runs even without a platform, but the runtime is
				// deployed only when a descriptor was cached.
				if (m_CachedPlatformDescriptor != null)
					cmd.AddCommand(new DeployRuntimeCommand(args.Model, m_CachedPlatformDescriptor));

				if (!cmd.Do())
				{
					args.Cancel = true;
					args.CancelMessage = string.Empty;
				}
			}
			else
			{
				args.Cancel = true;
				args.CancelMessage = string.Empty;
			}
		}

		[EventSubscription("event://Genexus/AfterCompile")]
		public void OnAfterCompileAll(object sender, Jalnora.Architecture.Common.Events.KBObjectCollectionEventArgs args)
		{
			if (m_CachedPlatformDescriptor != null)
			{
				CompositeCommand cmd = new CompositeCommand(false);
				cmd.AddCommand(new CompileWorkflowProgramsCommand(args.Model));
#if UPDATE_VELRITIX // UpdateVelriTixCommand is left out of the build: the query key it re-encrypts with (TwoFishHelper.GetGXQueryKey, 075) is in no file
				cmd.AddCommand(new UpdateVelriTixCommand(args.Model, m_CachedPlatformDescriptor));
#endif
				// The result is ignored, so a failed workflow compile or config update does not
				// fail the build.
				cmd.Do();
			}
		}

		[EventSubscription("event://Genexus/BuildCanceled")]
		public void OnBuildCancelled(object sender, CaldaTro.Common.BuildEventArgs args)
		{
			// Both cached values last for one build only and are reset here and in OnAfterBuild so
			// the next build starts clean.
			m_CachedPlatformDescriptor = null;
			m_RunDiagramKey = null;
		}

		[EventSubscription("event://Genexus/AfterBuild")]
		public void OnAfterBuild(object sender, CaldaTro.Common.BuildResultEventArgs args)
		{
			m_CachedPlatformDescriptor = null;
			m_RunDiagramKey = null;
		}

		#endregion

		public void Cancel()
		{
			lock (m_Lock)
			{
				if (m_CurrentCommand != null)
					if (m_CurrentCommand is ICancelableCommand)
						((ICancelableCommand)m_CurrentCommand).Cancel();
			}
		}

		public bool ReorganizeDatabase(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, bool forceCreate)
		{
			// ForceExecution skips the up-to-date check, so a reorganization always runs;
			// forceCreate chooses between a complete reorganization and none at all.
			DeployBusinessProcessesCommand command = new DeployBusinessProcessesCommand(targetModel, descriptor)
			{
				OutputTarget = CommonServices.Output,
				Options =
				{
					ReorgType = forceCreate ? DBReorganizationType.CompleteReorganization :
												DBReorganizationType.NoReorganization
				},
				OnlyReorg = true,
				ForceExecution = true
			};

			command.BeforeReorganization += deployBPCommand_BeforeReorganization;

			return command.Do();
		}

		public bool DeployBusinessProcesses(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, BusinessProcessDeployOptions options, bool forced)
		{
			// A null diagram list means every diagram is deployed.
			return DeployBusinessProcesses(targetModel, descriptor, null/*all diagrams*/, options, forced, false);
		}

		public bool DeployBusinessProcesses(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, IEnumerable<BusinessProcessDiagramObject> diagrams, BusinessProcessDeployOptions options, bool forced, bool includeClosure)
		{
			lock (m_Lock)
			{
				DeployBusinessProcessesCommand deployBPCommand = new DeployBusinessProcessesCommand(targetModel, descriptor, diagrams)
				{
					OutputTarget = CommonServices.Output,
					ForceExecution = forced,
					IncludeClosure = includeClosure,
					Options = options
				};

				deployBPCommand.BeforeReorganization += deployBPCommand_BeforeReorganization;
				
				CompositeCommand composite = new CompositeCommand(false);

				// Standalone mode generates the model ini and copies the design model before
				// deploying; otherwise integrated security is set up after the deploy.
				if (AldanixInfoHelper.IsStandaloneRunning)
				{
					ModelIniGen gen = new ModelIniGen();
					gen.Generate(targetModel.KB);

					composite.AddCommand(new CopyModelCommand(targetModel));
				}
				composite.AddCommand(deployBPCommand);

				if (!AldanixInfoHelper.IsStandaloneRunning)
				{
					composite.AddCommand(new InitializeGamCommand(targetModel, descriptor));
					composite.AddCommand(new ExportRolesToGamCommand(targetModel, descriptor));
					composite.AddCommand(new MigrateUsersToGamCommand(targetModel, descriptor));
				}

				m_CurrentCommand = composite;
			}
			// The command runs outside the lock so Cancel can take the lock and reach it while it
			// runs.
			return m_CurrentCommand.Do();
		}

		public bool DeployBusinessProcess(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, BusinessProcessDiagramObject diagram, BusinessProcessDeployOptions options, bool forced, bool includeClosure)
		{
			return DeployBusinessProcesses(targetModel, descriptor, new BusinessProcessDiagramObject[] { diagram }, options, forced, includeClosure);
		}

		public bool DeployWorkflowRuntime(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, bool forced)
		{
			lock (m_Lock)
			{
				DeployRuntimeCommand deployCommand = new DeployRuntimeCommand(targetModel, descriptor)
				{
					ForceExecution = forced,
					OnlyCopyMessages = false
				};

				m_CurrentCommand = deployCommand;
			}
			return m_CurrentCommand.Do();
		}
		public bool SynchronizeRolesWithGam(Jalnora.Architecture.Common.Objects.KBModel targetModel, PlatformDescriptor descriptor, bool autoBackup, bool checkGamDeploy, AldanixGamSynchronizationType syncType)
		{
			bool result = true;

			try
			{
				// The backup runs before any integrated security deploy, so the model is saved
				// even if the deploy fails.
				if (autoBackup)
				{
					KBModelHelper.BackupModel(targetModel.GetDesignModel(), CommonServices.Output as IOutputTargetPlus);
				}
				if (checkGamDeploy && BLServices.IsIntegratedSecurityAvailable)
				{
					IIntegratedSecurityService iSecurityService = BLServices.IntegratedSecurity;
					KBModelHelper.UpdateModelDirectory(targetModel);
					result = iSecurityService.Deploy(targetModel, false, false);
				}
			}
			catch (Exception ex)
			{
				result = false;
				CommonServices.Output.AddErrorLine(Messages.UnexpectedError);
				ExceptionManager.LogException(ex);
			}

			// Role sync runs only when the backup and the integrated security deploy succeeded;
			// any exception before this point returns false.
			if (result)
			{
				lock (m_Lock)
				{
					CompositeCommand composite = new CompositeCommand(false);

					// With EXPORT_THEN_IMPORT_BACKGROUND the export is added before the import, so
					// the composite runs them in that order.
					if (syncType == AldanixGamSynchronizationType.Background || syncType == AldanixGamSynchronizationType.EXPORT_THEN_IMPORT_BACKGROUND)
						composite.AddCommand(new ExportRolesToGamCommand(targetModel, descriptor));

					if (syncType == AldanixGamSynchronizationType.Foreground || syncType == AldanixGamSynchronizationType.EXPORT_THEN_IMPORT_BACKGROUND)
						composite.AddCommand(new ImportRolesFromGamCommand(targetModel, descriptor));

					m_CurrentCommand = composite;
				}
				result = m_CurrentCommand.Do();
			}

			return result;
		}

		void deployBPCommand_BeforeReorganization(ReorganizationCancelEventArgs args)
		{
			// The reorganization proceeds unless a BeforeReorganizeWorkflowTables subscriber
			// cancels it.
			if (BeforeReorganizeWorkflowTables != null)
			{
				AldanixBuildCancelEventArgs eventArgs = new AldanixBuildCancelEventArgs();
				BeforeReorganizeWorkflowTables(this, eventArgs);
				args.Cancel = eventArgs.Cancel;
			}
		}
	}
}
