/*
 * Caches the set of table names a knowledge-base object depends on. The cache is an XML file named
 * after the object's qualified name, in a Metadata\TableAccess folder under the model
 * environment's path. Save writes a Dependencies root that carries the identifying attribute,
 * followed by one Table element per name. Load returns the names only while that attribute still
 * matches. The key-based overloads use the object's guid as the identifying attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using System.Xml;

namespace CaldaTro.Common.Helpers
{
	public static class TableAccessHelper
	{
		public static HashSet<string> LoadTableDependencies(KBModel model, EntityKey key)
		{
			KBObject kbobject = model.Objects.Get(key);
			return LoadTableDependencies(model, kbobject.QualifiedName.ToString(), "guid", kbobject.Guid.ToString());
		}

		/// <summary>
		/// Returns null when no file exists. A file whose identifying attribute differs from
		/// attributeValue, or that fails to load or parse, is deleted in the finally block and null
		/// is returned. A missing attribute makes the lookup throw, so it counts as a failure. flag
		/// is set only after the match check, so only a matching, readable file is kept.
		/// </summary>
		public static HashSet<string> LoadTableDependencies(KBModel model, string objName, string attributeId, string attributeValue)
		{
			string outputPath = GetOutputPath(model);
			string path = Path.Combine(outputPath, objName + ".xml");
			if (!File.Exists(path))
			{
				return null;
			}
			bool flag = false;
			HashSet<string> result;
            try
            {
                // The using block closes the reader before the finally block can delete the file.
                using (XmlReader xmlReader = new XmlTextReader(path) { XmlResolver = null })
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(xmlReader);
                    if (xmlDocument.DocumentElement.Attributes[attributeId].Value != attributeValue)
                    {
                        return null;
                    }
                    flag = true;
                    result = new HashSet<string>(from XmlElement tableXml in xmlDocument.DocumentElement.GetElementsByTagName("Table").OfType<XmlElement>() select tableXml.Attributes["name"].Value);
                }
            }
            catch
            {
                flag = false;
                result = null;
            }
			finally
			{
				if (!flag)
				{
					File.Delete(path);
				}
			}

            return result;
		}

		/// <summary>
		/// Creates the folder on first use, so both load and save can build paths in it directly.
		/// </summary>
		private static string GetOutputPath(KBModel model)
		{
			string text = Path.Combine(KBModelHelper.GetFullPath(model.GetAs<GxModel>().Environment), "Metadata\\TableAccess");
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return text;
		}

		public static void SaveTableDependencies(KBModel model, EntityKey key, HashSet<string> tableDependencies)
		{
			KBObject kbobject = model.Objects.Get(key);
			TableAccessHelper.SaveTableDependencies(model, kbobject.QualifiedName.ToString(), "guid", kbobject.Guid.ToString(), tableDependencies);
		}

		/// <summary>
		/// Replaces any existing file for objName; the attribute written under attributeId is the
		/// one LoadTableDependencies compares.
		/// </summary>
		public static void SaveTableDependencies(KBModel model, string objName, string attributeId, string attributeValue, HashSet<string> tableDependencies)
		{
			string outputPath = GetOutputPath(model);
			string path = Path.Combine(outputPath, objName + ".xml");
			XmlWriter xmlWriter = XmlWriter.Create(new StreamWriter(path, false, Encoding.UTF8), new XmlWriterSettings
			{
				Encoding = Encoding.UTF8,
				Indent = true,
				CloseOutput = true
			});
            try
            {
                xmlWriter.WriteStartDocument();
                using (XmlCloserHelper.Write("Dependencies", xmlWriter))
                {
                    xmlWriter.WriteAttributeString("type", attributeId);
                    xmlWriter.WriteAttributeString(attributeId, attributeValue);
                    foreach (string value in tableDependencies)
                    {
                        using (XmlCloserHelper.Write("Table", xmlWriter))
                        {
                            xmlWriter.WriteAttributeString("name", value);
                        }
                    }
                }
                xmlWriter.WriteEndDocument();
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Dispose();
                }
            }

		}
	}
}
