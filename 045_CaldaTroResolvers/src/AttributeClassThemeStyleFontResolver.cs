/*
 * Theme style resolver whose only listed dependency is the name font; everything else is
 * inherited.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylefontResolver : AttributeClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[(System.Int32)1] {
			"font"
		};

		#region IResolver Members

		/// <summary>
		/// Returns the shared static array itself, not a copy.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
