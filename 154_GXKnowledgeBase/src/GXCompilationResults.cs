/*
 * Reads the compilation output XML for one environment from the knowledge base folder into a list
 * of task results, and summarizes them. Load builds the list through LoadFrom, turning each
 * /Result/Task node into a GXCompilationResult, or adding one failed entry when the file is
 * absent. Success and ResultString walk the list, so an empty list counts as successful and gives
 * an empty string.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace GXKnowledgeBase
{
	public sealed class GXCompilationResults : IEnumerable
	{
		// static members

		internal static GXCompilationResults Load(string kbPath, int model, int environment)
		{
			GXCompilationResults res = new GXCompilationResults();
			res.LoadFrom(kbPath, model, environment);
			return res;
		}

		// Members
		ArrayList m_List = new ArrayList();

		GXCompilationResults()
		{
		}

		public bool Success
		{
			get
			{
				foreach (GXCompilationResult result in this)
				{
					if (!result.Success)
					{
						return false;
					}
				}
				return true;
			}
		}

		public string ResultString
		{
			get
			{
				string res = "";
				foreach (GXCompilationResult result in this)
				{
					res += string.Format("Compilation: {0} -- {1}\r\n", result.TaskName, result.Success?"Success":"Error, compiler output follows.");
					if (!result.Success)
					{
						res += "\r\n" + result.Details;
					}
				}
				return res;
			}
		}

		private void LoadFrom(string kbPath, int model, int environment)
		{
			// An environment of zero or below falls back to number 1. For example, environment 0
			// reads GxPubTmp_1.xml and environment 3 reads GxPubTmp_3.xml.
			string fileName = string.Format("GxPubTmp_{0}.xml", (environment > 0)? environment : 1);
			fileName = Path.Combine(kbPath, fileName);

			// process
			if (File.Exists(fileName))
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, Load does not fetch external DTDs or entities that the file
				// references.
				doc.XmlResolver = null;
				doc.Load(fileName);
				foreach (XmlNode resNode in doc.SelectNodes("/Result/Task"))
				{
					m_List.Add(new GXCompilationResult(resNode));
				}
			}
			else
			{
				// A missing file becomes a single failed result rather than an exception, so
				// Success turns false and ResultString carries the message.
				m_List.Add(new GXCompilationResult("Compilation", false, string.Format("Compilation output file ({0}) not found.", fileName)));
			}
		}

		internal void Add(GXCompilationResult res)
		{
			m_List.Add(res);
		}

		#region IEnumerable
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
		#endregion
	}

	public class GXCompilationResult
	{
		internal GXCompilationResult(XmlNode taskNode)
		{
			if (taskNode.Attributes["name"] != null)
			{
				m_TaskName = taskNode.Attributes["name"].Value;
			}
			else
			{
				m_TaskName = "All";
			}

			m_Success = (taskNode.SelectSingleNode("Status").InnerText == "Success");
			m_Details = taskNode.SelectSingleNode("Output").FirstChild.InnerText;
			// Collapses the doubled carriage return sequence to a single newline, so "a\r\r\nb"
			// becomes "a\nb".
			m_Details = m_Details.Replace("\r\r\n", "\n");
		}

		internal GXCompilationResult(string taskName, bool success, string details)
		{
			m_TaskName = taskName;
			m_Success = success;
			m_Details = details;
		}

		// Members
		string m_TaskName;
		bool m_Success;
		string m_Details;

		#region Properties
		public string TaskName
		{
			get
			{
				return m_TaskName;
			}
		}

		public bool Success
		{
			get
			{
				return m_Success;
			}
		}

		public string Details
		{
			get
			{
				return m_Details;
			}
		}
		#endregion
	}
}
