namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// Texts of the editors' resources looked up by name.
	/// </summary>
	public static class ResourcesHelper
	{
		/// <summary>
		/// The text Strings holds under the name; the name itself when it holds none.
		/// </summary>
		public static string GetString(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			return Strings.ResourceManager.GetString(name, Strings.Culture) ?? name;
		}
	}
}
