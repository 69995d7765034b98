/*
 * Registers one resolver per role-document property, the reference plus the create, read, update
 * and delete flags, in the base class's m_BasicResolvers table. It also sets a context resolver
 * that depends on the use-case diagram node's TaskType. RoleDocumentDefinitionLoader keeps a
 * single static instance and passes it to SetResolvers for each definition.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	public sealed class RoleDocumentPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// This class encapsulate all the resolvers.
		/// </summary>
		public RoleDocumentPropertyResolverFactory() : base()
		{
			// This class extends the basic type resolvers.

			////////////////////////////////////////////////////////////
			// Workflow document
			m_BasicResolvers.Add(PropertiesRoleDocument.PWFDocRef_PROPERTY, new RoleDocumentPWFDocRefResolver());
			m_BasicResolvers.Add(PropertiesRoleDocument.PWFDocCreateEnabled_PROPERTY, new RoleDocumentPWFDocCreateEnabledResolver());
			m_BasicResolvers.Add(PropertiesRoleDocument.PWFDocReadEnabled_PROPERTY, new RoleDocumentPWFDocReadEnabledResolver());
			m_BasicResolvers.Add(PropertiesRoleDocument.PWFDocUpdateEnabled_PROPERTY, new RoleDocumentPWFDocUpdateEnabledResolver());
			m_BasicResolvers.Add(PropertiesRoleDocument.PWFDocDeleteEnabled_PROPERTY, new RoleDocumentPWFDocDeleteEnabledResolver());

			///////////////////////////////////////////
			// Context  solver implementation
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		/// <summary>
		/// The same context resolver as in the other factories, kept as a private nested copy with
		/// a single TaskType dependency.
		/// </summary>
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = { PropertiesUseCaseDiagramNode.TaskType };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

		}
	}
}
