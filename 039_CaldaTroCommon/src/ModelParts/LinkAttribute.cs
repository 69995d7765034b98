namespace CaldaTro.Common.ModelParts
{
	/// <summary>
	/// Link types of the model parts' own references, numbered after the framework's LinkType constants (1 to 5).
	/// </summary>
	public enum LinkAttribute
	{
		/// <summary>
		/// A user model's environments need the generator category before anything is compiled.
		/// </summary>
		PreCompileLink = 6
	}
}
