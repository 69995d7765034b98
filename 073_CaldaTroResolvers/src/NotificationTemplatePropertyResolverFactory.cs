/*
 * Resolver factory that registers no per-property resolvers, only a context resolver that depends
 * on PWFTaskType.
 */
using System.Resources;
using CaldaTro.Common.Objects;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Framework.Grid;
using CaldaTro.Common;

using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Objects.Forms;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Enums;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Resolvers
{
	public sealed class NotificationTemplatePropertyResolverFactory : ResolverFactoryBase
	{
		public NotificationTemplatePropertyResolverFactory()
		{
			// Only the context resolver is set here; the nested class is a private type separate
			// from the identically named classes in the other factories.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[] { "PWFTaskType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
