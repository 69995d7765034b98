/*
 * Runs generation alone on the model returned by GetModel, passing 0 as the second argument. A
 * null model or an exception makes the task fail, and without a KB it returns true without doing
 * anything. Unlike most tasks here, it opens no output section.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace Elderen.MsBuild.Tasks
{
	/// <summary>
	/// Runs only generation on the model from JalnoraModelTask.
	/// </summary>
	public class GenerateOnly : JalnoraModelTask
	{
        public override bool Execute()
		{
			bool success = true;
			if (KB != null)
			{
                base.OutputSubscribe();
				try
				{
                   KBModel model = GetModel();
                    if (model == null)
					{
						success = false;
					}
					else
					{
						success = CalroRaServices.Generators.Generate(model, 0);
					}
				}
				catch (Exception e)
				{
					CommonServices.Output.AddErrorLine(e.Message);
					success = false;
				}
				finally
				{
                    base.OutputUnsubscribe();
				}
			}
			return success;
		}
	}
}
