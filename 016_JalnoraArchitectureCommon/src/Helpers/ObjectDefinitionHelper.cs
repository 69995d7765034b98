/*
 * Loads and caches, per object type name, the templates declared in that type's Definition.xml
 * under the ObjectDefinitions folder beside the startup path. LoadDefinitionsFor reads the file
 * once per type, under a lock on the shared static cache, and hands back the same cached list on
 * later calls. LoadDefinitionFor searches that list by name, and each ObjectTemplate pairs a
 * template name with the full path of its file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Architecture.Common.Helpers
{
	public class ObjectDefinitionHelper
	{
		/// <summary>
		/// Keyed with the default case-sensitive comparer, so "Foo" and "foo" are loaded and cached
		/// separately.
		/// </summary>
		private static readonly Dictionary<string, List<ObjectTemplate>> m_Templates = new Dictionary<string, List<ObjectTemplate>>();

		public static List<ObjectTemplate> LoadDefinitionsFor(string typeName)
		{
			lock (m_Templates)
			{
				List<ObjectTemplate> templates;
				if (m_Templates.TryGetValue(typeName, out templates))
				{
					return templates;
				}
				// The entry is stored before anything is read, so a type whose file is missing,
				// unreadable or malformed keeps an empty list and is not read again for the life
				// of the process.
				m_Templates[typeName] = new List<ObjectTemplate>();

				// Example: type "Procedure" resolves to
				// <startup>\ObjectDefinitions\Procedure\Definition.xml, and each template's File
				// attribute is taken relative to the Procedure folder.
				string basePath = Path.Combine(DefinitionsPath, typeName);
				string filePath = Path.Combine(basePath, "Definition.xml");
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched.
				doc.XmlResolver = null;

				if (!File.Exists(filePath))
				{
					return m_Templates[typeName];
				}
				try
				{
					doc.Load(filePath);
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
					return m_Templates[typeName];
				}

				foreach (XmlNode templateNode in doc.SelectNodes("/Templates/Template"))
				{
					XmlDocumentHelper helper = new XmlDocumentHelper(templateNode);
					helper.CurrentNode = templateNode;

					string templateName;
					string templateFile;
					// A Template element is kept only when it has both Name and File attributes
					// and the named file exists; otherwise it is skipped without logging.
					if (helper.ReadAttribute("Name", out templateName) &&
						helper.ReadAttribute("File", out templateFile))
					{
						string templatePath = Path.Combine(basePath, templateFile);
						if (File.Exists(templatePath))
						{
							ObjectTemplate template = new ObjectTemplate(templateName, templatePath);
							m_Templates[typeName].Add(template);
						}
					}
				}

				return m_Templates[typeName];
			}
		}

		/// <summary>
		/// Devuelve el template con el nombre pasado como parámetro o null si no se pudo encontrar.
		/// </summary>
		public static ObjectTemplate LoadDefinitionFor(string typeName, string name)
		{
			foreach (ObjectTemplate template in LoadDefinitionsFor(typeName))
			{
				// Invariant, case-insensitive match; the first template in file order wins, and
				// null comes back when none matches.
				if (string.Compare(name, template.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					return template;
				}
			}
			return null;
		}

		public static string DefinitionsPath
		{
			get
			{
				return Path.Combine(PathHelper.StartupPath, "ObjectDefinitions");
			}
		}
	}

	public class ObjectTemplate
	{
		private readonly string m_Name;
		private readonly string m_FileTemplate;

		internal ObjectTemplate(string name, string fileTemplate)
		{
			m_Name = name;
			m_FileTemplate = fileTemplate;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string FileTemplate
		{
			get { return m_FileTemplate; }
		}

		public DateTime FileLastUpdate
		{
			get
			{
				try
				{
					// The time is in UTC; any failure is logged and reported as DateTime.MinValue.
					return File.GetLastWriteTimeUtc(FileTemplate);
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(e);
					return DateTime.MinValue;
				}
			}
		}
	}
}
