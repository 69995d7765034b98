/*
 * Asks the specifier service for the database impact between a source model and the model this
 * task is bound to. GetModel() with no argument, from the base class, picks the target model.
 * FromModel 0 uses that model's design model as the source. A null target fails without a message,
 * and a null source fails with an error line. Otherwise the analysis result sets success.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.MsBuild.Common.Resources;
using System;

namespace Elderen.MsBuild.Tasks
{
	public class ImpactDatabaseOnly : JalnoraModelTask
	{
		private int m_FromModelId;
		private bool m_Force;

		public int FromModel
		{
			get { return m_FromModelId; }
			set { m_FromModelId = value; }
		}

		public bool Force
		{
			get { return m_Force; }
			set { m_Force = value; }
		}

		#region JalnoraTask

		public override bool Execute()
		{
			// Starts true, so a null KB returns success without doing anything.
			bool success = true;
			if (this.KB != null)
			{
				OutputSubscribe();
				try
				{
					KBModel model = GetModel(); //En JalnoraModelTask
					if (model == null)
					{
						success = false;
					}
					else
					{
						KBModel fromModel = m_FromModelId == 0 ? model.GetDesignModel() : GetModel(m_FromModelId);

						if (fromModel == null)
						{
							CommonServices.Output.AddErrorLine(String.Format(Messages.ModelId_X_DoesNotExist, this.FromModel));
							success = false;
						}
						else
						{
							// Force selects ForceReorganization; otherwise no build options are
							// passed.
							BuildOptions options = m_Force ? BuildOptions.ForceReorganization : BuildOptions.None;
							AnalysisResult result = CalroRaServices.Specifier.ImpactDatabase(fromModel, model, options);
							// A completed analysis (Ok, ReorganizationNeeded or NoReorgButShowImpact)
							// counts as success; error, halt and cancel results count as failure.
							success = (result == AnalysisResult.Ok) || (result == AnalysisResult.ReorganizationNeeded) || (result == AnalysisResult.NoReorgButShowImpact);

							if (this.IsOutputForIDE)
							{
								CommonServices.Output.AddLine("->AnalysisResult:" + result);
							}
						}

					}

				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					success = false;
				}
				finally
				{
					OutputUnsubscribe();
				}
			}
			return success;
		}

		#endregion
	}
}
