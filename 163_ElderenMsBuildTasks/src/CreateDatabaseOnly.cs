/*
 * Asks the specifier service to create the database of one model, measured against a source model.
 * Model and FromModel are numeric model ids, and a FromModel of 0 uses the design model of the
 * target model as the source. The analysis result decides success. When output goes to the IDE,
 * the result is also echoed as an "->AnalysisResult:" line.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using System;

namespace Elderen.MsBuild.Tasks
{
	public class CreateDatabaseOnly : JalnoraTask
	{
		private int m_ModelId;
		private int m_FromModelId;

		public int Model
		{
			get
			{ return m_ModelId; }
			set
			{ m_ModelId = value; }
		}

		public int FromModel
		{
			get
			{ return m_FromModelId; }
			set
			{ m_FromModelId = value; }
		}

		#region JalnoraTask

		public override bool Execute()
		{
			bool success = true;
			// With no KB loaded nothing runs and the task still returns true.
			if (this.KB != null)
			{
				OutputSubscribe();
				try
				{
					KBModel model = GetModel(m_ModelId);
					KBModel fromModel = m_FromModelId == 0 ? model.GetDesignModel() : GetModel(m_FromModelId);
					CaldaTro.Common.Services.AnalysisResult result = CalroRaServices.Specifier.CreateDatabase(fromModel, model);
					// A completed analysis (Ok, ReorganizationNeeded or NoReorgButShowImpact) counts
					// as success; error, halt and cancel results count as failure.
					success = (result == AnalysisResult.Ok) || (result == AnalysisResult.ReorganizationNeeded) || (result == AnalysisResult.NoReorgButShowImpact);
					if (this.IsOutputForIDE)
					{
						CommonServices.Output.AddLine("->AnalysisResult:" + result);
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
