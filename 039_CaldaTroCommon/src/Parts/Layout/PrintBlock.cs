using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A print block of a procedure's layout, the band the procedure's code prints by name.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_PRINTB", DefinitionLoader = "CaldaTro.Resolvers.RPT_PRINTBDefinitionLoader, CaldaTro.Resolvers")]
	public class PrintBlock : ReportBand
	{
		public PrintBlock()
		{
		}

		public PrintBlock(IReportComponent other)
			: base(other)
		{
		}

		public PrintBlock(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
