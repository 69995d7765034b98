/*
 * Pairs a content string with its ContentType, both set by the constructor and writable later;
 * Empty builds a new plain-text instance holding String.Empty on every call, so callers never
 * share one.
 */
using System;

namespace Jalnora.Architecture.Common.Services
{
	public class IndexableContent
	{
		private ContentType m_contentType;
		private string m_content;

		public IndexableContent(string content, ContentType type)
		{
			this.m_content = content;
			this.m_contentType = type;
		}

		public ContentType ContentType
		{
			set { this.m_contentType = value; }
			get { return this.m_contentType; }
		}
		public string Content
		{
			set { this.m_content = value; }
			get { return this.m_content; }
		}

		public static IndexableContent Empty
		{
			get
			{
				return new IndexableContent(String.Empty, ContentType.PlainText);
			}
		}
	}
}
