using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Each Draw method is called only when its matching Has property is true, so each pair must
	/// agree.
	/// </summary>
	public interface ICustomMarker : IMarker
	{
		//determines if the marker has an indicator (i.e.: a graphic to represent the line) and then this indicator can be customized
		bool HasCustomMarkerIndicator { get; }
		//if the marker overrides the indicator, this function will be called to draw the indicator
		void DrawMarkerIndicator(Graphics g, Rectangle bounds);

		//determines if the marker draws custom text mark (at the end of the line)
		bool HasCustomTextMarks { get; }
		//draws the custom text marks
		void DrawTextMarks(Graphics g, Rectangle bounds);
	}
}
