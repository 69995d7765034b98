/*
 * Builds the ThemeStyleChanged notification for one style of a ThemeStylesPart: after the part's
 * identifying members it writes the style name as StyleName, then lets the style write its own
 * JSON source as the value of the Data member.
 */
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Debugx.Common.Session;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Parts;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataThemeStyle : SDNotificationDataKBObjectPart
	{
		private ThemeStyle m_style;

		public SDNotificationDataThemeStyle(ThemeStylesPart part, ThemeStyle style) : base(part, SDNotificationType.ThemeStyleChanged)
		{
			m_style = style;
		}

		public override void WriteData(NotificationJsonWriter writer, RemoteSubscription target)
		{
			base.WriteData(writer, target);

			writer.WriteMember("StyleName");
			writer.WriteString(m_style.Name);
			writer.WriteMember("Data");
			m_style.WriteJsonSource(writer);
		}
	}
}
