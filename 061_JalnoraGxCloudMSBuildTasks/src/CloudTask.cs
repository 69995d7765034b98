/*
 * Runs every cloud task inside a common frame. Execute subscribes to output, opens a section named
 * after the concrete type, and checks for an open knowledge base when the subclass requires one.
 * It then applies any configured service URI and certificate setting and delegates to
 * ExecuteCloudTask with an observer that writes to the shared output. Exceptions become a logged
 * error and a false result, and the finally blocks close the section and unsubscribe. The
 * certificate flag is stored statically, so a value applied by one task persists for later tasks
 * in the process.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.Common.Services.DeployServices;
using Jalnora.MsBuild.Common;
using Jalnora.MsBuild.Common.Resources;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public abstract class CloudTask : JalnoraTask
    {
        private readonly bool m_RequireOpenKB;

        /// <summary>
        /// Distinguishes an explicit null assignment, which resets the URI, from a property that
        /// was never set, which leaves the service configuration untouched.
        /// </summary>
        private bool m_UriSet;
        private string m_CloudUri;
        /// <summary>
        /// Per-instance override; null means the task inherits the process-wide value last applied
        /// by any task.
        /// </summary>
        private bool? m_AllowUnsafe;
        private static bool s_AllowUnsafe;

        protected CloudTask(bool requireOpenKB = true)
        {
            m_RequireOpenKB = requireOpenKB;
        }

        public string CloudUri
        {
            // Reads back the service's current URI rather than m_CloudUri, which is applied only
            // during Execute.
            get { return Cloud.GetCloudUri(); }
            set
            {
                m_CloudUri = value;
                m_UriSet = true;
            }
        }

        public bool AllowUnsafeCertificates
        {
            get { return m_AllowUnsafe ?? s_AllowUnsafe; }
            set { m_AllowUnsafe = value; }
        }

        public sealed override bool Execute()
        {
            this.OutputSubscribe();
            try
            {
                string typeName = this.GetType().Name;
                CommonServices.Output.StartSection(typeName, this.Name);

                bool success = true;
                try
                {
                    if (m_RequireOpenKB && KB == null)
                    {
                        CommonServices.Output.AddErrorLine(Messages.NoCurrentKnowledgeBase);
                        success = false;
                    }
                    else
                    {
                        if (m_UriSet)
                        {
                            if (m_CloudUri != null)
                            {
                                Cloud.ConfigureCloudUri(m_CloudUri, CommonServices.Output);
                            }
                            else
                            {
                                Cloud.ResetCloudUri(CommonServices.Output);
                            }
                        }

                        // Only a change from the static value is applied and logged. For example,
                        // if a previous task set true and this one leaves the property unset,
                        // value is true and nothing is logged.
                        var value = AllowUnsafeCertificates;
                        if (value != s_AllowUnsafe)
                        {
                            s_AllowUnsafe = value;
                            if (value)
                            {
                                CommonServices.Output.AddWarningLine("AllowUnsafeCertificates is set");
                            }
                            else
                            {
                                CommonServices.Output.Add(new OutputError("AllowUnsafeCertificates was reset", MessageLevel.Info));
                            }
                        }

                        success = ExecuteCloudTask(new DeployInstallationObserver(CommonServices.Output) { TrustAnyCertificate = s_AllowUnsafe });
                    }
                }
                catch (Exception e)
                {
                    CommonServices.Output.AddErrorLine(e);
                    success = false;
                }
                finally
                {
                    CommonServices.Output.EndSection(typeName, success);
                }

                return success;
            }
            finally
            {
                OutputUnsubscribe();
            }
        }

        protected static ICloudServiceBL Cloud
        {
            get { return Services.GetService<ICloudServiceBL>(); }
        }

        protected abstract bool ExecuteCloudTask(IDeployInstallationObserver observer);
        protected abstract string Name { get; }
    }
}
