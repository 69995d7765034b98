/*
 * Generates the model chosen through JalnoraModelTask, then reorganizes it. A null model or an
 * exception fails the task, and without a KB it returns true untouched.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;

namespace Elderen.MsBuild.Tasks
{
	/// <summary>
	/// Generates the model from JalnoraModelTask and then reorganizes it, creating the schema or
	/// altering it.
	/// </summary>
	public class ReorganizeOnly : JalnoraModelTask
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
						// Because of &&, reorganization runs only if generation succeeds. DoCreate
						// selects ReorganizeOptions.CreateDB, otherwise None. Generate receives -1
						// here, whereas GenerateOnly passes 0.
						success = CalroRaServices.Generators.Generate(model, -1) && CalroRaServices.Run.Reorganize(model, DoCreate ? ReorganizeOptions.CreateDB : ReorganizeOptions.None);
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

		public bool DoCreate
		{
			get;
			set;
		}
	}
}
