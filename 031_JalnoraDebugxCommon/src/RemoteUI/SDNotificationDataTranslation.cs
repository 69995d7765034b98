/*
 * Builds the TranslationChanged notification for one translation of an LNGStructurePart: after the
 * part's identifying members it writes a Data member holding the original message and its
 * translated text.
 */
using Jalnora.Architecture.Common.Objects;
using static Jalnora.Debugx.Common.Session;
using CaldaTro.Common.Parts;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataTranslation : SDNotificationDataKBObjectPart
	{
		private CaldaTro.Common.Parts.Translation m_translation;
		
		public SDNotificationDataTranslation(LNGStructurePart part, CaldaTro.Common.Parts.Translation translation) : base(part, SDNotificationType.TranslationChanged)
		{
			this.m_translation = translation;
		}

		public override void WriteData(NotificationJsonWriter writer, RemoteSubscription target)
		{
			base.WriteData(writer, target);
			
			writer.WriteMember("Data");
			// Data is a nested object, so WriteStartObject must be matched by WriteEndObject
			// before any further member is written.
			writer.WriteStartObject();
			writer.WriteMember("M"); // msg
			writer.WriteString(m_translation.Message); // msg
			writer.WriteMember("T"); // translated
			writer.WriteString(m_translation.TranslatedMsg); // translated
			writer.WriteEndObject();
		}
	}
}
