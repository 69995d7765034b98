using System.Collections.Generic;
using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Editors list the MarkerType values they accept in SupportedMarkers. Next, previous and
	/// AllMarkers lookups go by marker Name.
	/// </summary>
	public interface ISupportMarkers
    {
		//Gets the list of markers that this editor supports
		IEnumerable<MarkerType> SupportedMarkers { get; }

		//Adds the next marker to the editor
		bool AddMarker(IMarker marker);

		//Removes the marker from the editor
		bool RemoveMarker(IMarker marker);

		//Tries to move the given marker to an specific position
		bool MoveMarker(IMarker marker, IPosition newStartingPosition, IPosition newEndingPosition);

        //removes all the markers in the editor
        bool RemoveAllMarkers();

		//Returns the next marker for the given named marker at the given position
		IMarker GetNextMarker(IPosition position, string markerName);

		//Returns the previous marker for the given named marker at the given position
		IMarker GetPreviousMarker(IPosition position, string markerName);

		/// <summary>
		/// Takes an IStateMarker, so plain markers cannot be enabled or disabled here.
		/// </summary>
		bool SetMarkerState(IStateMarker marker, bool enabled);

		//Returns the collection of markers by it's name
		IEnumerable<IMarker> AllMarkers(string markerName);
	}
}
