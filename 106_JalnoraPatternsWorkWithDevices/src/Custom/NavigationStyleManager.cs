using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// The navigation styles a platform of the settings can take, read once from NavigationStyles.xml
	/// beside the pattern's assembly (a NavigationStyles element with a NavigationStyleDefinition per
	/// style: its Name, Description and the Platforms it is valid for).
	/// </summary>
	public class NavigationStyleManager
	{
		public const string FILE_NAME = "NavigationStyles.xml";

		static NavigationStyleManager s_Instance;

		readonly List<NavigationStyleDefinition> m_Definitions;

		NavigationStyleManager(List<NavigationStyleDefinition> definitions)
		{
			m_Definitions = definitions;
		}

		public static NavigationStyleManager Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new NavigationStyleManager(Load(Path.Combine(Path.GetDirectoryName(typeof(NavigationStyleManager).Assembly.Location), FILE_NAME)));
				return s_Instance;
			}
		}

		public IEnumerable<NavigationStyleDefinition> Definitions
		{
			get { return m_Definitions; }
		}

		public NavigationStyleDefinition DefinitionForName(string name)
		{
			return m_Definitions.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public NavigationStyleDefinition DefinitionForDescription(string description)
		{
			return m_Definitions.FirstOrDefault(d => string.Equals(d.Description, description, StringComparison.OrdinalIgnoreCase));
		}

		static List<NavigationStyleDefinition> Load(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(List<NavigationStyleDefinition>), new XmlRootAttribute("NavigationStyles"));
			using (FileStream stream = File.OpenRead(fileName))
				return (List<NavigationStyleDefinition>)serializer.Deserialize(stream);
		}
	}
}
