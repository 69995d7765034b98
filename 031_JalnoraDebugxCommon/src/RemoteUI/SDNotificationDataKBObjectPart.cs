/*
 * Base for notifications tied to a KBObjectPart: WriteData emits the part's type Guid, its owning
 * object's type Guid and that object's name as ObjType, PartType and ObjName string members, and
 * subclasses call it first before adding their own members.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Debugx.Common.Session;
using Jayrock.Json;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataKBObjectPart : SDNotificationData
	{
		private Guid m_partType;
		private Guid m_objType;
		private string m_objName;

		/// <summary>
		/// The three values are read here, at construction, so later changes to the part do not
		/// alter the notification.
		/// </summary>
		public SDNotificationDataKBObjectPart(KBObjectPart part, SDNotificationType type) : base(type)
		{
			this.m_partType = part.Key.Type;
			this.m_objType = part.KBObject.Key.Type;
			this.m_objName = part.KBObject.Name;
		}

		public override void WriteData(NotificationJsonWriter writer, RemoteSubscription target)
		{
			writer.WriteMember("ObjType");
			writer.WriteString(m_objType.ToString());
			writer.WriteMember("PartType");
			writer.WriteString(m_partType.ToString());
			writer.WriteMember("ObjName");
			writer.WriteString(m_objName);
		}
	}
}
