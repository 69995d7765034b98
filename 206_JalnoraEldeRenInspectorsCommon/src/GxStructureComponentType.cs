namespace Jalnora.EldeRen.Inspectors.Common
{
	/// <summary>
	/// Tells whether a structure member is a plain field or a nested level.
	/// </summary>
	public enum GxStructureComponentType
    {
		Field,
		Level,
		/// <summary>
		/// A field read as a structure item.
		/// </summary>
		Item = Field
	}

}
