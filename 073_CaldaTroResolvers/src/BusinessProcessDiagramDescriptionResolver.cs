/*
 * Resolver for the BusinessProcessDiagram property Description, the one resolver here that
 * declares a dependency, on Name.
 */
namespace CaldaTro.Resolvers
{
	using System.ComponentModel;
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="BusinessProcessDiagramDescriptionResolver" class="BusinessProcessDiagram" property="Description" />
	internal sealed class BusinessProcessDiagramDescriptionResolver : BusinessProcessDiagramResourceResolverBase
	{
		/// <summary>
		/// Static, so every call returns this same array instance rather than a copy.
		/// </summary>
		private static string[] m_dependencies = new string[] {"Name"};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}


	
	
	}
}
