/*
 * Stores a pattern's settings as one element tree, written as XML under a PatternSettings root and
 * read back from the document element. Validation and version adaptation come from the pattern
 * implementation that Definition points to. PatternSettings.Get calls LoadDefault on new settings,
 * which fills them from the definition's default settings file or starts from a bare root element.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Packages.Patterns.Objects
{
	/// <summary>
	/// The data part of a pattern's settings object: one element tree under the settings
	/// specification, stored as its XML.
	/// </summary>
	[KBObjectPartDescriptor("PatternSettings", "Jalnora.Packages.Patterns.Resources.Icons, Patterns", Description = "Settings Data", SupportDefault = true)]
	[Guid("dceac930-c821-4ae1-9d49-8680560a17c5")]
	public class PatternSettingsPart : PatternBasePart
	{
		private const string k_DocumentRoot = "PatternSettings";

		/// <summary>
		/// The cast means this part can only belong to a PatternSettings object; any other object
		/// type throws InvalidCastException here.
		/// </summary>
		public PatternSettingsPart(KBObject kbObject) : base((PatternSettings)kbObject, PatternPartType.Settings)
		{
		}

		public PatternSettings PatternSettings
		{
			get { return base.PatternInstance as PatternSettings; }
		}

		protected override IPatternValidator GetValidator()
		{
			return Definition.PatternImplementation.GetSettingsValidator();
		}

		protected override IPatternVersionAdapter GetDataVersionAdapter()
		{
			return Definition.PatternImplementation.GetSettingsVersionAdapter();
		}

		protected override byte[] SerializeData()
		{
			var document = new XmlDocument();
			var rootElement = document.CreateElement(k_DocumentRoot);
			SerializeDataTo(rootElement);
			document.AppendChild(rootElement);
			return SerializeDocument(document);
		}

		protected override void DeserializeData(byte[] data)
		{
			// Reads back what SerializeData wrote: the root element holds the whole tree.
			var document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, null);
			DeserializeDataFrom(document.DocumentElement);
		}

		/// <summary>
		/// Fills new settings from the pattern's default settings file, else with the bare root element.
		/// </summary>
		internal void LoadDefault()
		{
			string file = Definition.DefaultSettingsFilename;
			if (string.IsNullOrEmpty(file))
			{
				InitializeRootElement();
				return;
			}
			var document = new XmlDocument();
			document.Load(file);
			// The defaults file is read in the import/export format and taken as matching the
			// current specification version.
			ReadFrom(this, document, Specification.Version, SerializationFormat.ImportExport);
		}
	}
}
