/*
 * Builds the ThemeTransformChanged notification for one transform of a ThemeStylesPart, writing
 * the part's identifying members, then the transform name as TransformName.
 */
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Debugx.Common.Session;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Parts;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataThemeTransform : SDNotificationDataKBObjectPart
	{
		private readonly ThemeTransform m_transform;

		public SDNotificationDataThemeTransform(ThemeStylesPart part, ThemeTransform transform) : base (part, SDNotificationType.ThemeTransformChanged)
		{
			this.m_transform = transform;
		}

		public override void WriteData(NotificationJsonWriter writer, RemoteSubscription target)
		{
			base.WriteData (writer, target);

			writer.WriteMember ("TransformName");
			writer.WriteString(m_transform.Name);
			writer.WriteMember ("Data");
			// The transform writes Data's value itself, so the shape of that value depends on
			// ThemeTransform, not on this class.
			m_transform.WriteJsonSource (writer);
		}
	}
}
