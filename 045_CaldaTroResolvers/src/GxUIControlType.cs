namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ControlType of the generic blob image control: the Image code (20) of ControlType.
	/// </summary>
	internal enum GxUIControlType
	{
		GxUIBlobImageGeneric = ControlType.Image,
	}
}
