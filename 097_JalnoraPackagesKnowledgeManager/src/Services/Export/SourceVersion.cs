/*
 * Version element naming one step of a source version path by its guid and name, both plain
 * read-write values.
 */
using System;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "Version")]
	public class SourceVersion
	{
		private Guid m_Guid;
		private string m_Name;

		[KmwElement(Name = "guid")]
		public Guid Guid
		{
			get { return m_Guid; }
			set { m_Guid = value; }
		}
		[KmwElement(Name = "name")]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
	}
}
