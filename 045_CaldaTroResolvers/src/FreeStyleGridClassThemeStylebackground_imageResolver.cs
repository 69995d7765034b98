/*
 * Resolver for a theme style background image property; beyond the base class it only answers the
 * dependency query.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.WinForms;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class FreeStyleGridClassThemeStylebackground_imageResolver : FreeStyleGridClassThemeStyleResourceResolverBase
	{
		#region IResolver

		/// <summary>
		/// Returns null, not an empty array, when asked for dependencies.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
