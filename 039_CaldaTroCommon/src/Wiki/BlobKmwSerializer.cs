/*
 * Writes and reads a wiki blob part's binary data as a base64Binary element. Serialize wraps the
 * stream in an element named after the property. Deserialize reads the text of Data/base64Binary
 * back into the part's Data.
 */
using System;
using System.Xml.XPath;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using System.IO;
using Jalnora.Architecture.Common.Interfaces;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Wiki
{
	public class BlobKmwSerializer : KmwElementSerializer
	{
		public static bool Deserialize(KBObjectPart part, XPathNavigator navPart)
		{
			XPathNavigator navData = navPart.SelectSingleNode("Data/base64Binary");
			if (navData != null && navData.MoveToFirstChild())
			{
				string base64String = navData.Value;
				WikiBlobPart blobPart = (WikiBlobPart)part;
				blobPart.Data = Jalnora.Common.BinaryStream.FromBase64String(base64String);
			}
			return true;
		}

		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer,
			KmwElementAttribute options, SerializationContext context)
		{
			if (value != null)
			{
				writer.WriteStartElement(property);
				BinaryStream data = (BinaryStream)value;
				ToXml(writer, data);
				writer.WriteEndElement();
			}
			return true;
		}

		private static void ToXml(IKmwWriter writer, BinaryStream data)
		{
			writer.WriteRaw("<base64Binary>");
			// 900 bytes encode to exactly 1200 base64 characters with no padding, because 900 is a
			// multiple of 3, so consecutive chunks join into one valid base64 string.
			byte[] buffer = new byte[900];
			char[] xmlBuf = new char[1200];
			int msgBufWritten;

			using (Stream stream = data.GetStream())
			using (BinaryReader reader = new BinaryReader(stream))
			{
				do
				{
					int countRead = reader.Read(buffer, 0, 900);
					if (countRead > 0)
					{
						msgBufWritten = Convert.ToBase64CharArray(
							buffer, 0, countRead,
							xmlBuf, 0);
						writer.WriteRaw(xmlBuf, 0, msgBufWritten);
					}
					else
						msgBufWritten = 0;

				}
				while (msgBufWritten == 1200);
			}
			writer.WriteRaw("</base64Binary>");
		}
	}
}
