namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLDIVclassrefResolver.
	/// </summary>
	internal sealed class HTMLDIVclassrefResolver : HTMLDIVResourceResolverBase
	{
		/// <summary>
		/// Adds no rule of its own; defaults and validity for classref come from the custom
		/// resolvers registered in the factory.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
