namespace CaldaTro.WebIdeProxy.Parts
{
	/// <summary>
	/// Kinds of node in a structure: levels nest, attributes are leaves.
	/// </summary>
	public enum GxStructureItemType
	{
		/// <summary>
		/// Element is level type
		/// </summary>
		Level,

		/// <summary>
		/// Element type is Attribute
		/// </summary>
		Attribute,
	}
}
