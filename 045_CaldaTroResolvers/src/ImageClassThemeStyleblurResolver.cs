using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStyleblurResolver : ImageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members


		/// <summary>
		/// Blur has no fixed values; null marks no dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
            return null; 
		}

		#endregion
	}
}
