using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Datatypes.Serialization;

namespace Jalnora.Common.Language.ComponentModel
{
	/// <summary>
	/// The properties an output element of a source may carry, by container (OutputGroup,
	/// OutputLine). They are read once from CodeProperties.xml in the definitions folder:
	/// CodeProperties/Container[@Name]/Rule, each Rule a property with the parameters its value takes.
	/// </summary>
	internal class CodePropertiesManager
	{
		/// <summary>
		/// One property: its name and, when it takes a value, the value's definition.
		/// </summary>
		internal class CodeProperty
		{
			public CodeProperty(MethodData data)
			{
				Name = data.Name;
				SupportsParameters = data.MaxCount != 0;
				Definition = new OverloadMethodInfo(null, data);
			}

			public string Name { get; private set; }
			public bool SupportsParameters { get; private set; }
			public IOverloadMethodInfo Definition { get; private set; }
		}

		static CodePropertiesManager s_Single;
		readonly Dictionary<string, Dictionary<string, CodeProperty>> m_Containers = new Dictionary<string, Dictionary<string, CodeProperty>>(StringComparer.OrdinalIgnoreCase);

		public static CodePropertiesManager Single
		{
			get
			{
				if (s_Single == null)
					s_Single = new CodePropertiesManager(Path.Combine(PathHelper.DefinitionsPath, "CodeProperties.xml"));
				return s_Single;
			}
		}

		internal CodePropertiesManager(string fileName)
		{
			if (!File.Exists(fileName))
				return;
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load(fileName);
				ReadContainers(document);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}

		void ReadContainers(XmlDocument document)
		{
			foreach (XmlElement container in document.SelectNodes("CodeProperties/Container"))
			{
				XmlDocument rules = new XmlDocument();
				rules.AppendChild(rules.CreateElement("Rules"));
				foreach (XmlNode rule in container.SelectNodes("Rule"))
					rules.DocumentElement.AppendChild(rules.ImportNode(rule, true));

				Dictionary<string, CodeProperty> properties = new Dictionary<string, CodeProperty>(StringComparer.OrdinalIgnoreCase);
				foreach (MethodData data in LanguageConfiguration.DeserializeRule(rules))
					properties[data.Name] = new CodeProperty(data);
				m_Containers[container.GetAttribute("Name")] = properties;
			}
		}

		/// <summary>
		/// The property of that name in the container, ignoring case; null when there is none.
		/// </summary>
		public CodeProperty LookForProperty(string container, string name)
		{
			Dictionary<string, CodeProperty> properties;
			CodeProperty property;
			if (container != null && name != null && m_Containers.TryGetValue(container, out properties) && properties.TryGetValue(name, out property))
				return property;
			return null;
		}
	}
}
