/*
 * Keeps a timestamp together with the pattern and specification versions that were in use when an
 * instance output was written. The data is stored as a version-independent output of the instance,
 * in slot 0 under the given output id. The payload is a single UTF-8 XML element with two version
 * attributes. Load falls back to the given default date and zero versions when no output exists.
 * Save records the instance's current definition and specification versions and writes them.
 */
using System;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Udm.Framework;
using System.Text;
using System.Xml;
using System.IO;

namespace Jalnora.Packages.Patterns.Objects
{
	internal class TimestampData
	{
		const string TAG_ROOT = "Data";
		const string ATT_PATTERN_VERSION = "PatternVersion";
		const string ATT_SPECIFICATION_VERSION = "SpecificationVersion";
		static Encoding s_Encoding = new UTF8Encoding();

		public Version PatternVersion { get; private set; }

		public Version SpecificationVersion { get; private set; }

		public DateTime Timestamp { get; private set; }

		public static TimestampData Load(PatternInstance instance, int outputId, DateTime defaultDate)
		{
			DateTime timestamp;
			byte[] data;
			if (instance.LoadVersionIndependentOutput(outputId, 0, out timestamp, out data))
			{
				return new TimestampData(timestamp, data);
			}
			else
			{
				return new TimestampData(defaultDate, new byte[0]);
			}
		}

		public static TimestampData Save(PatternInstance instance, int outputId, DateTime timestamp)
		{
			TimestampData data = new TimestampData(instance, timestamp);
			data.Save(instance, outputId);
			
			return data;
		}

		/// <summary>
		/// Both versions start at Zero, so missing attributes or unreadable data leave them at
		/// Zero.
		/// </summary>
		private TimestampData(DateTime timestamp)
		{
			this.Timestamp = timestamp;
			this.PatternVersion = VersionString.Zero;
			this.SpecificationVersion = VersionString.Zero;
		}

		private TimestampData(PatternInstance instance, DateTime timestamp)
			: this(timestamp)
		{
			this.PatternVersion = instance.Definition.Version;
			this.SpecificationVersion = instance.Specification.Version;
		}

		/// <summary>
		/// DeserializeData's result is not used, so a failed parse gives an object with the stored
		/// timestamp and zero versions.
		/// </summary>
		private TimestampData(DateTime timestamp, byte[] data)
			: this(timestamp)
		{
			DeserializeData(data);
		}

		private void Save(PatternInstance instance, int outputId)
		{
			byte[] serializedData = SerializeData();
			instance.SaveVersionIndependentOutput(outputId, 0, this.Timestamp, serializedData);
		}

		private byte[] SerializeData()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			// Without the XML declaration, the stored bytes hold only the root element.
			settings.OmitXmlDeclaration = true;

			using (var sw = new StringWriter())
			{
				using (XmlWriter writer = XmlWriter.Create(sw, settings))
				{
					writer.WriteStartElement(TAG_ROOT);
					writer.WriteStartAttribute(ATT_PATTERN_VERSION);
					writer.WriteString(this.PatternVersion.ToString());
					writer.WriteEndAttribute();
					writer.WriteStartAttribute(ATT_SPECIFICATION_VERSION);
					writer.WriteString(this.SpecificationVersion.ToString());
					writer.WriteEndAttribute();
					writer.WriteEndElement();
				}

				// sw is read only after the inner using has disposed the XmlWriter, which flushes
				// it; reading earlier could return incomplete XML.
				return s_Encoding.GetBytes(sw.ToString());
			}
		}

		private bool DeserializeData(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				return false;
			}

			try
			{
				using (Stream dataMemoryStream = new MemoryStream(data))
				using (var reader = XmlReader.Create(dataMemoryStream))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(reader);
					// Each attribute is optional and parsed separately, so a version that was
					// parsed before a later failure is kept.
					if (doc.DocumentElement.HasAttribute(ATT_PATTERN_VERSION))
						this.PatternVersion = VersionString.Parse(doc.DocumentElement.GetAttributeNode(ATT_PATTERN_VERSION).Value);
					if (doc.DocumentElement.HasAttribute(ATT_SPECIFICATION_VERSION))
						this.SpecificationVersion = VersionString.Parse(doc.DocumentElement.GetAttributeNode(ATT_SPECIFICATION_VERSION).Value);
					return true;
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				return false;
			}
		}
	}
}
