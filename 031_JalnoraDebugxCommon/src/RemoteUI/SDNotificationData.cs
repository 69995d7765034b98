/*
 * Builds a JSON object string for a notification: a "Type" member holding the enum name, then
 * whatever members WriteData adds for the target subscription.
 */
using System;
using System.Text;
using System.IO;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationData : Session.INotificationData
	{
		SDNotificationType m_type;

		public SDNotificationType NotificationType
		{
			get { return m_type; }
		}

		public SDNotificationData(SDNotificationType type)
        {
			m_type = type;
        }

		public string GetStringData(Session.RemoteSubscription target)
		{
			StringBuilder sb = new StringBuilder();

			using (TextWriter textWriter = new StringWriter(sb))
			{
				using (NotificationJsonWriter jsonWrt = new NotificationJsonWriter(textWriter))
				{
					jsonWrt.WriteStartObject();
					jsonWrt.WriteMember("Type");
					jsonWrt.WriteString(Enum.GetName(typeof(SDNotificationType), m_type));
					// Runs after the Type member and before the closing brace, so an override
					// should write member-value pairs only, not a whole object.
					WriteData(jsonWrt, target);
					jsonWrt.WriteEndObject();
				}
			}

			return sb.ToString();
		}


		public virtual void WriteData(NotificationJsonWriter writer, Session.RemoteSubscription target)
		{
			// GetStringData throws here unless a subclass overrides this method.
			throw new NotSupportedException();
		}
	}
}
