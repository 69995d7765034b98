namespace Jalnora.Architecture.UI.Framework.Editors
{
	public enum MarkerType
    {
		/// <summary>
		/// Numbering starts at 1, so a default MarkerType of zero matches no member.
		/// </summary>
		CustomMarker = 1,  //The marker is any marker that can be drawn in a standard way mainly with a background color
		ErrorMarker = 2,  //The marker is an error
		BreakPointMarker = 3,  //The marker is a breakpoint
		CurrentLineMarker = 4, //The marker is a current line marker, normally used with Step Into feature,
		// Names the callers also use (values of their own).
		Current = CurrentLineMarker,
		Error = ErrorMarker,
	}
}
