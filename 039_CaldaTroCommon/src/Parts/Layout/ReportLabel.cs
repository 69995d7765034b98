using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A fixed text of a report layout.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_LABEL", DefinitionLoader = "CaldaTro.Resolvers.RPT_LABELDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLabel : ReportElement
	{
		public ReportLabel()
		{
		}

		public ReportLabel(IReportComponent other)
			: base(other)
		{
		}

		public ReportLabel(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_TEXT; }
		}

		/// <summary>
		/// True when the knowledge base's language gives the text another wording.
		/// </summary>
		public bool HasTranslatedText
		{
			get { return !string.Equals(Text, TranslatedText, StringComparison.Ordinal); }
		}
	}
}
