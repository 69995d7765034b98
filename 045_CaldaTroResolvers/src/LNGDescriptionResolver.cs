/*
 * Resolver for the LNG description property; its only addition to its base is a declared
 * dependency on the Name property.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class LNGDescriptionResolver : LNGResourceResolverBase
	{

		/// <summary>
		/// Static, so every instance shares this array and GetDependencies returns it as is.
		/// </summary>
		static String[] m_dependencies = new string[] { "Name" };
		
	#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	#endregion
	}
}
