/*
 * Builds the resolver lookup for the KB version workflow properties. The constructor fills the
 * inherited m_BasicResolvers with one resolver object per property name, adds a reflection-created
 * custom default resolver for PWFDefaultNotificationTemplate, and sets the context resolver.
 * KBVersionWFPropertiesDefinitionLoader keeps one instance in a static field and passes it, with
 * matching property names, to each SetResolvers call.
 */
using System;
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
	public sealed class KBVersionWFPropertiesPropertyResolverFactory : ResolverFactoryBase
	{
		public KBVersionWFPropertiesPropertyResolverFactory()
		{
			m_BasicResolvers.Add("PWFExteralAuthProc", new KBVersionWFPropertiesPWFExteralAuthProcResolver());			
			// The default resolver type is named by an assembly-qualified string, loaded through
			// TypeLoader and created with its parameterless constructor; if the new object does
			// not implement IDefaultResolver, the cast throws InvalidCastException inside this
			// constructor.
			m_CustomDefaultResolver.Add("PWFDefaultNotificationTemplate", (Jalnora.Common.Properties.IDefaultResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TemplateNotificationDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFDefaultNotificationTemplate", new KBVersionWFPropertiesPWFDefaultNotificationTemplateResolver());			
			m_BasicResolvers.Add("PWFOnActionPerformed", new KBVersionWFPropertiesPWFOnActionPerformedResolver());			
			m_BasicResolvers.Add("PWFOnAssignmentChange", new KBVersionWFPropertiesPWFOnAssignmentChangeResolver());			
			m_BasicResolvers.Add("PWFOnDataChange", new KBVersionWFPropertiesPWFOnDataChangeResolver());			
			m_BasicResolvers.Add("PWFOnDeadline", new KBVersionWFPropertiesPWFOnDeadlineResolver());			
			m_BasicResolvers.Add("PWFOnWarning", new KBVersionWFPropertiesPWFOnWarningResolver());			
			m_BasicResolvers.Add("PWFOnError", new KBVersionWFPropertiesPWFOnErrorResolver());			
			m_BasicResolvers.Add("PWFOnNewInstance", new KBVersionWFPropertiesPWFOnNewInstanceResolver());			
			m_BasicResolvers.Add("PWFOnPriorityChange", new KBVersionWFPropertiesPWFOnPriorityChangeResolver());			
			m_BasicResolvers.Add("PWFOnResourceNonAvailable", new KBVersionWFPropertiesPWFOnResourceNonAvailableResolver());			
			m_BasicResolvers.Add("PWFOnStateChange", new KBVersionWFPropertiesPWFOnStateChangeResolver());			
			m_BasicResolvers.Add("PWFOnUnsatisfiedCondition", new KBVersionWFPropertiesPWFOnUnsatisfiedConditionResolver());			
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// The single dependency is PWFTaskType, which is not one of the names registered
			/// above; the same array instance is returned on every call, so callers must not modify
			/// it.
			/// </summary>
			private string[] m_Dependencies = new string[] { "PWFTaskType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
