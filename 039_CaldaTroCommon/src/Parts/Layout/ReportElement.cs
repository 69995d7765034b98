/*
 * Abstract serializable layer between ReportComponent and layout elements; its three constructors
 * add no logic and forward to the matching ReportComponent constructor.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts.Layout
{
	[Serializable]
	public abstract class ReportElement : ReportComponent
	{
		public ReportElement()
		{
		}

		public ReportElement(IReportComponent other) : base(other)
		{
		}

		public ReportElement(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}
	}
}
