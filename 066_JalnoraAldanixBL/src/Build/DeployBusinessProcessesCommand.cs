/*
 * Deploys business process diagrams of a knowledge base model to a workflow platform as a
 * cancelable build command. GetExecutionRequired first narrows the diagram list to the diagrams
 * whose stored deploy info is older than the diagram or was recorded for another runtime version.
 * It can also widen each stale diagram to its connected group. InternalDo then takes a named KB
 * state, builds a BPDeployConfig, validates and exports the chosen diagrams unless only a
 * reorganization is requested, and passes the config to a platform-specific deployer. After a
 * successful deploy the per-diagram deploy info is rewritten and saved. Cancel can stop the export
 * manager or deployer that is running, reaching it through m_Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.BPDeployer.BL;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Interop.Deploy;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common;
using System.Text;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.BL.Build
{
	internal class DeployBusinessProcessesCommand : BaseBuildCommand, ICancelableCommand
	{
		#region Private Members
		/// <summary>
		/// Created once per process, so every instance of this command acquires and releases the
		/// deploy state with the same id.
		/// </summary>
		private static readonly Guid s_DeployLockId = Guid.NewGuid();
		private const string s_DeployLockName = "WFBPDeploy";
		private readonly KBModel m_DesignModel;
		private readonly KBModel m_TargetModel;
		private readonly GxEnvironment m_WFEnv = null;
		private readonly GxDataStore m_WFDataStore = null;
		private readonly PlatformDescriptor m_PlatformDescriptor;
		/// <summary>
		/// Keyed by diagram id; records when each diagram was last deployed and for which runtime
		/// version. It stays unset if loading fails in the constructor.
		/// </summary>
		private IDictionary<int, BusinessProcessDiagramDeployInfo> m_DeployInfo;
		private BusinessProcessDeployOptions m_Options;
		private bool m_OnlyReorg;
		private bool m_IncludeClosure;
		/// <summary>
		/// Null means all diagrams of the design model; GetExecutionRequired replaces it with the
		/// filtered list.
		/// </summary>
		private List<BusinessProcessDiagramObject> m_Diagrams;
		/// <summary>
		/// Guards publishing of the export manager and deployer so that Cancel sees either the live
		/// instance or null.
		/// </summary>
		private readonly object m_Lock = new object();
		/// <summary>
		/// Checked between the steps of InternalDo and reset to false once a run completes.
		/// </summary>
		private bool m_CancelPending;
		private DeployExportManager m_ExportManager;
		private PlatformSpecificDeployer m_Deployer;
		#endregion

		#region Overrides of IGxObject

		public override CommandKey Key
		{
			get { return new CommandKey(); }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Throws ArgumentException when the target model has no workflow environment or data
		/// store, so later methods use m_WFEnv and m_WFDataStore without checks. A failure while
		/// loading deploy info is only logged, and only when LogExceptions is set.
		/// </summary>
		public DeployBusinessProcessesCommand(KBModel targetModel, PlatformDescriptor descriptor)
		{
			if(targetModel == null)
				throw new ArgumentNullException("targetModel");
			if(descriptor == null)
				throw new ArgumentNullException("descriptor");

			m_TargetModel = targetModel;
			m_DesignModel = m_TargetModel.GetDesignModel();
			m_PlatformDescriptor = descriptor;

			m_Options = new BusinessProcessDeployOptions();

			m_WFEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);
			if(m_WFEnv == null)
			{
				throw new ArgumentException("Environment without workflow generator");
			}

			m_WFDataStore = KBModelHelper.GetWorkflowDataStore(targetModel);
			if(m_WFDataStore == null)
			{
				throw new ArgumentException("Environment without workflow data store");
			}

			try
			{
				m_DeployInfo = AldanixInfoHelper.LoadProcessesDeployInfo(m_TargetModel);
			}
			catch(Exception ex)
			{
				if (LogExceptions)
					ExceptionManager.LogException(ex);
			}
		}

		/// <summary>
		/// Copies the given diagrams. A null sequence leaves m_Diagrams null, which later means all
		/// diagrams.
		/// </summary>
		public DeployBusinessProcessesCommand(KBModel targetModel, PlatformDescriptor descriptor, IEnumerable<BusinessProcessDiagramObject> diagrams): this(targetModel, descriptor)
		{
			if(diagrams != null)
			{
				m_Diagrams = new List<BusinessProcessDiagramObject>(diagrams);
			}
		}

		#endregion

		#region Public Properties
		public BusinessProcessDeployOptions Options
		{
			get { return m_Options; }
			set { m_Options = value; }
		}

		public bool OnlyReorg
		{
			get { return m_OnlyReorg; }
			set { m_OnlyReorg = value; }
		}

		/// <summary>
		/// Determina si se incluye tambien a los procesos referenciados por los
		/// procesos que incluyen programas desactualizados
		/// </summary>
		public bool IncludeClosure
		{
			get { return m_IncludeClosure; }
			set { m_IncludeClosure = value; }
		}
		#endregion

		#region Overridden Methods

		/// <summary>
		/// Besides answering, this replaces m_Diagrams with the diagrams to deploy. The validate,
		/// export and deploy-info steps then use that list.
		/// </summary>
		protected override bool GetExecutionRequired()
		{
			if (OnlyReorg)
				return true;
				
			if (m_Diagrams != null)
			{
				// With closure, a diagram's whole connected group is kept when any member is
				// stale. For example, if A is linked to B and only B changed, passing A yields
				// both A and B, while nothing is kept if neither changed. The HashSet drops
				// duplicates when groups overlap.
				if (m_IncludeClosure)
				{
					HashSet<BusinessProcessDiagramObject> list = new HashSet<BusinessProcessDiagramObject>();
					foreach(var diagram in m_Diagrams)
					{
						IEnumerable<BusinessProcessDiagramObject> closure = GetClosure(m_DesignModel, diagram);
						if (GetDiagramsNeedingDeploy(closure).Any())
						{
							foreach (var clDiag in closure)
							{
								list.Add(clDiag);
							}
						}
					}					
					m_Diagrams = list.ToList();
				}
				else
				{
					m_Diagrams = new List<BusinessProcessDiagramObject>(GetDiagramsNeedingDeploy(m_Diagrams));
				}
			}
			else
			{
				m_Diagrams = new List<BusinessProcessDiagramObject>(GetDiagramsNeedingDeploy());
			}
			// A run is still required with no stale diagrams while the model flags a basic deploy.
			return AldanixInfoHelper.IsBasicDeployRequired(m_TargetModel) || m_Diagrams.Count > 0;
		}

		protected override bool InternalDo()
		{
			bool success = true;
			bool stateAcquired = false;
			try
			{
				// A pending reorganization blocks a normal deploy, but a reorganization-only run
				// goes ahead.
				if (m_OnlyReorg || !KBModelHelper.GetReorgPending(m_TargetModel))
				{
					KBStateManager.AcquireState(s_DeployLockName, m_TargetModel, s_DeployLockId);
					// Set right after acquisition so that the finally block releases only a state
					// this call holds.
					stateAcquired = true;

					KBModelHelper.UpdateModelDirectory(m_TargetModel);

					BPDeployConfig config = CreateDeployConfig();
					if (!m_OnlyReorg)
					{
						// Caps the object cache at 500 entries while validation and export run.
						using (new ScopedModelObjectCache(CacheOptions.LimitSize(500)))
						{
							if (success && !m_CancelPending)
								success = ValidateDiagrams();

							if (success && !m_CancelPending)
								success = ExportDiagrams(config);
						}
					}

					if (success && !m_CancelPending)
						success = Deploy(config);

					// A cancel that arrives during Deploy turns an otherwise successful run into a
					// failure.
					success = success && !m_CancelPending;
					m_CancelPending = false;
				}
				else
				{
					success = false;
					OutputTarget.AddErrorLine(Messages.CannotExecuteBPDeployPendingReorg);
				}
			}
			finally
			{
				if (stateAcquired)
					KBStateManager.ReleaseState(s_DeployLockName, m_TargetModel, s_DeployLockId);
			}
			return success;
		}
		
		/// <summary>
		/// Keeps validating after a failure so that all errors are reported. The output section
		/// opens only on the first diagram, so an empty list writes no section.
		/// </summary>
		bool ValidateDiagrams()
		{
			IAldanixValidationService validator = AldanixBLServices.Validation;
			IEnumerable<BusinessProcessDiagramObject> diagrams = m_Diagrams ?? BusinessProcessDiagramObject.GetAll(m_DesignModel);
			bool sectionStarted = false;
			bool success = true;
			try
			{
				foreach (BusinessProcessDiagramObject diagram in diagrams)
				{
					if (!sectionStarted)
					{
						OutputTarget.StartSection(Messages.ValidateBusinessProcessDiagrams, Messages.ValidateBusinessProcessDiagrams);
						sectionStarted = true;
					}
					OutputTarget.AddText(Messages.FormatValidatingBusinessProcessDiagram(diagram.Name));
					ValidationReport report = validator.Validate(diagram, AldanixValidationType.SkipHeaderCode);
					OutputTarget.AddLine(report.Messages.HasErrors ? Messages.Failed : Messages.Success);
					OutputTarget.AddAll(report.Messages, false);
					success = success && !report.Messages.HasErrors;
				}
			}
			finally
			{
				if (sectionStarted)
				{
					OutputTarget.EndSection(Messages.ValidateBusinessProcessDiagrams, success);
				}
			}
			return success;
		}

		/// <summary>
		/// The export manager is published under m_Lock so that Cancel can reach it while Export
		/// runs, and it is cleared afterwards. A forced run with no list exports the whole model.
		/// </summary>
		bool ExportDiagrams(BPDeployConfig config)
		{
			bool success = true;
			DeployExportOptions options;
			lock (m_Lock)
			{
				m_ExportManager = new DeployExportManager();
				options = new DeployExportOptions { CreateFullDeployFile = false, PlatformDirectory = m_PlatformDescriptor.PlatformDirectory };
			}
			if (ForceExecution)
			{
				if (m_Diagrams == null)
				{
					success = m_ExportManager.Export(config.MetadataDirectory, m_TargetModel, options, OutputTarget);
				}
				else
				{
					success = m_ExportManager.Export(config.MetadataDirectory, m_TargetModel, m_Diagrams, options, OutputTarget);
				}
			}
			else
			{
				// Without ForceExecution, m_Diagrams is passed as GetExecutionRequired left it.
				success = m_ExportManager.Export(config.MetadataDirectory, m_TargetModel, m_Diagrams, options, OutputTarget);
			}
			m_ExportManager = null;
			return success;
		}

		bool Deploy(BPDeployConfig config)
		{
			bool success;
			lock (m_Lock)
			{
                // The deployer is chosen by the workflow environment's generator type. Its events
                // are hooked before Deploy runs, so output lines and reorganization events pass
                // through this command.
                m_Deployer = DeployerFactory.GetDeployer((int)KBModelHelper.GetWorkflowEnvironmentType(m_TargetModel));
                m_Deployer.BeforeReorganization += new BeforeReorganizationEvent(deployer_BeforeReorganization);
				m_Deployer.OutputLine += new LineEvent(deployer_OutputLine);

			}
			success = m_Deployer.Deploy(config);
			m_Deployer = null;
			// Deploy info is recorded only after success, so the diagrams of a failed run stay
			// stale for the next run.
			if (success)
				UpdateDeployInfo();
			return success;
		}

		IEnumerable<BusinessProcessDiagramObject> GetDiagramsNeedingDeploy()
		{
			return GetDiagramsNeedingDeploy(BusinessProcessDiagramObject.GetAll(m_TargetModel.GetDesignModel()));
		}

		/// <summary>
		/// Breadth-first walk over diagrams linked by references in either direction. bpKeys marks
		/// visited keys, so cycles and repeated links yield each diagram once. The walk is lazy and
		/// advances as the caller enumerates.
		/// </summary>
		private static IEnumerable<BusinessProcessDiagramObject> GetClosure(KBModel model, BusinessProcessDiagramObject diagram)
		{
			Dictionary<EntityKey, EntityKey> bpKeys = new Dictionary<EntityKey, EntityKey>();
			Queue<BusinessProcessDiagramObject> queue = new Queue<BusinessProcessDiagramObject>();
			queue.Enqueue(diagram);
			while (queue.Count > 0)
			{
				BusinessProcessDiagramObject current = queue.Dequeue();
				if (bpKeys.ContainsKey(current.Key))
					continue;
				
				bpKeys[current.Key] = current.Key;

				foreach (EntityReference item in current.GetReferences())
				{
					if (item.To.Type == typeof(BusinessProcessDiagramObject).GUID)
					{
						BusinessProcessDiagramObject node = KBObject.Get(model, item.To) as BusinessProcessDiagramObject;
						if (node != null)
							queue.Enqueue(node);						
					}
				}

				foreach (EntityReference item in current.GetReferencesTo())
				{
					if (item.To.Type == typeof(BusinessProcessDiagramObject).GUID)
					{
						BusinessProcessDiagramObject node = KBObject.Get(model, item.From) as BusinessProcessDiagramObject;
						if (node != null)
							queue.Enqueue(node);						
					}
				}

				yield return current;
			}
		}

		/// <summary>
		/// Skips a diagram only when its recorded deploy time is at or after the diagram's UTC
		/// timestamp and the runtime version matches. For example, a diagram deployed at 10:00 UTC
		/// on the current runtime and edited at 09:30 UTC is skipped. If it was edited at 10:15, or
		/// deployed under another runtime version, it is yielded. Diagrams without info are always
		/// yielded.
		/// </summary>
		public IEnumerable<BusinessProcessDiagramObject> GetDiagramsNeedingDeploy(IEnumerable<BusinessProcessDiagramObject> designDiagrams)
		{
			foreach (BusinessProcessDiagramObject diagram in designDiagrams)
			{
				BusinessProcessDiagramDeployInfo info;
				m_DeployInfo.TryGetValue(diagram.Key.Id, out info);
				if (info != null)
				{
					if (info.Timestamp >= diagram.Timestamp.ToUniversalTime() && info.RuntimeVersion == m_PlatformDescriptor.RuntimeVersion)
						continue;
				}

				yield return diagram;
			}
		}

		private void UpdateDeployInfo()
		{
			// A forced reorganization discards all earlier deploy info, so only the diagrams of
			// this run stay recorded.
			if (m_Options.ReorgType == DBReorganizationType.Force)
			{
				m_DeployInfo = new Dictionary<int, BusinessProcessDiagramDeployInfo>();
			}

			if (!m_OnlyReorg)
			{
				IEnumerable<BusinessProcessDiagramObject> deployed = m_Diagrams;
				// Matches ExportDiagrams: a forced run with no list deployed every diagram.
				if (ForceExecution && m_Diagrams == null)
					deployed = BusinessProcessDiagramObject.GetAll(m_TargetModel.GetDesignModel());

				// One UTC timestamp for the whole batch. GetDiagramsNeedingDeploy later compares
				// it against diagram timestamps converted to UTC.
				DateTime now = DateTime.Now.ToUniversalTime();
				foreach (BusinessProcessDiagramObject diagram in deployed)
				{
					var info = new BusinessProcessDiagramDeployInfo
					{
						Id = diagram.Id,
						Timestamp = now,
						RuntimeVersion = m_PlatformDescriptor.RuntimeVersion
					};

					m_DeployInfo[info.Id] = info;
				}
			}
			else
			{
				// Reorganization-only runs leave the diagram entries untouched and save this model
				// value instead.
				m_TargetModel.SaveVersionIndependentDate(10304, 1, null);
			}

			// Clears the basic deploy flag so that GetExecutionRequired stops requiring a run for
			// that reason.
			AldanixInfoHelper.SetBasicDeployRequired(m_TargetModel, false);
			AldanixInfoHelper.SaveProcessesDeployInfo(m_TargetModel, m_DeployInfo);
		}

		/// <summary>
		/// Explicit options take precedence. CreateNewVersion falls back to the KB property, and
		/// ReorgType falls back to the environment's CS_REORG property.
		/// </summary>
		private BPDeployConfig CreateDeployConfig()
		{
			BPDeployConfig config = new BPDeployConfig();

			if (m_Options.CreateNewVersion == BusinessProcessDeployCreateNewVersion.UseKBDefault)
				config.NoNewVersion = m_TargetModel.GetPropertyValue<YesNo>("PWFBPDeployCreatesNewVersion") == YesNo.No;
			else
				config.NoNewVersion = m_Options.CreateNewVersion == BusinessProcessDeployCreateNewVersion.No;

			if (m_Options.ReorgType != DBReorganizationType.UseDIDefault)
			{
				config.ForceCreateDB = m_Options.ReorgType == DBReorganizationType.Force;
				config.NoReorg = m_Options.ReorgType == DBReorganizationType.No;
			}
			else
			{
				config.ForceCreateDB = false;
				config.NoReorg = m_WFEnv.Properties.GetPropertyValue<string>("CS_REORG") == "No";
			}

			config.OnlyReorg = m_OnlyReorg;

			config.ExportPath = m_PlatformDescriptor.PlatformDirectory;

			config.MetadataDirectory = KBModelHelper.GetWorkflowTempFullPath(m_WFEnv);

			switch (KBModelHelper.GetWorkflowEnvironmentType(m_TargetModel))
			{
				case GeneratorType.Java:
				case GeneratorType.IBMiPgm:
					SetJavaDeployConfigProperties(config);
					break;
				case GeneratorType.CSharp:
				case GeneratorType.NetCore:
					SetNetDeployConfigProperties(config);
					break;
				// Any other generator type gets a fresh default config, which discards the
				// settings made above.
				default:
					config = new BPDeployConfig();
					break;
			}
			return config;
		}
		
		private void SetNetDeployConfigProperties(BPDeployConfig config)
		{

			config.ConnectionConfig = KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore);

		}

		private void SetJavaDeployConfigProperties(BPDeployConfig config)
		{
			config.WorkingDirectory = KBModelHelper.GetFullPath(m_WFEnv);

			FileType interpreter = m_WFEnv.Properties.GetPropertyValue<FileType>("InterpreterPath");

			// A missing interpreter property leaves InterpreterPath unset.
			if (interpreter != null)
			{
				config.InterpreterPath = interpreter.Location;
			}

			config.ConnectionConfig = KBModelHelper.GetConnectionConfig(m_WFEnv, m_WFDataStore);

			ClassPathType cpt = KBModelHelper.GetWorkflowEnvironment(m_TargetModel).Properties.GetPropertyValue<ClassPathType>("Classpath");

			// Each kept entry is followed by a semicolon. For example, entries lib/a.jar, "." and
			// x/GXUtil.jar produce "lib/a.jar;". Without a classpath property, Classpath is left
			// unset.
			StringBuilder sb = new StringBuilder();
			if (cpt != null)
			{ 
				foreach (string s in cpt.PathList)
				{
			        // Entries containing gxutil or veltaza, in any case, and the bare current
			        // directory are left out of the deploy classpath.
			        if (!s.ToLower().Contains("gxutil") &&
						!s.ToLower().Contains("veltaza") &&
							s != ".")
					{
						sb.Append(s + ";");
					}
				}
				config.Classpath = sb.ToString();
			}
		}

		/// <summary>
		/// Selects the deploy output when the target is an output service, then maps the line type
		/// to the matching output call. Types not listed are dropped.
		/// </summary>
		void deployer_OutputLine(LineEventArgs args)
		{
			var output = OutputTarget;
			IOutputService outputService = output as IOutputService;
			if (outputService != null)
			{
				outputService.SelectOutput(AldanixInfoHelper.DeployOutputId);
			}
			if (output == null) return;
			switch (args.Type)
			{
				case LineEventType.Normal:
					output.AddLine(args.Line);
					break;
				case LineEventType.Warning:
					output.AddWarningLine(args.Line);
					break;
				case LineEventType.Error:
					output.AddErrorLine(args.Line);
					break;
				case LineEventType.StartSection:
					output.StartSection(args.Line, args.Line);
					break;
				case LineEventType.EndSection:
					output.EndSection(args.Line, args.Line, args.Success);
					break;
			}
		}

		public event BeforeReorganizationEvent BeforeReorganization;
		/// <summary>
		/// Forwards the deployer's event args unchanged to this command's subscribers and does
		/// nothing when there are none.
		/// </summary>
		void deployer_BeforeReorganization(ReorganizationCancelEventArgs args)
		{
			if (BeforeReorganization != null)
				BeforeReorganization(args);
		}
		#endregion

		#region ICancelableCommand Members

		/// <summary>
		/// Sets the flag so that the remaining InternalDo steps are skipped, and cancels whichever
		/// export manager or deployer is currently published.
		/// </summary>
		public void Cancel()
		{
			lock (m_Lock)
			{
				m_CancelPending = true;
				if (m_ExportManager != null)
				{
					m_ExportManager.Cancel();
				}
				if (m_Deployer != null)
				{
					m_Deployer.Cancel();
				}
			}
		}
		#endregion
	}
}
