/*
 * Runs generation tasks in-process through an IGxGenerator, in two passes over each override.
 * While s_Prepare is true, the Generate overrides only record themselves and their arguments in
 * s_Method and s_Params. Run's polling loop then clears s_Prepare and replays that call by
 * reflection, so the override does the real work and reports completion. s_Prepare starts out
 * false and only ClearMethodParam sets it, so Run must be called first.
 */
using System;
using System.Reflection;
using System.Threading;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Services;

namespace Jalnora.Specifier.Helper
{
	public class GenDotNetDaemon : GenBaseDaemon
	{
		public GenDotNetDaemon(IGxGenerator gen)
		{
			m_Gen = gen;
		}

		private static void ClearMethodParam()
		{
			s_Method = null;
			s_Params = null;
			s_Prepare = true;
		}

		public static bool Run(IGxGenerator gen)
		{
			DaemonBase.m_Queue = null;
			Thread.Sleep(350);
			ClearMethodParam();
			GenDotNetDaemon This = new GenDotNetDaemon(gen);

			// Check next command to process
			while (This.BaseGetNextTask((Int32)COMMAND.gen_task_no_cmd, 0) == 0)
			{
				if (s_Method != null && s_Params != null)
				{
					s_Prepare = false; // Operation is running next time
					
					// Invoke the operation
					s_Method.Invoke(This, s_Params);

					// Returns to the recording pass, so the next override reached is captured
					// rather than executed.
					ClearMethodParam();
				}
			}
			// Run returns true whatever m_GenerationResult holds.
			This.BaseGetNextTask((Int32)COMMAND.gen_task_eof, 0);
			return true;
		}

		protected override void GenerateGroup(string objectNames, Int32 workingModel, Int32 designModel)
		{
			if (s_Prepare)
			{
				s_Method = MethodBase.GetCurrentMethod();
				s_Params = new object[] { objectNames, workingModel, designModel };
			}
			else
			{
				if (!string.IsNullOrEmpty(objectNames))
				{
					string[] SplitNames = objectNames.Split(';');
					foreach (string Name in SplitNames)
					{
						// Generate runs before the &&, so every name is still generated after a
						// failure, while the result stays false once any name fails; "A;;B" makes
						// three calls, one of them with an empty name.
						m_GenerationResult = Generate(Name, workingModel) && m_GenerationResult;
					}
				}
				BaseGetNextTask((Int32)COMMAND.gen_task_group_done, 0);
			}
		}

		protected override void GenerateRemaining(Int32 workingModel, Int32 designModel)
		{
			if (s_Prepare)
			{
				s_Method = MethodBase.GetCurrentMethod();
				s_Params = new object[] { workingModel, designModel };
			}
			else
				BaseGetNextTask((Int32)COMMAND.gen_task_remaining_done, 0);
		}

		protected override void GenerateAll(Int32 workingModel, Int32 designModel)
		{
			if (s_Prepare)
			{
				s_Method = MethodBase.GetCurrentMethod();
				s_Params = new object[] { workingModel, designModel };
			}
			else
			{
				// Completion is reported with the same remaining-done command as
				// GenerateRemaining.
				m_GenerationResult = Generate("all", workingModel) && m_GenerationResult;
				BaseGetNextTask((Int32)COMMAND.gen_task_remaining_done, 0);
			}
		}

		protected override bool GenerateBeforeGen(Int32 workingModel, Int32 designModel)
		{
			return true;
		}

		protected override void ClearAllGenCaches(Int32 workingModel, Int32 designModel)
		{
			// Nothing to do
		}

		private bool Generate(string objName, Int32 workingModel)
		{
			return m_Gen.GenerateOne(DaemonBase.GetModel(DaemonBase.KB, workingModel), objName);
		}

		protected override bool OnBeforeGenerate(KBModel model)
		{
			// If the generator refuses, && skips the base check.
			return m_Gen.BeforeGenerate(model) && base.OnBeforeGenerate(model);
		}

		protected override void OnAfterGenerate(KBModel model)
		{
			m_Gen.AfterGenerate(model);
			base.OnAfterGenerate(model);
		}

		private readonly IGxGenerator m_Gen;
		private static bool s_Prepare; // First time it prepares to run operation
		private static MethodBase s_Method = null;
		private static object[] s_Params = null;
	}
}
