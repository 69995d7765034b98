using System;
using System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
	/// <summary>
	/// A generator's implementation file (Name.impl in its directory): the strategies it offers.
	/// </summary>
	[Serializable]
	[XmlRoot("GeneratorSpecification")]
	public class GeneratorSpecification
	{
		[XmlArrayItem("Strategy")]
		public GeneratorSpecificationStrategy[] Strategies { get; set; }
	}

	/// <summary>
	/// A strategy: the templates it runs, the files and directories it copies and its template
	/// groups, all applied to one item.
	/// </summary>
	[Serializable]
	public class GeneratorSpecificationStrategy
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlElement("Template")]
		public GeneratorSpecificationStrategyTemplate[] Templates { get; set; }

		[XmlElement("CopyFile")]
		public GeneratorSpecificationStrategyCopyFile[] CopyFiles { get; set; }

		[XmlElement("CopyDirectory")]
		public GeneratorSpecificationStrategyCopyDirectory[] CopyDirectories { get; set; }

		[XmlElement("Group")]
		public GeneratorSpecificationStrategyGroup[] Groups { get; set; }
	}

	/// <summary>
	/// A template run for the item, written to Output in the given encoding.
	/// </summary>
	[Serializable]
	public class GeneratorSpecificationStrategyTemplate
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Output { get; set; }

		[XmlAttribute]
		public TEncoding Encoding { get; set; }
	}

	/// <summary>
	/// A file copied to Output; Force copies over a newer file.
	/// </summary>
	[Serializable]
	public class GeneratorSpecificationStrategyCopyFile
	{
		public GeneratorSpecificationStrategyCopyFile()
		{
			Force = true;
		}

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Output { get; set; }

		[XmlAttribute]
		[System.ComponentModel.DefaultValue(true)]
		public bool Force { get; set; }
	}

	/// <summary>
	/// A template that lists the templates to run for the item.
	/// </summary>
	[Serializable]
	public class GeneratorSpecificationStrategyGroup
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlElement("Template")]
		public GeneratorSpecificationStrategyTemplate[] Templates { get; set; }
	}

	/// <summary>
	/// A generator implementation named by a generator: its name and the directory (under the
	/// program's) that holds its .impl file and Templates folder.
	/// </summary>
	[Serializable]
	public class GeneratorImplementation
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public string Directory { get; set; }
	}

	/// <summary>
	/// A strategy to apply: to the main objects only (Mains) or to every object of the list.
	/// </summary>
	[Serializable]
	public class GeneratorApply
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public bool Mains { get; set; }
	}
}
