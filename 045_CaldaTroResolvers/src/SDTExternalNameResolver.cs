using System.Drawing.Design;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects.Commons;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Objects.DynamicTypes;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// ExternalName resolver.
	/// </summary>
	internal sealed class SDTExternalNameResolver : SDTResourceResolverBase
	{
		/// <summary>
		/// Re-evaluated when ATTCUSTOMTYPE changes; no rule of its own here, only the dependency.
		/// </summary>
		private static string[] m_dependencies = new string[] {"ATTCUSTOMTYPE" };

		/// <summary>
		/// The IResolver method used to get the dependency list.
		/// </summary>
		/// <value>A string[] array with the dependencies.</value>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
