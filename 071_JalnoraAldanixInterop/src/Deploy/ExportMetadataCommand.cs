/*
 * Writes the BPDeploy.xml deployment descriptor under the deploy path. The file holds a root
 * element with a fixed version string and a project-info block, followed by sections that a chain
 * of export sub-commands write into the same open XmlWriter. The constructor keeps its own copy of
 * the chosen diagrams. Do opens the file, writes the header, builds the composite sub-command,
 * runs it, and then closes the root element. Cancel and InitializeInternalCommand share one lock,
 * so a cancellation reaches either only the base command or both the base and the fully built
 * composite.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.Interop.Deploy
{
	internal class ExportMetadataCommand : CancelableCommand
	{
		private const string TAG_ROOT = "aldanix-impact";
		private const string TAG_PELNODOR_VERSION = "pelnodor-version";
		private const string TAG_PROJECT_INFO = "project-info";
		private const string TAG_ID  ="Id";
		private const string TAG_GUID  ="GUID";
		private const string TAG_NAME ="Name";
		private const string TAG_NAMESPACE ="Namespace";
		private const string TAG_PROCESS_COUNT ="Count";
		private const string TAG_PROJECT_PROCESSES_HEADERS ="project-processes-headers";
		private const string TAG_PROJECT_PROCESS_HEADER ="project-process-header";
		private const string DEPLOY_FILE_NAME ="BPDeploy.xml";

		readonly KBModel m_TargetModel;
		readonly string m_DeployPath;
		readonly DeployExportOptions m_Options;
		/// <summary>
		/// Holds the command's own copy of the caller's sequence and is never null: when no
		/// sequence is given it is an empty list, so the Count written in project-info is 0.
		/// </summary>
		readonly IList<BusinessProcessDiagramObject> m_Diagrams;
		readonly Jalnora.Architecture.Common.Services.IOutputTargetPlus m_Output;
		/// <summary>
		/// Stays null until Do builds it; Cancel reads it only under m_Lock.
		/// </summary>
		CompositeCommand m_InternalCommand;
		readonly object m_Lock = new object();

		public ExportMetadataCommand(KBModel targetModel, string deployPath, DeployExportOptions options,
		                             IEnumerable<BusinessProcessDiagramObject> diagrams,
		                             Jalnora.Architecture.Common.Services.IOutputTargetPlus output)
		{
			m_TargetModel = targetModel;
			m_DeployPath = deployPath;
			m_Options = options;

			if (diagrams != null)
				m_Diagrams = new List<BusinessProcessDiagramObject>(diagrams);
			else
				m_Diagrams = new List<BusinessProcessDiagramObject>();

			m_Output = output;
		}

		public override bool Do()
		{
			string fileName = Path.Combine(m_DeployPath, DEPLOY_FILE_NAME);

			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings{ Indent = true };

			// Creates the target folder when it is missing, because XmlWriter.Create cannot open a
			// file in a folder that does not exist.
			if (!Directory.GetParent(fileName).Exists)
				Directory.CreateDirectory(Directory.GetParent(fileName).FullName);

            bool retValue;

			// The using block disposes the writer even if a sub-command throws; in that case the
			// exception propagates and Do returns no value.
			using (XmlWriter writer = XmlWriter.Create(fileName, xmlWriterSettings))
			{
				writer.WriteStartElement(TAG_ROOT);
				writer.WriteElementString(TAG_PELNODOR_VERSION, "10E3");

				writer.WriteStartElement(TAG_PROJECT_INFO);
				writer.WriteElementString(TAG_NAME, m_TargetModel.GetPropertyValue<string>("PWFProcessesNamespace"));
				writer.WriteElementString(TAG_NAMESPACE, KBModelHelper.GetWorkflowApplicationNamespace(m_TargetModel));
				// Count covers only the diagrams passed in, while the header list below enumerates
				// every diagram in the design model, so the two numbers can differ.
				writer.WriteElementString(TAG_PROCESS_COUNT, m_Diagrams.Count.ToString());
				writer.WriteStartElement(TAG_PROJECT_PROCESSES_HEADERS);

				foreach (BusinessProcessDiagramObject proc in BusinessProcessDiagramObject.GetAll(m_TargetModel.GetDesignModel()))
				{
					writer.WriteStartElement(TAG_PROJECT_PROCESS_HEADER);
					writer.WriteElementString(TAG_NAME, proc.QualifiedName.ToString());
					writer.WriteElementString(TAG_ID, proc.Id.ToString());
					writer.WriteElementString(TAG_GUID, proc.Guid.ToString());
					writer.WriteEndElement();
				}

				// These two end calls close project-processes-headers and then project-info, which
				// leaves the writer inside the root element for the sub-commands.
				writer.WriteEndElement();
				writer.WriteEndElement();

				// The composite is built only at this point, after the header, because every
				// sub-command writes directly into this writer, so their sections must come after
				// project-info.
				InitializeInternalCommand(writer);
			    retValue = m_InternalCommand.Do();

				// Closes the root element opened at the top, after all sub-command sections have
				// been written.
				writer.WriteEndElement();
			}

			return retValue;
		}

        public override void Cancel()
        {
            lock (m_Lock)
            {
                // Because of the lock, Cancel finds either no composite yet, so only the base is
                // cancelled, or a fully populated composite, which it cancels too.
                base.Cancel();
                if (m_InternalCommand != null) m_InternalCommand.Cancel();
            }
        }

        private void InitializeInternalCommand(XmlWriter writer)
		{
		    lock (m_Lock)
			{
				// All sub-commands share the writer, so the order in which they run decides where
				// their sections land. They are added as process diagrams, documents, roles, event
				// handlers, calendars, categories, preferences, applications info and
				// notifications.
				m_InternalCommand = new CompositeCommand(false);

				IGxCommand internalCommand = new ExportBusinessProcessDiagramsCommand(m_TargetModel, m_DeployPath,
					m_Options,
					writer,
					m_Diagrams, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportDocumentsCommand(m_TargetModel, m_DeployPath, m_Options, writer, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportRolesCommand(m_TargetModel, m_DeployPath, m_Options, writer, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportEventHandlersCommand(m_TargetModel, m_DeployPath,
					m_Options, writer, m_Diagrams, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportCalendarsCommand(m_TargetModel, m_DeployPath, m_Options, writer, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportCategoriesCommand(m_TargetModel, m_DeployPath, m_Options, writer, m_Output);
  				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportPreferencesCommand(m_TargetModel, writer, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				// Gets the caller's diagram list, as the diagram, event-handler and notification
				// exports do; the other sub-commands receive no list.
				internalCommand = new ExportApplicationsInfoCommand(m_TargetModel, writer, m_Diagrams, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

				internalCommand = new ExportNotificationsCommand(m_TargetModel, m_DeployPath, m_Options, writer, m_Diagrams, m_Output);
				m_InternalCommand.AddCommand(internalCommand);

			}
		}
	}
}
