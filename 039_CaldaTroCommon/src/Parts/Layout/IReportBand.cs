using System.Collections.Generic;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A band of a report layout (header, detail, footer ...) and the controls it holds.
	/// </summary>
	public interface IReportBand : IReportComponent
	{
		IEnumerable<IReportComponent> Controls { get; }
	}
}
