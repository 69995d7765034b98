/*
 * Creates or reorganizes the database for every enabled smart-device environment and records a
 * date for each environment that succeeds. Do runs PreReorg on each environment, asks the
 * specifier service for an analysis, and generates and reorganizes when needed. PostReorg then
 * runs on each environment in the finally block. The cancel hook points at whichever service runs
 * the current phase. MissingReorganization compares the stored dates with a base date.
 */
using System;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;
using System.Linq;
using Jalnora.Architecture.Common.Services;
using System.Collections.Generic;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;
using System.Windows.Forms;

namespace CaldaTro.Common.Commands
{
	public class ReorganizeSmartDevicesCommand : ReorganizeCommandBase
	{
		private readonly EntityKey m_MainSDKey;
		public ReorganizeSmartDevicesCommand(DevelopmentWorkingSet modelSet, BuildOptions options, EntityKey mainSDKey)
			: base(modelSet, options)
		{
			// Keeps only a null key or an offline-database key. Any other key leaves m_MainSDKey
			// null, and null is then passed to the database creation.
			if (mainSDKey == null || mainSDKey.Type.Equals(ObjClass.OfflineDatabase))
				m_MainSDKey = mainSDKey;
		}

        public override CommandKey Key { get { return CommandKeys.ElderenUI.ExecuteReorganization; } }
        public override bool Do()
        {
			// Materialized once because the lazy query is enumerated several times below. With no
			// environments, Do returns true before any PreReorg or PostReorg runs.
			var envs = GetSDEnvironments(m_ModelSet.WorkingModel).ToList();
			if (!envs.Any())
				return true;

			bool reorgSuccess = false;
			try
			{
				foreach (var env in envs)
					PreReorg(env);
                SetCancelation(CalroRaServices.Specifier.Cancel);
				var result = CalroRaServices.Specifier.CreateSmartDevicesDatabase(m_ModelSet.DesignModel, m_ModelSet.WorkingModel,envs, m_MainSDKey);
                ResetCancelation();
                reorgSuccess = true;
				switch (result)
                {
                    case AnalysisResult.ErrorInSomeTable:
						CommonServices.Output.AddErrorLine(Messages.ErrorInSomeTable);
						reorgSuccess = false;
						break;

                    case AnalysisResult.Exception:
						CommonServices.Output.AddErrorLine(Messages.UnexpectedErrorInDBCreationReorganizationAnalysis);
						reorgSuccess = false;
						break;

                    case AnalysisResult.ReorganizationNeeded:
						if ((m_Options & BuildOptions.DoNotGenerateReorg) == 0)
                        {
                            SetCancelation(CalroRaServices.Generators.Cancel);
                            // The non-short-circuit & generates every environment even after one
                            // fails. If A fails and B succeeds, both still run and the result is
                            // false.
                            reorgSuccess = envs.Aggregate(true, (s, gen) => s & CalroRaServices.Generators.Generate(m_ModelSet.WorkingModel, gen.Generator));
                            if (reorgSuccess)
                            {
                                SetCancelation(CalroRaServices.Run.Cancel);
                                foreach (var env in envs)
                                {
                                    // A false result fails the whole reorganization, but the loop
                                    // continues. Environments that succeed still get their date
                                    // saved under 1600 plus their generator number.
                                    bool alteredTables = CalroRaServices.Run.Reorganize(m_ModelSet.WorkingModel, env, ReorganizeOptions.CreateDB | ReorganizeOptions.DontExecute);
                                    if (alteredTables)
                                        m_ModelSet.WorkingModel.SaveVersionIndependentDate(1600 + env.Generator, 1, DateTime.UtcNow);
                                    else
                                        reorgSuccess = false;
                                }
                            }

                            ResetCancelation();
							if (!reorgSuccess)
								CommonServices.Output.AddErrorLine(Messages.ErrorInReorganization);
							
                        }
						break;

					// This result, like any result not matched above, leaves reorgSuccess true.
					case AnalysisResult.NoReorgButShowImpact:
						break;
				}

				return reorgSuccess;
			}
			catch
			{
				// Makes PostReorg in the finally block see a failure whenever an exception
				// escapes.
				reorgSuccess = false;
				throw;
			}
			finally
			{
				foreach (var env in envs)
					PostReorg(reorgSuccess, env);
			}
        }

		private static IEnumerable<GxEnvironment> GetSDEnvironments(KBModel target)
		{
			GxModel model = target.GetAs<GxModel>();
			return model.Environments.Where(gen => GeneratorHelper.IsSmartDeviceGenerator(gen.Generator)).Where(GeneratorHelper.IsSDGeneratorEnabled);
		}

		/// <summary>
		/// Returns false when no base date is stored under 1600. Otherwise it returns true if any
		/// enabled environment has no date of its own or an older one, e.g. base noon, environment
		/// nine.
		/// </summary>
		public static bool MissingReorganization(KBModel target)
		{
			DateTime webReorganization;
			if (!target.LoadVersionIndependentDate(1600, 1, out webReorganization))
				return false;

			var missingEnvironments = GetSDEnvironments(target).
				Select(gen => (new { gen = gen, sdReorganization = target.LoadVersionIndependentDate(1600 + gen.Generator, 1) }))
				.Where(a => (!a.sdReorganization.HasValue || a.sdReorganization < webReorganization)).Select(a => a.gen);

			return missingEnvironments.Any();
		}
	}
}
