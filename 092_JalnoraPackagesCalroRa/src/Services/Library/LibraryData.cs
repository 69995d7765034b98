/*
 * Keeps, for one named library, the last timestamp recorded for each file path, and derives
 * ApiLastUpdate as the latest of them. SetLastFileTimestamp and the LanguageLastUpdate setter mark
 * the data Dirty. WriteToXml saves the map as a FileTimes element, and ReadFromXml refills the map
 * from that element without setting Dirty.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;

using Jalnora.Architecture.Common.Services;
using System.Collections.Generic;
using System.Collections;

namespace Jalnora.Packages.CalroRa.Services.Library
{
	internal class LibraryData : ILibraryInfo
	{
		internal LibraryData(string name)
		{
			Name = name;
		}

		public bool Dirty
		{
			get; 
			private set;
		}

		public string Name
		{
			get;
			set;
		}

		#region API last update

		public DateTime ApiLastUpdate
		{
			get { return m_ApiLastUpdate; }
			private set { m_ApiLastUpdate = value; }
		}

		#endregion

		#region Language last update

		public DateTime LanguageLastUpdate
		{
			get { return m_LanguageLastUpdate; }
			set
			{
				m_LanguageLastUpdate = value;
				Dirty = true;
			}
		}

		#endregion

		#region Timestamps

		/// <summary>
		/// Returns DateTime.MinValue for a path that was never set or read, so any real timestamp
		/// compares as later.
		/// </summary>
		public DateTime GetLastFileTimestamp(string filePath)
		{
			DateTime dt;
			if (!m_FileTimes.TryGetValue(filePath, out dt))
			{
				dt = DateTime.MinValue;
			}

			return dt;
		}

		public void SetLastFileTimestamp(string filePath, DateTime dt)
		{
			// The time is stored one second past the given time, so 10:00:00.5 becomes 10:00:01.5.
			// Since it is written with whole seconds, the value read back is never earlier than
			// the given time.
			dt = dt.AddSeconds(1.0);

			m_FileTimes[filePath] = dt;

			// ApiLastUpdate only moves forward, so it stays the latest stored timestamp.
			if (dt > ApiLastUpdate)
			{
				ApiLastUpdate = dt;
			}

			Dirty = true;
		}

		internal void WriteToXml(XmlTextWriter xtw)
		{
			xtw.WriteStartElement("FileTimes");
				foreach (var kpv in m_FileTimes)
				{
					xtw.WriteStartElement("File");
						xtw.WriteAttributeString("name", kpv.Key);
						// The time is converted to UTC and written in the universal sortable
						// pattern, which drops fractions of a second.
						xtw.WriteAttributeString("date", kpv.Value.ToUniversalTime().ToString(new DateTimeFormatInfo().UniversalSortableDateTimePattern, DateTimeFormatInfo.InvariantInfo));
					xtw.WriteEndElement();
				}
			xtw.WriteEndElement();
		}

		internal void ReadFromXml(XPathNavigator libNav)
		{
			string attName;
			string attDate;
			DateTime dt;
			foreach (XPathNavigator nav in libNav.Select("FileTimes/File"))
			{
				attName = nav.GetAttribute("name", "");
				attDate = nav.GetAttribute("date", "");

				// Entries whose date fails to parse are skipped, and the trailing Z written above
				// is read back as UTC.
				if (DateTime.TryParse(attDate, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out dt))
				{
					m_FileTimes[attName] = dt;
				
					if (dt > ApiLastUpdate)
					{
						ApiLastUpdate = dt;
					}
				}
			}
		}

		#endregion

		private DateTime m_ApiLastUpdate;
		private DateTime m_LanguageLastUpdate;

		private IDictionary<string, DateTime> m_FileTimes = new Dictionary<string, DateTime>();
	}
}
