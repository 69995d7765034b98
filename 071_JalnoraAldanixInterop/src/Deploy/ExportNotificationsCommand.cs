/*
 * Writes two sections into the shared deploy XML. The templates element has one Template data line
 * per notification template in the design model. The notifications element has Notification data
 * lines built from each diagram in Entities. For each diagram, a default template reference gives
 * a process-instance line on the NEW trigger, the deploy-notification flag gives one on
 * NEW_VERSION, and each activity with the e-mail flag and a resolvable default template gives an
 * activity line. Template ids are shifted by the same offset in both sections, so the notification
 * lines point at the matching template lines.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.Interop.Deploy
{
	internal class ExportNotificationsCommand : ExportEntityCommand<BusinessProcessDiagramObject>
	{
		private class NotificationTemplateDeployProperties
		{
			public const string ID = "PWFNotTplId ";
			public const string NAME = "PWFNotTplName ";
			public const string DESCRIPTION = "PWFNotTplDsc";
		}

		private class NotificationDeployProperties
		{
			public const string OBJECT_ID = "PWFNotObjId";
			public const string OBJECT_TYPE = "PWFNotObjType";
			public const string TRIGGER = "PWFNotTrigger";
			public const string TEMPLATE_ID = "WFNotTplId";
		}

		/// <summary>
		/// Added to each template's Id in both sections so a template line and the notifications
		/// that refer to it agree: a template with Id 7 is written as 107 and referenced as 107.
		/// </summary>
		const int NOTIFICATION_TEMPLATE_BASE_ID = 100;

		const string TAG_NOTIFICATION_TEMPLATES = "templates";
		const string TAG_NOTIFICATION_TEMPLATE = "template";

		const string TAG_NOTIFICATIONS = "notifications";
		const string TAG_NOTIFICATION = "Notification";

		#region Constructors

		public ExportNotificationsCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IOutputTargetPlus output)
			: base(targetModel, deployPath, options, writer, output)
		{
		}

		public ExportNotificationsCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IEnumerable<BusinessProcessDiagramObject> entities, IOutputTargetPlus output)
			: base(targetModel, deployPath, options, writer, entities, output)
		{
		}
		#endregion

		/// <summary>
		/// Always returns true. Cancellation is checked only once before each section, not inside
		/// the loops. Both container elements are opened and closed either way, so a cancelled run
		/// leaves empty elements in the XML.
		/// </summary>
		public override bool Do()
		{
			KBModel workModel = TargetModel.GetDesignModel();

			Writer.WriteStartElement(TAG_NOTIFICATION_TEMPLATES);

			if (!CancelPending)
			{
				// Lists every template in the design model, not only the ones the exported
				// diagrams refer to.
				foreach (NotificationTemplateObject nt in NotificationTemplateObject.GetAll(workModel))
				{
					DataLines templateNotification = new DataLines();
					templateNotification.Type = "Template";

					templateNotification.Add(NotificationTemplateDeployProperties.ID, (nt.Id + NOTIFICATION_TEMPLATE_BASE_ID).ToString());
					templateNotification.Add(NotificationTemplateDeployProperties.NAME, nt.Name);
					templateNotification.Add(NotificationTemplateDeployProperties.DESCRIPTION, nt.Description);

					DataLines.Serialize(Writer, templateNotification);
				}
			}
			Writer.WriteEndElement();

			Writer.WriteStartElement(TAG_NOTIFICATIONS);

			if (!CancelPending)
			{
				// Each diagram can add zero, one or two process-level lines, plus one line for
				// each qualifying activity.
				foreach (BusinessProcessDiagramObject diagram in Entities)
				{
					KBObjectReference notificationPropertyObjRef = diagram.GetPropertyValue<KBObjectReference>("PWFDefaultNotificationTemplate");
					if (notificationPropertyObjRef != null)
					{
						// The as-cast drops a reference that resolves to no object or to an object
						// that is not a notification template, so such a reference writes nothing.
						NotificationTemplateObject notificationTemplate = KBObject.Get(workModel, notificationPropertyObjRef.EntityKey) as NotificationTemplateObject;
						if (notificationTemplate != null)
						{
							DataLines notification = CreateNotificationDataLines(diagram.Id.ToString(), 
																				NotificationObjectType.PROCESS_INSTANCE, 
																				NotificationTriggerType.NEW , 
																				notificationTemplate.Id + NOTIFICATION_TEMPLATE_BASE_ID);
							DataLines.Serialize(Writer, notification);
						}
					}
				    
                    // When the deploy flag is set, a NEW_VERSION line is always written. It uses
                    // the referenced template's shifted id if the reference resolves, and
                    // otherwise template id 3, to which the offset is not added.
                    if (diagram.GetPropertyValue<bool>("PWFPrcSendNotificationOnDeploy"))
                    {
                        NotificationTemplateObject template = null; 
                        notificationPropertyObjRef = diagram.GetPropertyValue<KBObjectReference>("PWFPrcDeployNotificationTemplate");
                        if (notificationPropertyObjRef != null)
                        {
                            template = KBObject.Get(workModel, notificationPropertyObjRef.EntityKey) as NotificationTemplateObject;
                        }
                        DataLines notification;
                        if (template != null)
                        {
                            notification = CreateNotificationDataLines(diagram.Id.ToString(),
                                NotificationObjectType.PROCESS_INSTANCE,
                                NotificationTriggerType.NEW_VERSION,
                                template.Id + NOTIFICATION_TEMPLATE_BASE_ID);

                        }
                        else
                        {
                            notification = CreateNotificationDataLines(diagram.Id.ToString(),
                                NotificationObjectType.PROCESS_INSTANCE,
                                NotificationTriggerType.NEW_VERSION,
                                3);
                        }
                        DataLines.Serialize(Writer, notification);
                    }

					// An activity line needs both the PWFTaskEMail flag and a resolvable default
					// template; an activity that lacks either is skipped without output.
					foreach (Activity activity in diagram.DiagramPart.BPDiagramDocument.GetElements<Activity>())
					{
						if (activity.GetPropertyValue<bool>("PWFTaskEMail"))
						{
							notificationPropertyObjRef = activity.GetPropertyValue<KBObjectReference>("PWFTaskDefaultNotificationTemplate");
							if (notificationPropertyObjRef != null)
							{
								NotificationTemplateObject notificationTemplate = KBObject.Get(workModel, notificationPropertyObjRef.EntityKey) as NotificationTemplateObject;
								if (notificationTemplate != null)
								{
									// Activity lines are keyed by the diagram id and the activity
									// id joined with '@', so diagram 12 and activity 5 give
									// "12@5".
									DataLines notification = CreateNotificationDataLines(diagram.Id + "@" + activity.Id, 
																						NotificationObjectType.ACTIVITY, 
																						NotificationTriggerType.NEW, 
																						notificationTemplate.Id + NOTIFICATION_TEMPLATE_BASE_ID);
									DataLines.Serialize(Writer, notification);
								}
							}
						}
					}
				}
			}

			Writer.WriteEndElement();

            return true;
        }

        /// <summary>
        /// Writes each enum member as its integer value (NEW as 1, NEW_VERSION as 5,
        /// PROCESS_INSTANCE as 2, ACTIVITY as 10) and the template id exactly as passed, so callers
        /// must add the offset themselves.
        /// </summary>
        private static DataLines CreateNotificationDataLines(string objId, NotificationObjectType objType, NotificationTriggerType triggerType, int id)
        {
            DataLines notification = new DataLines();
            notification.Type = TAG_NOTIFICATION;

            notification.Add(NotificationDeployProperties.OBJECT_ID, objId.ToString());
            notification.Add(NotificationDeployProperties.OBJECT_TYPE, ((int) objType).ToString());
            notification.Add(NotificationDeployProperties.TRIGGER, ((int)triggerType).ToString());
            notification.Add(NotificationDeployProperties.TEMPLATE_ID, id.ToString());
            return notification;
        }

        private enum NotificationTriggerType
		{
			NEW = 1,
			NEW_VERSION = 5
		}

		private enum NotificationObjectType
		{
			PROCESS_INSTANCE = 2,
			ACTIVITY = 10
		}
	}
}
