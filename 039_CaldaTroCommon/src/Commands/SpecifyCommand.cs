/*
 * Runs specification over a knowledge base model as a cancelable build command, covering either
 * every object or only the list held by the object list command. Before specifying, it passes the
 * model and that command to the run service. If no specifier call is wanted, it writes an output
 * message and stops. While the specifier runs, events announcing new objects extend the list, and
 * events announcing added objects are passed on to the metadata command.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Events;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.UI.Framework.Commands;
using CaldaTro.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Classes;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Instrumentation;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
    public class SpecifyCommand : ICancelableCommand
    {
        private readonly KBModel m_Model;

        private readonly IObjectListCommand m_ObjectListCommand;
        private readonly IGenerateMetadataCommand m_MetadataCommand;
        private readonly BuildOptions m_Options;

        public SpecifyCommand(KBModel model, IObjectListCommand objectListCommand, IGenerateMetadataCommand metadataCommand, BuildOptions options)
        {
            m_Model = model;
            m_ObjectListCommand = objectListCommand;
            m_MetadataCommand = metadataCommand;
            m_Options = options;
        }

        #region ICancelableCommand Members

        public Jalnora.Common.Framework.Commands.CommandKey Key
        {
            get { return CommandKeys.ElderenUI.BuildAll; }
        }

        public bool Do()
        {
            CalroRaServices.Run.BeforeBuild(m_Model, m_ObjectListCommand);
            // This flag is read after BeforeBuild has been given the command. Skipping still
            // counts as success.
            if (!m_ObjectListCommand.CallSpecifier)
            {
                CommonServices.Output.AddLine(Messages.NoObjectsToSpecify);
                return true;
            }

            // The participation scope is disposed once the specifier returns, including on the
            // early false returns.
            using (EventsService.Events.ScopedParticipation(this))
            {
                // A null list means the whole model is specified, not an empty selection.
                if (m_ObjectListCommand.ObjectsToSpecify == null)
                {
                    if (!CalroRaServices.Specifier.SpecifyAll(m_Model, m_Options))
                        return false;
                }
                else
                {
                    if (!CalroRaServices.Specifier.SpecifyObjects(m_Model, m_ObjectListCommand.ObjectsToSpecify, m_Options))
                        return false;
                }
            }
            return true;
        }

        public bool Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Cancel()
        {
            // Cancellation is handed to the specifier service; no state for it is kept here.
            CalroRaServices.Specifier.Cancel();
        }

        #endregion

        [EventSubscription("event://Elderen/NewSpecObject")]
        private void OnNewSpecObject(object sender, KBObjectEventArgs e)
        {
            // When the whole model is being specified there is no list to extend, so the event is
            // ignored. Otherwise the key is added to both AllList and ObjectsToSpecify.
            if (m_ObjectListCommand.ObjectsToSpecify == null)
                return;
            m_ObjectListCommand.AllList.Add(e.Key);
            m_ObjectListCommand.ObjectsToSpecify.Add(e.Key);
        }

        [EventSubscription("event://Elderen/AddSpecObject")]
        private void OnAddSpecObject(object sender, KBObjectEventArgs e)
        {
            m_MetadataCommand.AddSpecObject(e.Key);
        }
    }
}
