/*
 * Builds the LayoutChanged notification for a pattern instance. After the base part members, it
 * picks a serializer from the subscription's OS name and appends the instance's JSON as a raw Data
 * member, or an empty object when no serializer applies.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jayrock.Json;
using Jayrock.Json.Conversion;

namespace Jalnora.Debugx.Common.RemoteUI
{
	public class SDNotificationDataSDLayout : SDNotificationDataKBObjectPart
	{
		private readonly IDictionary<string, IPatternCustomSerialization> m_helpers;
		private readonly PatternBase m_instance;

		public SDNotificationDataSDLayout(KBObjectPart part, PatternBase instance, IDictionary<string, IPatternCustomSerialization> serializers) : base(part, SDNotificationType.LayoutChanged)
		{
			m_helpers = serializers;
			m_instance = instance;
		}

		public override void WriteData(NotificationJsonWriter writer, Session.RemoteSubscription target)
		{
			// we are writing on the property because data value is a raw json
			base.WriteData(writer, target);

			IPatternCustomSerialization helper = null;
			// iPad, iPhone and iPod share the "ios" serializer and Android uses "android"; any
			// other OS name, or a missing key, leaves helper null.
			if (target.OSName == "iPad" || target.OSName == "iPhone" || target.OSName == "iPod")
			{
				if (m_helpers.ContainsKey("ios"))
					helper = m_helpers["ios"];
			}
			else if (target.OSName == "Android")
			{
				if (m_helpers.ContainsKey("android"))
					helper = m_helpers["android"];
			}
			if (helper != null)
			{
				// The instance is serialised inside scoped model-object and value caches, which
				// are released when the using blocks end.
				using (new ScopedModelObjectCache())
				using (new ScopedValuesCache())
				{
					//cache no relacionados
					writer.WriteRawJson(string.Format(",\r\n\t\"Data\" : {0}", m_instance.ToJson(helper)));
				}
			}
			else
			{
				// The raw text starts with a comma because it follows the members the base already
				// wrote.
				writer.WriteRawJson(",\r\n\t\"Data\" : {}");
			}
		}
	}
}
