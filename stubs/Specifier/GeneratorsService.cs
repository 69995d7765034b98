// Stand-in for the generators' service (BLServices.Generators; the generator engines are not in this tree). It writes
// no program: a generation reports, per environment, each object the last specification asked to generate (the
// object list SpecResultInterpreter reads); StartDaemon answers a generator daemon client's tasks on its queue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.SharedMemory;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Services;
using Jalnora.Specifier.Helper;

namespace Jalnora.Packages.Specifier
{
	[Guid("72F6F89F-7250-435d-BC52-D50B1DA28A33")]
	public class GeneratorsService : AbstractService, IGeneratorsService
	{
		private volatile bool m_Canceled;

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SGeneratorsService; }
		}

		/// <summary>
		/// genId 0 is the model's environment, -1 all its environments, any other the environment of that
		/// generator.
		/// </summary>
		public bool Generate(KBModel model, int genId)
		{
			m_Canceled = false;
			GxModel gxModel = model.GetAs<GxModel>();
			IEnumerable<GxEnvironment> environments = genId == -1 ? gxModel.Environments : new[] { genId == 0 ? gxModel.Environment : gxModel.GetEnvironment(genId) };
			List<SpecificationResult> specified = new List<SpecificationResult>();
			SpecResultInterpreter.LoadSpecResultList(SpecResultInterpreter.GetSpecPath(model.KB), specified);
			bool success = true;
			foreach (GxEnvironment environment in environments.Where(env => env != null))
			{
				string section = string.Format("Generation ({0})", environment);
				CommonServices.Output.StartSection(section, section);
				foreach (SpecificationResult result in specified.Where(item => item.Status == SpecificationResult.SPEC_RESULT_OK || item.Status == SpecificationResult.SPEC_RESULT_OK_W))
				{
					if (m_Canceled)
					{
						success = false;
						break;
					}
					KBObjectDescriptor descriptor = KBObjectDescriptor.Get(result.ObjectKey.Type);
					CommonServices.Output.AddLine(string.Format("Generating {0} {1}", descriptor == null ? "" : descriptor.Name, result.Name));
				}
				CommonServices.Output.EndSection(section, section, success);
			}
			return success;
		}

		public bool GenerateGroup(KBModel model, int objClass, int objId, string objects)
		{
			foreach (string name in objects.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				CommonServices.Output.AddLine(string.Format("Generating {0}", name));
			return true;
		}

		public bool NotifyNGen(KBModel model, int genId)
		{
			return true;
		}

		/// <summary>
		/// Serves the generator daemon client's queue until the client closes the KB or ends: a generation
		/// (or a batch's start) generates for the daemon's generator, a group reports the objects named.
		/// </summary>
		public bool StartDaemon(KnowledgeBase kb, int genId, string segmentName, string mutexBaseName, int gxProcessId)
		{
			DaemonBase.KB = kb;
			DaemonBase.SegmentName = segmentName;
			DaemonBase.GXProcessId = gxProcessId;
			DaemonBase.GeneratorId = genId;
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
					case BuildOption.KILL:
						DaemonBase.Queue.Send(new BuildResponse(BuildResponseOption.KBClosed));
						return true;
					case BuildOption.GENERATE:
					case BuildOption.BEGIN_GENERATE_BATCH:
						DaemonBase.sendGXResponse(segmentName, Generate(model, genId), null);
						break;
					case BuildOption.GENERATE_GROUP:
						DaemonBase.sendGXResponse(segmentName, GenerateGroup(model, 0, 0, task.Get("ObjectNames") as string ?? ""), null);
						break;
					default:
						DaemonBase.sendGXResponse(segmentName, true, null);
						break;
				}
			}
		}

		public void Cancel()
		{
			m_Canceled = true;
		}

		public void WaitFinalize()
		{
		}

		/// <summary>
		/// No resources or static files are written (nothing is generated to hold them).
		/// </summary>
		public bool GenerateResources(KBModel model)
		{
			return true;
		}

		public bool GenerateResources(KBModel fromModel, KBModel workingModel)
		{
			return true;
		}

		public bool CompressStaticFiles(KBModel model)
		{
			return true;
		}

		public void BeforeBuild(BuildEventArgs args)
		{
		}
	}
}
