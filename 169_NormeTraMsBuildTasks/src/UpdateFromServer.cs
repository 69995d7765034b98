/*
 * Receives pending changes from the team development server into the loaded knowledge base as an
 * MSBuild task, or only previews them. Execute builds a ReceiveChangesData, gets an update object
 * from the server client and applies it unless Preview is set. It then writes the list of changed
 * items through FileSerializer, to OutputFile when one is set and to the output log otherwise.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.Common.Services.TeamDev;
using NormeTra.MsBuild.Tasks.Util;
using Elderen.MsBuild.Tasks.Helper;
using System.Threading;
using Jalnora.Architecture.Common.Objects;

namespace NormeTra.MsBuild.Tasks
{
    public class UpdateFromServer : NormeTraTask
    {
        public bool UpdateKbProperties { get; set; }

        public bool Preview { get; set; }

        public string OutputFile { get; set; }

        public bool WaitForMessages { get; set; }

        public override bool Execute()
        {
            // Starts true, so a task with no KB loaded succeeds without contacting the server.
            bool result = true;
            if (KB != null)
            {
                try
                {
                    base.CheckServiceAvailability();
                    OutputSubscribe();
                    CommonServices.Output.StartSection(Resources.Messages.Update, Resources.Messages.Update);
                    var model = this.KB.DesignModel;
                    ReceiveChangesData data = new ReceiveChangesData()
                    {
                        Model = model,
                        User = this.ServerUserName,
                        Password = ServerPassword,
                        KBProps = UpdateKbProperties,
                        KeepTryingOnTimeout = true
                    };
                    ITeamDevClientUpdate task = BLServices.TeamDevClient.JustReceiveChanges(data);
                    if (Preview)
                    {
                        // In preview the update is only fetched and never applied, and success
                        // means an update object came back.
                        result = task != null;
                    }
                    else
                    {
                        // The short-circuit keeps Update from being called on a null result.
                        result = task != null && task.Update();
                    }
                    if (WaitForMessages)
                    {
                        // When WaitForMessages is set, pauses two seconds before the item list is
                        // written.
                        Thread.Sleep(2000);
                    }
                    // The inner try keeps a serialization failure from changing the task result:
                    // the failure is logged as an error and result stays as computed.
                    try
                    {
                        if (result)
                        {
                            FileSerializer.Serialize(task, model, OutputFile);
                        }
                    }
                    catch (Exception ex1)
                    {
                        CommonServices.Output.AddErrorLine("Failed to serialize result", ex1);
                    }
                }
                catch (Exception e)
                {
                    result = false;
                    ShowException(e);
                }
                finally
                {
                    CommonServices.Output.EndSection(Resources.Messages.Update, Resources.Messages.Update, result);
                    OutputUnsubscribe();
                }
            }
            return result;
        }
    }
}
