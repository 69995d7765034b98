using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Registers hidden-property resolvers for the workflow role, plus a context resolver.
	/// </summary>
	public sealed class RolePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// This class encapsulate all the resolvers.
		/// </summary>
		public RolePropertyResolverFactory() : base()
		{
			// This class extends the basic type resolvers.


			////////////////////////////////////////
			// Workflow Role
			m_BasicResolvers.Add(PropertiesRole.PWFRoleParent_PROPERTY, new RolePWFRoleParentResolver());
            // Uses the same key the loader passes to SetResolvers for the documents list.
            m_BasicResolvers.Add(PropertiesRole.PWFRoleDocumentsList_PROPERTY, new RolePWFRoleDocumentsListResolver());

			///////////////////////////////////////////
			// Context  solver implementation
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// TaskType is the only property the context resolver declares.
			/// </summary>
			private string[] m_Dependencies = { PropertiesUseCaseDiagramNode.TaskType };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

		}
	}
}
