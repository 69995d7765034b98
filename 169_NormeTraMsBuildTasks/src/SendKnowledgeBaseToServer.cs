/*
 * Publishes the loaded knowledge base to a team development server, as an MSBuild task. Execute
 * collects the version ids to send, fills a PublishKBData with the server address, alias,
 * credentials and flags, and hands it to the server client. The result is true only when
 * publishing returns without an exception. A missing KB, an unavailable client or any thrown error
 * gives false, and the error is reported through ShowException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.MsBuild.Common;
using Elderen.MsBuild.Tasks;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services.TeamDev;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;

namespace NormeTra.MsBuild.Tasks
{
    public class SendKnowledgeBaseToServer : NormeTraTask
    {
        private string m_serverUri;
        private string m_serverKBAlias;
        /// <summary>
        /// Defaults to false, so unless the build sets FullKB only the current design version is
        /// sent.
        /// </summary>
        private bool m_fullKB = false;
        private bool m_WWLocks = false;

        [Required]
        public string ServerUri
        {
            get { return m_serverUri; }
            set { m_serverUri = value; }
        }

        [Required]
        public string ServerKBAlias
        {
            get { return m_serverKBAlias; }
            set { m_serverKBAlias = value; }
        }

        public bool FullKB
        {
            get { return m_fullKB; }
            set { m_fullKB = value; }
        }

        public bool WWLocks
        {
            get { return m_WWLocks; }
            set { m_WWLocks = value; }
        }

        public override bool Execute()
        {
            // Starts false and becomes true only after PublishToServer returns, so every failure
            // path, including a null KB, reports false.
            bool result = false;
            if (KB != null)
            {
                try
                {
                    CheckServiceAvailability();
                    OutputSubscribe();
                    CommonServices.Output.StartSection(Resources.Messages.SendKB, Resources.Messages.SendKB);
                    List<int> revVersions = new List<int>();
                    // Without FullKB the list holds a single id, that of the design model's own
                    // version; with FullKB it holds the ids of all versions that KBVersion.GetAll
                    // returns.
                    if (!FullKB)
                    {
                        revVersions.Add(this.KB.DesignModel.KBVersion.VersionId);
                    }
                    else
                    {
                        revVersions = KBVersion.GetAll(this.KB, true).Select(version => version.Id).ToList();
                    }
                    if (BLServices.IsTeamDevClientAvailable)
                    {
                        PublishKBData data = new PublishKBData()
                        {
                            Model = this.KB.DesignModel,
                            Url = ServerUri,
                            Alias = ServerKBAlias,
                            KnowledgeBase = ServerKBAlias,
                            KeepTryingOnTimeout = true,
                            FullKB = FullKB,
                            User = ServerUserName,
                            Password = ServerPassword,
                            WWLocks = WWLocks,
                            Versions = revVersions
                        };
                        BLServices.TeamDevClient.PublishToServer(data);
                    }
                    else
                    {
                        // Thrown rather than returned so that it goes through the catch below,
                        // gets reported and leaves result false.
                        throw new Exception("TeamDevClient Service not available");
                    }
                    result = true;
                }
                catch (Exception e)
                {
                    ShowException(e);
                }
                finally
                {
                    // Runs after success or failure, closing the section with the final result and
                    // detaching the output.
                    CommonServices.Output.EndSection(Resources.Messages.SendKB, Resources.Messages.SendKB, result);
                    OutputUnsubscribe();
                }
            }
            return result;
        }
    }
}
