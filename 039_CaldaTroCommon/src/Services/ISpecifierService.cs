/*
 * Declares specification and database analysis over a KnowledgeBase: initialization, specifying
 * all objects or a set of EntityKeys under BuildOptions, and starting a daemon. It also produces
 * an AnalysisResult for creating or impacting a database, including a variant for a list of smart
 * device environments.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{
	public interface ISpecifierService
	{
		bool Initialize(KnowledgeBase kb);
		bool SpecifyAll(KBModel model, BuildOptions options);
		bool SpecifyObjects(KBModel model, IEnumerable<EntityKey> objects, BuildOptions options);
		/// <summary>
		/// Adds a separate modelInfo model beside the model being specified. The last
		/// SpecifyObjects overload further adds a BuildOption.
		/// </summary>
		bool SpecifyObjects(KBModel modelInfo, KBModel model, IEnumerable<EntityKey> objects, BuildOptions options);
		bool StartDaemon(KnowledgeBase kb, string segmentName, string mutexBaseName, int gxProcessId);
		bool SpecifyObjects(KBModel modelInfo, KBModel model, IEnumerable<EntityKey> objects, BuildOptions options, Jalnora.Common.Helpers.Build.BuildOption option);
		void Cancel();
		AnalysisResult CreateDatabase(KBModel toModel);
		AnalysisResult ImpactDatabase(KBModel toModel, BuildOptions options);
		AnalysisResult CreateDatabase(KBModel fromModel, KBModel toModel);
		AnalysisResult ImpactDatabase(KBModel fromModel, KBModel toModel, BuildOptions options);
		AnalysisResult CreateSmartDevicesDatabase(KBModel fromModel, KBModel toModel, IList<GxEnvironment> sdEnvironments, EntityKey mainSDKey);
	}
}
