/*
 * MSBuild task that sets the debug session type of the knowledge base from a configuration name.
 * The name is matched case-insensitively against release, debug and performance. A valid value is
 * stored in the design model's debug data when it differs and is also applied to the running
 * session. An unknown name is logged as an error and changes nothing, and an empty name or any
 * exception also yields false.
 */
using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Associated;
using Jalnora.Debugx.Common.Data;
using static Jalnora.Debugx.Common.Session;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Udm.Framework;
using System;
using Jalnora.Common.Services;

namespace Elderen.MsBuild.Tasks
{
    public class SetConfiguration : JalnoraTask
    {
        private const string RELEASE = "release";
        private const string DEBUG = "debug";
        private const string PERFORMANCE = "performance";

        /// <summary>
        /// Defaults to release when the property is not assigned.
        /// </summary>
        private string m_config = RELEASE;
        #region Properties
        [Required]
        public string Configuration 
        {
            get
            {
                return m_config;
            }
            set
            {
                m_config = value;
            }
        }


        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = false;
            OutputSubscribe();
            try
            {
                CommonServices.Output.StartSection("SetConfiguration", "Set Configuration Task");
                // A null or empty configuration skips all work, and the task reports false without
                // an error line.
                if (!string.IsNullOrEmpty(m_config))
                {
                    // Lowercased so that, for example, "Debug" matches the debug case and becomes
                    // SessionType.DEBUG.
                    m_config = m_config.ToLower();

                    bool validValue = true;
                    SessionType type = SessionType.RELEASE;

                    switch (m_config)
                    {
                        case DEBUG:
                            type = SessionType.DEBUG;
                            break;
                        case RELEASE:
                            type = SessionType.RELEASE;
                            break;
                        case PERFORMANCE:
                            type = SessionType.PERFORMANCE;
                            break;
                        // An unknown name is logged, validValue stops anything from being saved
                        // and success stays false.
                        default:
                            type = SessionType.RELEASE;
                            CommonServices.Output.AddErrorLine(String.Format("Invalid configuration '{0}',  valid values are: 'release', 'debug' and 'performance'", m_config));
                            validValue = false;
                            break;
                    }

                    if (validValue)
                    {
                        DebugDataEntity entity = DebugDataEntity.Get(KB.DesignModel);
                        // Saving only on change avoids writing the entity when the stored type
                        // already matches.
                        if (entity.SessionType != type)
                        {
                            entity.SessionType = type;
                            entity.Save();
                        }
                        // The in-process session is updated even when nothing was saved, so it
                        // matches the requested type.
                        Jalnora.Debugx.Common.Session.Instance.CurrentSessionType = type;
                        success = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged by message only, and success keeps its false value.
                CommonServices.Output.AddErrorLine(ex.Message);

            }
            finally
            {
                CommonServices.Output.EndSection("SetConfiguration", "Set Configuration Task", success);
                OutputUnsubscribe();
            }
            return success;
        }

        #endregion ITask Members

        #endregion Methods
    }
}
