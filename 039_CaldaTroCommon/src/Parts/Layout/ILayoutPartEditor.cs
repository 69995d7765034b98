namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The report designer attached to a layout part: it shows a report layout, hands back the
	/// layout it edits and says whether it changed it.
	/// </summary>
	public interface ILayoutPartEditor
	{
		ReportLayout ReportLayout { get; }
		bool IsDirty { get; set; }

		void LoadFromReportLayout(ReportLayout layout);
	}
}
