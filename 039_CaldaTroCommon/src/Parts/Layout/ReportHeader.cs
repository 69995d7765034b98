using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The band printed once, before everything else.
	/// </summary>
	[Serializable]
	public class ReportHeader : ReportBand
	{
		public ReportHeader()
		{
		}

		public ReportHeader(IReportComponent other)
			: base(other)
		{
		}

		public ReportHeader(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
