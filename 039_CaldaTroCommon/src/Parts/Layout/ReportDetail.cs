using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The band printed once for each record.
	/// </summary>
	[Serializable]
	public class ReportDetail : ReportBand
	{
		public ReportDetail()
		{
		}

		public ReportDetail(IReportComponent other)
			: base(other)
		{
		}

		public ReportDetail(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
