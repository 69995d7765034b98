/*
 * Points the rules-language colorizer at Definitions\AldanixConditions.xml, combined with the base
 * path given at construction.
 */
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	class Colorizer : IColorizer
	{
		private readonly string m_ConfigurationFile;

		public Colorizer(string basePath)
		{
			m_ConfigurationFile = System.IO.Path.Combine(basePath, @"Definitions\AldanixConditions.xml");
		}

		public string ConfigurationFile
		{
			get { return m_ConfigurationFile; }
		}
	}
}
