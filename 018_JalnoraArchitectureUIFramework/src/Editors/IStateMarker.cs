namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// ISupportMarkers.SetMarkerState takes this type, so only state markers can be switched on or
	/// off there.
	/// </summary>
	public interface IStateMarker : IMarker
    {
		//State Marker = State Switch. This means that the user can turn on or off an specific marker
		bool Enabled { get; set; }
	}
}
