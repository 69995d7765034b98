// Stand-in for the specifier engine's service (BLServices.Specifier; the engine is not in this tree). Specification
// runs through AbstractSpecifierService (142) with the SpecifierEngine stand-in; the database analyses list the
// tables the normalization gives the model and make no reorganization; StartDaemon answers a daemon client's tasks
// on the build daemons' queue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.SharedMemory;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Packages.Specifier.Common;
using Jalnora.Specifier.Helper;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Specifier
{
	[Guid("746E4608-E61D-44f2-BABB-59EC3D657DDE")]
	public class SpecifierService : AbstractSpecifierService, ISpecifierService
	{
		private const string SpecificationSection = "Specification";

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SSpecifierService; }
		}

		protected override ISpecifierWrapper CreateNewSpecifierInstance()
		{
			return new SpecifierEngine();
		}

		protected override void InitializeSpecifier()
		{
			m_InitializedSpecifier = CreateNewSpecifierInstance();
		}

		// The objects are the design model's: an environment model (the tasks' model 0) holds none of its own.
		public bool SpecifyAll(KBModel model, BuildOptions options)
		{
			KBModel designModel = model.GetDesignModel();
			IEnumerable<EntityKey> keys = KBObjectHelper.SpecifiableTypes.SelectMany(type => designModel.Objects.GetAll(type)).Select(obj => obj.Key).ToList();
			return SpecifyObjects(model, designModel, keys, options);
		}

		public bool SpecifyObjects(KBModel model, IEnumerable<EntityKey> objects, BuildOptions options)
		{
			return SpecifyObjects(model, model, objects, options);
		}

		public bool SpecifyObjects(KBModel modelInfo, KBModel model, IEnumerable<EntityKey> objects, BuildOptions options)
		{
			return SpecifyObjects(modelInfo, model, objects, options, BuildOption.Specify);
		}

		public bool SpecifyObjects(KBModel modelInfo, KBModel model, IEnumerable<EntityKey> objects, BuildOptions options, BuildOption option)
		{
			List<EntityKey> keys = objects.ToList();
			return DoSpecify(model, false, SpecificationSection, specifier => ((SpecifierEngine)specifier).Specify(model, keys));
		}

		public AnalysisResult CreateDatabase(KBModel toModel)
		{
			return Analyse("Database Creation Analysis", toModel);
		}

		public AnalysisResult CreateDatabase(KBModel fromModel, KBModel toModel)
		{
			return Analyse("Database Creation Analysis", toModel);
		}

		public AnalysisResult ImpactDatabase(KBModel toModel, BuildOptions options)
		{
			return Analyse("Database Impact Analysis", toModel);
		}

		public AnalysisResult ImpactDatabase(KBModel fromModel, KBModel toModel, BuildOptions options)
		{
			return Analyse("Database Impact Analysis", toModel);
		}

		public AnalysisResult CreateSmartDevicesDatabase(KBModel fromModel, KBModel toModel, IList<GxEnvironment> sdEnvironments, EntityKey mainSDKey)
		{
			return Analyse("SmartDevices Database Creation Analysis", toModel);
		}

		/// <summary>
		/// Names each table of the model with its attributes (key first, as the structure holds them); no
		/// reorganization program is made, so the result is Ok.
		/// </summary>
		private static AnalysisResult Analyse(string section, KBModel model)
		{
			CommonServices.Output.StartSection(section, section);
			foreach (Table table in Table.GetAll(model))
				CommonServices.Output.AddLine(string.Format("Table {0}: {1}", table.Name, string.Join(", ", table.TableStructure.Attributes.Select(att => att.IsKey ? att.Name + " (key)" : att.Name))));
			CommonServices.Output.EndSection(section, section, true);
			return AnalysisResult.Ok;
		}

		/// <summary>
		/// Serves the daemon client's queue (the segment it named) until the client closes the KB or ends:
		/// each specification or analysis task is run here and answered with DoneTask { success, result }.
		/// </summary>
		public bool StartDaemon(KnowledgeBase kb, string segmentName, string mutexBaseName, int gxProcessId)
		{
			DaemonBase.KB = kb;
			DaemonBase.SegmentName = segmentName;
			DaemonBase.GXProcessId = gxProcessId;
			DaemonBase.m_Queue = null;
			while (true)
			{
				BuildParameters task;
				try
				{
					task = DaemonBase.Queue.Receive() as BuildParameters;
				}
				catch (ProcessExitedException)
				{
					return true;
				}
				if (task == null)
					continue;

				KBModel model = DaemonBase.GetModel(kb, task.Model);
				switch (task.Option)
				{
					case BuildOption.CloseKB:
					case BuildOption.ExitDaemon:
						DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.KBClosed));
						return true;
					case BuildOption.CreateDatabase:
					case BuildOption.CreateSDDatabase:
						DaemonBase.sendGXResponse(segmentName, true, CreateDatabase(DaemonBase.GetModel(kb, (int)task.Get("FromModelId")), model));
						break;
					case BuildOption.ImpactDatabase:
						DaemonBase.sendGXResponse(segmentName, true, ImpactDatabase(DaemonBase.GetModel(kb, (int)task.Get("FromModelId")), model, BuildOptions.None));
						break;
					default:
						BuildOptions options = task.Get("Options") is BuildOptions ? (BuildOptions)task.Get("Options") : BuildOptions.None;
						List<EntityKey> objects = task.Get("ObjectList") as List<EntityKey>;
						bool success = objects == null
							? SpecifyAll(model, options)
							: SpecifyObjects(task.Get("ModelInfoId") is int ? DaemonBase.GetModel(kb, (int)task.Get("ModelInfoId")) : model, model, objects, options, task.Option);
						DaemonBase.sendGXResponse(segmentName, success, null);
						break;
				}
			}
		}
	}
}
