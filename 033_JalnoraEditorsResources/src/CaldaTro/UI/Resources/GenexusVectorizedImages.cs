namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// Names of the IDE's vector images, as the attributes that name an image resource give them
	/// (the work-with-devices pattern's resolvers name their property group's image).
	/// </summary>
	public static class GenexusVectorizedImages
	{
		public const string GROUP_DEFINITION = "GROUP_DEFINITION";
	}
}
