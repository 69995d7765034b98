/*
 * Builds the lookup of property resolvers for a business process diagram. The constructor maps
 * each property name to a resolver object in collections inherited from ResolverFactoryBase, then
 * sets a context resolver. A few names are registered in more than one collection under the same
 * key, such as a custom default resolver or an after-set handler next to the basic resolver. Three
 * of those extra objects are created from a type-name string at run time rather than with new.
 */
using System;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers.ResourceResolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class BusinessProcessDiagramPropertyResolverFactory : ResolverFactoryBase
	{
		public BusinessProcessDiagramPropertyResolverFactory() 
		{
			m_BasicResolvers.Add("Name", new BusinessProcessDiagramNameResolver());
			// Description is registered twice, first as a custom default resolver and then as a
			// basic resolver. PWFPrcDocumentsTxt and PWFDefaultNotificationTemplate are paired the
			// same way below.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new BusinessProcessDiagramDescriptionResolver());
			m_BasicResolvers.Add("Folder", new BusinessProcessDiagramFolderResolver());
			m_BasicResolvers.Add("PWFPrcId", new BusinessProcessDiagramPWFPrcIdResolver());
			m_BasicResolvers.Add("PWFPrcMain", new BusinessProcessDiagramPWFPrcMainResolver());
			m_BasicResolvers.Add("PWFPrcAdHoc", new BusinessProcessDiagramPWFPrcAdHocResolver());
			m_BasicResolvers.Add("PWFPrcCal", new BusinessProcessDiagramPWFPrcCalResolver());
			m_BasicResolvers.Add("PWFPrcFcy", new BusinessProcessDiagramPWFPrcFcyResolver());
			m_BasicResolvers.Add("PWFPrcEnb", new BusinessProcessDiagramPWFPrcEnbResolver());
			// From PWFPrcPrd onward, each basic resolver is one of the sealed classes in the
			// resolvers file of this namespace, where its default value, visibility rule and
			// dependencies are defined.
			m_BasicResolvers.Add("PWFPrcPrd", new BusinessProcessDiagramPWFPrcPrdResolver());
			m_BasicResolvers.Add("PWFPrcApp", new BusinessProcessDiagramPWFPrcAppResolver());
			m_BasicResolvers.Add("PWFPrcDocuments", new BusinessProcessDiagramPWFPrcDocumentsResolver());
			// The type is looked up from an assembly-qualified name string, and
			// Activator.CreateInstance calls its parameterless constructor. The explicit cast
			// throws InvalidCastException if the created object does not implement
			// IDefaultResolver, so a mismatch fails when the factory is constructed rather than
			// when the property is used.
			m_CustomDefaultResolver.Add("PWFPrcDocumentsTxt", (IDefaultResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.BusinessProcessDocsDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The after-set handler is created by the same late-bound pattern. The basic resolver
			// on the next line names PWFPrcDocuments as its only dependency.
			m_AfterSetHandlersResolver.Add("PWFPrcDocumentsTxt", (IAfterSetValueHandler)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFPrcDocumentsTxt", new BusinessProcessDiagramPWFPrcDocumentsTxtResolver());
			m_BasicResolvers.Add("PWFPrcCreated", new BusinessProcessDiagramPWFPrcCreatedResolver());
			m_BasicResolvers.Add("PWFPrcUpdated", new BusinessProcessDiagramPWFPrcUpdatedResolver());
			m_BasicResolvers.Add("PWFPrcNeedImpact", new BusinessProcessDiagramPWFPrcNeedImpactResolver());
			m_BasicResolvers.Add("PWFPrcPathObj", new BusinessProcessDiagramPWFPrcPathObjResolver());
			m_BasicResolvers.Add("PWFPrcPriv", new BusinessProcessDiagramPWFPrcPrivResolver());
			m_BasicResolvers.Add("PWFPrcEstDur", new BusinessProcessDiagramPWFPrcEstDurResolver());
			m_BasicResolvers.Add("PWFPrcDead", new BusinessProcessDiagramPWFPrcDeadResolver());
			m_BasicResolvers.Add("PWFPrcSbmCal", new BusinessProcessDiagramPWFPrcSbmCalResolver());
			m_BasicResolvers.Add("PWFPrcTimUnt", new BusinessProcessDiagramPWFPrcTimUntResolver());
			m_BasicResolvers.Add("PWFPrcWrn", new BusinessProcessDiagramPWFPrcWrnResolver());
			m_BasicResolvers.Add("PWFPrcDln", new BusinessProcessDiagramPWFPrcDlnResolver());
			m_BasicResolvers.Add("PWFPrcSndEml", new BusinessProcessDiagramPWFPrcSndEmlResolver());
	
			// The same late-bound creation, written with the imported short names, gives
			// PWFDefaultNotificationTemplate a default resolver. Its basic resolver does not
			// itself implement IDefaultResolver.
			m_CustomDefaultResolver.Add("PWFDefaultNotificationTemplate", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TemplateNotificationDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFDefaultNotificationTemplate", new BusinessProcessDiagramPWFDefaultNotificationTemplateResolver());
			m_BasicResolvers.Add("PWFPrcSendNotificationOnDeploy", new BusinessProcessDiagramPWFPrcSendNotificationOnDeployResolver());
			m_BasicResolvers.Add("PWFPrcDeployNotificationTemplate", new BusinessProcessDiagramPWFPrcDeployNotificationTemplateResolver());
			// Each PWFOn key maps to a resolver that only returns null dependencies.
			m_BasicResolvers.Add("PWFOnActionPerformed", new BusinessProcessDiagramPWFOnActionPerformedResolver());
			m_BasicResolvers.Add("PWFOnDataChange", new BusinessProcessDiagramPWFOnDataChangeResolver());
			m_BasicResolvers.Add("PWFOnDeadline", new BusinessProcessDiagramPWFOnDeadlineResolver());
			m_BasicResolvers.Add("PWFOnWarning", new BusinessProcessDiagramPWFOnWarningResolver());
			m_BasicResolvers.Add("PWFOnNewInstance", new BusinessProcessDiagramPWFOnNewInstanceResolver());
			m_BasicResolvers.Add("PWFOnPriorityChange", new BusinessProcessDiagramPWFOnPriorityChangeResolver());
			m_BasicResolvers.Add("PWFOnResourceNonAvailable", new BusinessProcessDiagramPWFOnResourceNonAvailableResolver());
			m_BasicResolvers.Add("PWFOnStateChange", new BusinessProcessDiagramPWFOnStateChangeResolver());
			m_BasicResolvers.Add("PWFOnUnsatisfiedCondition", new BusinessProcessDiagramPWFOnUnsatisfiedConditionResolver());
			
			// The context resolver is a plain ContextResolverBase instance and is not keyed by any
			// property name above.
			m_ContextResolver = new ContextResolverBase();

		}
	}
}
