/*
 * Runs a database creation or impact analysis of the working model against the design model. When
 * a reorganization is needed and the build options allow it, it asks for confirmation, generates
 * resources and programs, and runs the reorganization. PreReorg runs before the analysis, and
 * PostReorg runs in the finally block with the final success flag. Each service step installs its
 * own cancel handler through SetCancelation, and ResetCancelation clears it after the step.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;
using CaldaTro.Common.Resources;
using Jalnora.Common.Framework.Commands;

namespace CaldaTro.Common.Commands
{
    public class ReorganizeCommand: ReorganizeCommandBase
    {
        public ReorganizeCommand(DevelopmentWorkingSet modelSet, BuildOptions options)
            : base(modelSet, options)
        {
        }

        public override CommandKey Key
        {
            get
            {
                // The key uses an empty Guid with a fixed name, so every instance reports the same
                // key.
                return new CommandKey(Guid.Empty, "Reorganize");
            }
        }

        public override bool Do()
        {
            bool success = false;
            try
            {
                GxEnvironment environment = m_ModelSet.WorkingModel.GetAs<GxModel>().Environment;
                PreReorg(environment);

                SetCancelation(CalroRaServices.Specifier.Cancel);

                AnalysisResult result;

                // The CreateAnalysis flag selects a full creation analysis; otherwise an impact
                // analysis runs with the whole option set.
                if ((m_Options & BuildOptions.CreateAnalysis) != 0)
                    result = CalroRaServices.Specifier.CreateDatabase(m_ModelSet.DesignModel, m_ModelSet.WorkingModel);
                else
                    result = CalroRaServices.Specifier.ImpactDatabase(m_ModelSet.DesignModel, m_ModelSet.WorkingModel, m_Options);

                ResetCancelation();

                if (result == AnalysisResult.ErrorInSomeTable)
                {
                    CommonServices.Output.AddErrorLine(Messages.ErrorInSomeTable);
                    return false;
                }
                if (result == AnalysisResult.InternalError)
                {
                    CommonServices.Output.AddErrorLine(Messages.UnexpectedErrorInDBCreationReorganizationAnalysis);
                    return false;
                }
                // Confirmation is asked either when a reorganization is needed and generation is
                // allowed, or when the analysis only wants the impact shown; in the second case
                // nothing is generated after confirmation.
                if ((((m_Options & BuildOptions.DoNotGenerateReorg) == 0) && (result == AnalysisResult.ReorganizationNeeded))
                    || (result == AnalysisResult.NoReorgButShowImpact))
                {
                    if (!WaitUserConfirmation())
                    {
                        CommonServices.Output.AddErrorLine(Messages.ReorganizationCanceled);
                        return false;
                    }

                    if ((((m_Options & BuildOptions.DoNotGenerateReorg) == 0) && (result == AnalysisResult.ReorganizationNeeded)))
                    {
                        SetCancelation(CalroRaServices.Generators.Cancel);

                        // The single & evaluates both calls, so programs are generated even when
                        // resource generation returns false, and the block runs only if both
                        // return true.
                        if (CalroRaServices.Generators.GenerateResources(m_ModelSet.DesignModel, m_ModelSet.WorkingModel)
                            & CalroRaServices.Generators.Generate(m_ModelSet.WorkingModel, -1)) //Generate all.
                        {
                            bool execute = (m_Options & BuildOptions.DoNotExecuteReorg) == 0;

                            ReorganizeOptions options = ReorganizeOptions.None;

                            // Example: CreateAnalysis plus DoNotExecuteReorg in m_Options gives
                            // CreateDB | DontExecute here.
                            if ((m_Options & BuildOptions.CreateAnalysis) != 0)
                                options |= ReorganizeOptions.CreateDB;
                            if (!execute)
                                options |= ReorganizeOptions.DontExecute;

                            SetCancelation(CalroRaServices.Run.Cancel);

                            if (CalroRaServices.Run.Reorganize(m_ModelSet.WorkingModel, options))
                            {
                                m_ModelSet.WorkingModel.SaveVersionIndependentDate(1600, 1, DateTime.UtcNow);
                                success = true;
                            }
                        }

                        // success is still false here if either generation step or the run failed,
                        // so this reports the error and returns false, and PostReorg also receives
                        // false.
                        ResetCancelation();
                        if (!success)
                        {
                            CommonServices.Output.AddErrorLine(Messages.ErrorInReorganization);
                            return false;
                        }
                    }
                }
                // Reached when no reorganization was needed, when DoNotGenerateReorg suppressed
                // it, after a confirmed impact-only result, or after a successful run.
                success = true;
                return true;
            }
            finally
            {
                PostReorg(success, m_ModelSet.WorkingModel.GetAs<GxModel>().Environment);
            }
        }

        /// <summary>
        /// The default confirms without asking; an override can prompt the user, and returning
        /// false cancels with an error message.
        /// </summary>
        protected virtual bool WaitUserConfirmation()
        {
            return true;
        }
    }
}
