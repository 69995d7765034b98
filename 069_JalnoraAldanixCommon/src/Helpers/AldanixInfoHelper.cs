using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Aldanix.Common.Objects;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// Where the workflow code runs, where its files lie, and what a target model keeps of its deploys
	/// (stored as the model's version-independent outputs, in the workflow package's range 10301-10320).
	/// </summary>
	public static class AldanixInfoHelper
	{
		/// <summary>
		/// True outside the IDE (a build task or a command-line tool), where no command dispatcher is
		/// registered and nobody can be asked.
		/// </summary>
		public static bool IsStandaloneRunning
		{
			get { return !UIServices.IsCommandDispatcherAvailable; }
		}

		private const int BASIC_DEPLOY_REQUIRED_OUTPUT = 10305;
		private const int LAST_BUILD_OUTPUT = 10306;
		private const int PROCESSES_DEPLOY_INFO_OUTPUT = 10307;

		/// <summary>
		/// The version a KB's workflow information is stamped with: this assembly's.
		/// </summary>
		public static string CurrentVersion
		{
			get { return typeof(AldanixInfoHelper).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>
		/// The workflow's files beside its assemblies (ALDANIX: the packages to import, Templates, Platforms).
		/// </summary>
		public static string PackagePath
		{
			get { return Path.Combine(AssemblyHelper.GetAssemblyDirectory(), "ALDANIX"); }
		}

		/// <summary>
		/// The platform descriptions (a folder for each, with its platform.xml).
		/// </summary>
		public static string PlatformsPath
		{
			get { return Path.Combine(PackagePath, "Platforms"); }
		}

		/// <summary>
		/// The output pane the deploy writes to.
		/// </summary>
		public const string DeployOutputId = "Business Processes Deploy";

		/// <summary>
		/// Whether the model needs the deploy of the workflow's base data (roles ...) even when no process
		/// changed.
		/// </summary>
		public static bool IsBasicDeployRequired(KBModel model)
		{
			return model.LoadVersionIndependentDate(BASIC_DEPLOY_REQUIRED_OUTPUT, 1) != null;
		}

		public static void SetBasicDeployRequired(KBModel model, bool required)
		{
			model.SaveVersionIndependentDate(BASIC_DEPLOY_REQUIRED_OUTPUT, 1, required ? DateTime.UtcNow : (DateTime?)null);
		}

		public static DateTime? LoadLastBuildTimestamp(KBModel model)
		{
			return model.LoadVersionIndependentDate(LAST_BUILD_OUTPUT, 1);
		}

		public static void SaveLastBuildTimestamp(KBModel model, DateTime timestamp)
		{
			model.SaveVersionIndependentDate(LAST_BUILD_OUTPUT, 1, timestamp);
		}

		/// <summary>
		/// The last deploy of each process (by its object id) to the model; empty when none was kept.
		/// </summary>
		public static IDictionary<int, BusinessProcessDiagramDeployInfo> LoadProcessesDeployInfo(KBModel model)
		{
			Dictionary<int, BusinessProcessDiagramDeployInfo> result = new Dictionary<int, BusinessProcessDiagramDeployInfo>();
			DateTime timestamp;
			byte[] data;
			if (model.LoadVersionIndependentOutput(PROCESSES_DEPLOY_INFO_OUTPUT, 1, out timestamp, out data) && data != null && data.Length > 0)
			{
				using (MemoryStream stream = new MemoryStream(data))
				{
					foreach (BusinessProcessDiagramDeployInfo info in (BusinessProcessDiagramDeployInfo[])s_DeployInfoSerializer.Deserialize(stream))
						result[info.Id] = info;
				}
			}
			return result;
		}

		public static void SaveProcessesDeployInfo(KBModel model, IDictionary<int, BusinessProcessDiagramDeployInfo> deployInfo)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				s_DeployInfoSerializer.Serialize(stream, new List<BusinessProcessDiagramDeployInfo>(deployInfo.Values).ToArray());
				model.SaveVersionIndependentOutput(PROCESSES_DEPLOY_INFO_OUTPUT, 1, DateTime.UtcNow, stream.ToArray());
			}
		}

		private static readonly XmlSerializer s_DeployInfoSerializer = new XmlSerializer(typeof(BusinessProcessDiagramDeployInfo[]));

		/// <summary>
		/// The entities that the model's processes refer to, each with the processes referring to it.
		/// </summary>
		public static IDictionary<EntityKey, List<EntityKey>> GetEntitiesReferencedByWorkflowEntitiesInfo(KBModel model)
		{
			Dictionary<EntityKey, List<EntityKey>> result = new Dictionary<EntityKey, List<EntityKey>>();
			foreach (BusinessProcessDiagramObject diagram in BusinessProcessDiagramObject.GetAll(model))
			{
				foreach (EntityReference reference in diagram.GetReferences())
				{
					List<EntityKey> referencing;
					if (!result.TryGetValue(reference.To, out referencing))
						result[reference.To] = referencing = new List<EntityKey>();
					if (!referencing.Contains(diagram.Key))
						referencing.Add(diagram.Key);
				}
			}
			return result;
		}
	}
}
