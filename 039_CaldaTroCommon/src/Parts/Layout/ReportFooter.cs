using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The band printed once, after everything else.
	/// </summary>
	[Serializable]
	public class ReportFooter : ReportBand
	{
		public ReportFooter()
		{
		}

		public ReportFooter(IReportComponent other)
			: base(other)
		{
		}

		public ReportFooter(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
