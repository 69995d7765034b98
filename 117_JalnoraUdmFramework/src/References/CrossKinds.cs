namespace Jalnora.Udm.Framework.References
{
	/// <summary>
	/// The link types of the references an object declares by itself.
	/// </summary>
	public static class CrossKinds
	{
		/// <summary>From an object to one of its categories.</summary>
		public const int EntityCategory = LinkType.Category;
		/// <summary>From an object to the module or folder that holds it.</summary>
		public const int EntityParent = LinkType.Parent;
	}
}
