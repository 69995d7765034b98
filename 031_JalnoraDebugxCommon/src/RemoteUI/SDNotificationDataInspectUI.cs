/*
 * Defines the InspectUI notification, which carries only its type: WriteData adds no members of
 * its own.
 */
using static Jalnora.Debugx.Common.Session;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataInspectUI : SDNotificationData
	{
		public SDNotificationDataInspectUI() : base (SDNotificationType.InspectUI)
		{
		}

		public override void WriteData(NotificationJsonWriter writer, RemoteSubscription target)
		{
		}
	}
}
