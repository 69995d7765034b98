/*
 * Declares three generator contracts. The first is a service addressed by model and numeric
 * generator id. The second is a generator with initialize, generate, start-daemon, cancel and
 * finalize calls over a design and a working model. The third works object by object between
 * BeforeGenerate and AfterGenerate.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Common.Services
{
	public interface IGeneratorsService
	{
		bool Generate(KBModel model, int genId);
        bool GenerateGroup(KBModel model, int objClass, int objId, string objects);
        bool NotifyNGen(KBModel model, int genId);
		/// <summary>
		/// Segment name, mutex base name and process id arrive as plain values. The interface does
		/// not define how they are used.
		/// </summary>
		bool StartDaemon(KnowledgeBase kb, int genId, string segmentName, string mutexBaseName, int gxProcessId);
		void Cancel();
        void WaitFinalize();

        bool GenerateResources(KBModel model);
        bool GenerateResources(KBModel fromModel, KBModel workingModel);
        bool CompressStaticFiles(KBModel model);
        void BeforeBuild(BuildEventArgs args);
	}

	public interface IGenerator
	{
		void InitializeGenerator(KnowledgeBase kb, string user);
		bool Generate(KBModel designModel, KBModel workingModel);
		bool StartDaemon();
		void Cancel();
		void FinalizeGenerator();
    }

    public interface IGxGenerator
    {
        void InitializeGenerator(KnowledgeBase kb, string user);
        bool BeforeGenerate(KBModel model);
        /// <summary>
        /// BeforeGenerate and GenerateOne return bool while AfterGenerate returns nothing, so only
        /// the first two can report failure to the caller.
        /// </summary>
        bool GenerateOne(KBModel model, string objectName);
        void AfterGenerate(KBModel model);
        void FinalizeGenerator();
		void Cancel();
    }
}
