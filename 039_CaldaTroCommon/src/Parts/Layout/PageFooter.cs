using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The band printed at the bottom of every page.
	/// </summary>
	[Serializable]
	public class PageFooter : ReportBand
	{
		public PageFooter()
		{
		}

		public PageFooter(IReportComponent other)
			: base(other)
		{
		}

		public PageFooter(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}
}
