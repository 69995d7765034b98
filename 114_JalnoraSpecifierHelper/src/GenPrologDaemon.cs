/*
 * Hands generation tasks to the Prolog engine rather than generating here. A single static
 * instance answers GetNextTask, and each override asserts a gen_task_i fact carrying its command
 * and both model numbers.
 */
using System;

namespace Jalnora.Specifier.Helper
{
	public class GenPrologDaemon : GenBaseDaemon
	{
		private static GenPrologDaemon m_This = new GenPrologDaemon();

		public static Int32 GetNextTask(Int32 cmd, Int32 cmdParms)
		{
			return m_This.BaseGetNextTask(cmd, cmdParms);
		}


		protected override void GenerateGroup(string objectNames, Int32 workingModel, Int32 designModel)
		{
			// The object names are asserted before the group task fact.
			DaemonBase.AssertObjectsToGenerate(objectNames);
			Global.Prolog.Assert(gen_task_i((Int32)COMMAND.gen_task_gen_group, workingModel, designModel));
		}

		protected override void GenerateRemaining(Int32 workingModel, Int32 designModel)
		{
			Global.Prolog.Assert(gen_task_i((Int32)COMMAND.gen_task_gen_remaining, workingModel, designModel));
		}

		protected override void GenerateAll(Int32 workingModel, Int32 designModel)
		{
			Global.Prolog.Assert(gen_task_i((Int32)COMMAND.gen_task_gen_all, workingModel, designModel));
		}

		protected override bool GenerateBeforeGen(Int32 workingModel, Int32 designModel)
		{
			Global.Prolog.Assert(gen_task_i((Int32)COMMAND.gen_task_gen_before_generate, workingModel, designModel));
			// Returns false after queuing the task, unlike GenDotNetDaemon, which returns true.
			return false;
		}

		protected override void ClearAllGenCaches(Int32 workingModel, Int32 designModel)
		{
			// The goal takes designModel first: designModel 3 and workingModel 5 give
			// clear_all_gen_caches(3,5).
			Global.Prolog.Call(string.Format("clear_all_gen_caches({0},{1})", designModel, workingModel));
			Global.Prolog.CallCut();
		}
	}
}
