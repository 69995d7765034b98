/*
 * Theme style resolver whose dependency list names the combined border colour and each of its four
 * sides.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleborder_colorResolver : AttributeClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = new string[(System.Int32)5] {
			"border_color", 
			"border_top_color", 
			"border_right_color", 
			"border_bottom_color", 
			"border_left_color"
		};

		#region IResolver Members

		/// <summary>
		/// Returns the shared static array, not a copy.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
