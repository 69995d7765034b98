/*
 * Adds only a dependency list to the base resolver; no default, visibility or validity rule is
 * provided here.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNDescriptionResolver : TRNResourceResolverBase
	{
		/// <summary>
		/// The list is static, so every instance returns the same array, which names the single
		/// property "Name".
		/// </summary>
		private static string[] m_dependencies =
					new string[] { 
						"Name"};

		public string[] GetDependencies() { return m_dependencies; }

	}
}
