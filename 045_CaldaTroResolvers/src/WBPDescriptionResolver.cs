/*
 * Gives a property the shared resource lookup and lists Name as its one dependency, with no other
 * rules.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class WBPDescriptionResolver : WBPResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "Name" };
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
