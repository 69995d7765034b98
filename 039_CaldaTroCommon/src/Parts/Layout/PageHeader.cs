using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The band printed at the top of every page.
	/// </summary>
	[Serializable]
	public class PageHeader : ReportBand
	{
		public PageHeader()
		{
		}

		public PageHeader(IReportComponent other)
			: base(other)
		{
		}

		public PageHeader(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
