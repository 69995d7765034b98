/*
 * Pairs XmlWriter.WriteStartElement with WriteEndElement through IDisposable. A using block around
 * child writes therefore closes the element when the block exits, even if an exception is thrown.
 */
using System;
using System.Xml;

namespace CaldaTro.Common.Helpers
{
	internal class XmlCloserHelper
	{
		public static IDisposable Write(string elementName, XmlWriter writer)
		{
			return new XmlCloser(elementName, writer);
		}

		private class XmlCloser : IDisposable
		{
			private readonly XmlWriter m_Writer;
			public XmlCloser(string elementName, XmlWriter writer)
			{
				m_Writer = writer;
				m_Writer.WriteStartElement(elementName);
			}

			public void Dispose()
			{
				m_Writer.WriteEndElement();
			}
		}
	}
}
