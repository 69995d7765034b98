using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Udm.Framework;

using System.Collections.Generic;

namespace Jalnora.Packages.CalroRa.Services.Library
{
	internal class LibraryInfo
	{
		#region Constructors

		public LibraryInfo(KBModel model)
		{
			m_Model = model;
		}

		/// <summary>
		/// A missing or empty idLibraryInfo value gives an instance with no libraries. Malformed
		/// XML throws from LoadXml.
		/// </summary>
		public static LibraryInfo GetInstance(KBModel model)
		{
			LibraryInfo libInfo = new LibraryInfo(model);

			string infoXml = model.GetPropertyValueString("idLibraryInfo");

			if (!string.IsNullOrEmpty(infoXml))
			{
				libInfo.ReadFromXml(infoXml);
			}

			return libInfo;
		}

		#endregion

		/// Saves the LibraryInfo class Xml in the Model
		public void Save()
		{
			string infoXml = WriteToXml();

			m_Model.SetPropertyValue("idLibraryInfo", infoXml);

			// Only on new "empty" models (no library yet), the entity is new (mode=0) and setting a value above doesn't change
			// the mode because this value isn't in the KBDO, so the library created on following calls would be interpreted as "created".
			// To solve this, we set mode to Update if none of the other properties was set (it's still 0):
			if (m_Model.Mode == Mode.Nothing)
				m_Model.Mode = Mode.Update;

			// Mode must be fixed before this call, or a model with no prior library is saved as a
			// new entity.
			m_Model.Save();
		}

		#region Libraries
		/// <summary>
		/// Unknown ids create and register an empty entry, so it is written by the next Save even
		/// if never filled.
		/// </summary>
		internal LibraryData GetLibrary(string libraryId)
		{
			LibraryData libData;
			if (!m_Libraries.TryGetValue(libraryId, out libData))
			{
				libData = new LibraryData(libraryId);
				m_Libraries[libraryId] = libData;
			}

			return libData;
		}
		#endregion

		#region Xml read/write

		/// <summary>
		/// Each library becomes a Library element named by its dictionary key, and its own
		/// FileTimes go inside it.
		/// </summary>
		protected string WriteToXml()
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					xtw.WriteStartElement("Libraries");
					foreach (var kpv in m_Libraries)
					{
						xtw.WriteStartElement("Library");
							xtw.WriteAttributeString("name", kpv.Key);
							kpv.Value.WriteToXml(xtw);
						xtw.WriteEndElement();
					}
					xtw.WriteEndElement();
					xtw.WriteEndDocument();
				}
				return sw.ToString();
			}			                                  
		}

		protected void ReadFromXml(string xml)
		{
			// create xml navigator to inspect the xml better
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(xml);
			XPathNavigator xn = xd.CreateNavigator();

			string libraryId;
			LibraryData libraryInfo;
			// A repeated library name replaces the earlier entry. A Library without a name
			// attribute gets an empty id.
			foreach (XPathNavigator nav in xn.Select("Libraries/Library"))
			{
				libraryId = nav.GetAttribute("name", string.Empty);
				libraryInfo = new LibraryData(libraryId);
				libraryInfo.ReadFromXml(nav);
				m_Libraries[libraryId] = libraryInfo;
			}
		}

		#endregion

		private KBModel m_Model;

		private IDictionary<string, LibraryData> m_Libraries = new Dictionary<string, LibraryData>();
	}
}
