/*
 * Builds the resolver table for a task node: the constructor registers, keyed by each property
 * descriptor's Name, one basic resolver per property and, for some properties, a custom default
 * resolver, visibility resolver, validity resolver or after-set handler, then installs a context
 * resolver. Basic resolvers are created with new, while the extra handlers are created by loading
 * a type from its assembly-qualified name and instantiating it through Activator, so those
 * assemblies are bound only at run time. Several handler instances are registered once and then
 * read back by key to be reused for other properties, so each such registration must come before
 * the lookups that read it. The nested context resolver names the task type property as its only
 * dependency.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects.Properties;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed and with no fields of its own: every map filled below (m_BasicResolvers,
	/// m_CustomDefaultResolver, m_AfterSetHandlersResolver, m_CustomVisibleResolver,
	/// m_CustomValidResolver) and m_ContextResolver are inherited from ResolverFactoryBase, and
	/// they are filled only in the constructor.
	/// </summary>
	public sealed class TaskPropertyResolverFactory : ResolverFactoryBase
	{

		#region ResolverFactoryBase members

		/// <summary>
		/// Context resolver that the constructor installs last; its only behaviour here is to
		/// report which property the context depends on, through GetDependencies.
		/// </summary>
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			#region Constructors
			/// <summary>
			/// Nothing to set up here, because m_Dependencies is filled by its field initializer
			/// before this body runs.
			/// </summary>
			public UseCaseDiagramNodeContextResolver()
			{
			}
			#endregion
			#region ContextResolverBase Members

			/// <summary>
			/// Returns the array held in m_Dependencies rather than a new one on each call.
			/// </summary>
			public override string[] GetDependencies()
			{
				// Every caller gets the same array instance, so a caller that writes into an
				// element changes what later calls to this method see.
				return m_Dependencies;
			}
			/// <summary>
			/// One entry only, PWFTaskType.Name, read once when this resolver is created; it
			/// matches the key that the constructor uses for the TaskPWFTaskTypeResolver entry.
			/// </summary>
			private string[] m_Dependencies = new string[] { PropertyDescriptors.PWFTaskType.Name };
			#endregion
		}

		/// <summary>
		/// Registration order matters only where a line reads an entry back with the indexer: the
		/// PWFTaskHTMLAppTxt after-set handler, the PWFTaskLopRule after-set handler, the
		/// PWFTaskDynFormAppTxt and PWFTaskDynFormAppRelevantData visibility resolvers and the
		/// PWFTaskDynFormAppRelevantData validity resolver must each be added before the lines that
		/// reuse them.
		/// </summary>
		public TaskPropertyResolverFactory()
		{
			// Every entry in m_BasicResolvers is keyed by a descriptor's Name string, not by the
			// descriptor object, so two descriptors with the same Name would compete for one key.
			m_BasicResolvers.Add(PropertyDescriptors.ResolversTrigger.Name, new TaskResolversTriggerResolver());

			m_BasicResolvers.Add(PropertyDescriptors.PWFPrcId.Name, new TaskPWFPrcIdResolver());

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskName.Name, new TaskPWFTaskNameResolver());

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDsc.Name, new TaskPWFTaskDscResolver());

			// The task type property gets a basic resolver like the others; it is also the one
			// dependency that UseCaseDiagramNodeContextResolver reports.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskType.Name, new TaskPWFTaskTypeResolver());
			
			// HTML Application.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskHTMLApp.Name, new TaskPWFTaskHTMLAppResolver());
			// First instance of the pattern repeated for most text properties below: a basic
			// resolver, then a default resolver loaded by type name, then an after-set handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskHTMLAppTxt.Name, new TaskPWFTaskHTMLAppTxtResolver());
			// TypeLoader.GetType resolves the type from the assembly-qualified string, and
			// Activator.CreateInstance calls its public parameterless constructor; the cast throws
			// InvalidCastException if the created object does not implement IDefaultResolver.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskHTMLAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.IntActivityDeclDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// This handler object is created once and stored under PWFTaskHTMLAppTxt.Name; the
			// later text properties read it back from this key instead of creating their own, so
			// this line must stay ahead of all of them.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskHTMLAppTxt.Name, (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			
			// Data Provider.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSDAppTxt.Name, new TaskPWFTaskSDAppTxtResolver());
			// Same default-resolver pattern as the HTML application text, with its own resolver
			// type for this text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskSDAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.IntActivitySDDeclDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Reuses the handler stored at PWFTaskHTMLAppTxt.Name, so a set on PWFTaskSDAppTxt and
			// a set on PWFTaskHTMLAppTxt reach the same handler object, and any state it keeps is
			// shared between them.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskSDAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			

			// The data provider property itself has only a basic resolver; the default and
			// after-set logic sits on its text companion.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSDApp.Name, new TaskPWFTaskSDAppResolver());

			// Batch Process
			
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskBatchPrc.Name, new TaskPWFTaskBatchPrcResolver());

			// Batch process text follows the text pattern: basic resolver, default resolver from a
			// loaded type, shared after-set handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskBatchPrcTxt.Name, new TaskPWFTaskBatchPrcTxtResolver());
			// Default resolver type for the batch text, created by name like the others.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskBatchPrcTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.BatchActivityDeclDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Same shared handler instance as PWFTaskHTMLAppTxt.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskBatchPrcTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Location.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLoc.Name, new TaskPWFTaskLocResolver());

			// Symbol type

			m_BasicResolvers.Add(PropertyDescriptors.SymbolType.Name, new TaskSymbolTypeResolver());

			// Visibility.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskVisible.Name, new TaskPWFTaskVisibleResolver());

			// My Tasks
			
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskRoles.Name, (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The visibility resolver for PWFTaskRoles is added before its basic resolver; the
			// order between different maps has no effect, since they are separate collections
			// keyed by the same name.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskRoles.Name, new TaskPWFTaskRolesResolver());

			// Subject Rule

			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskSbjRule.Name, (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.StringRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Basic resolver for the subject rule, added after its handler, which is equally valid
			// because the two maps are separate.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSbjRule.Name, new TaskPWFTaskSbjRuleResolver());
			// The rule's text companion gets a default resolver keyed by PWFTaskSbjRuleTxt.Name,
			// before that key has a basic resolver.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskSbjRuleTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SubjectRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The rule text shares the PWFTaskHTMLAppTxt handler, not the rule handler registered
			// above.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskSbjRuleTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			// Basic resolver for the rule text, added after its default resolver and handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSbjRuleTxt.Name, new TaskPWFTaskSbjRuleTxtResolver());
			// The rule process property has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSbjRulePrc.Name, new TaskPWFTaskSbjRulePrcResolver());

			// Subject Step

			m_BasicResolvers.Add(PropertyDescriptors.PWFNetOptType.Name, new TaskPWFNetOptTypeResolver());
			// Descriptor and resolver names here use underscores, unlike the others; the key is
			// still the descriptor's Name.
			m_BasicResolvers.Add(PropertyDescriptors.ROUTE_ACTIVITY.Name, new TaskROUTE_ACTIVITYResolver());
			// Only basic resolvers for this group, with no default, visibility, validity or
			// after-set entries.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskComm.Name, new TaskPWFTaskCommResolver());

			// External Object

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskObj.Name, new TaskPWFTaskObjResolver());

			// Additional Documents
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDocuments.Name, new TaskPWFTaskDocumentsResolver());
			// Additional documents text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDocumentsTxt.Name, new TaskPWFTaskDocumentsTxtResolver());
			// Default resolver type for the documents text, loaded by name.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskDocumentsTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityDocsDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskDocumentsTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Notification

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskEMail.Name, new TaskPWFTaskEMailResolver());
			// The default notification template has a basic resolver and a default resolver below,
			// but no after-set handler is registered for it.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDefaultNotificationTemplate.Name, new TaskPWFTaskDefaultNotificationTemplateResolver());
			// Default resolver for the template, created from a loaded type and cast to
			// IDefaultResolver.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskDefaultNotificationTemplate.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TemplateNotificationDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Plain basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskWait.Name, new TaskPWFTaskWaitResolver());
			// Plain basic resolver for the HTML e-mail send property.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSndEmlHTML.Name, new TaskPWFTaskSndEmlHTMLResolver());

			// Level Asynchronous.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLevAsd.Name, new TaskPWFTaskLevAsdResolver());

			// Completion Asynchronous

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCmpAsync.Name, new TaskPWFTaskCmpAsyncResolver());

			// Batch Asynchronous

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskBchAsync.Name, new TaskPWFTaskBchAsyncResolver());

			// Consulting DynamicForms.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCnsHTMLApp.Name, new TaskPWFTaskCnsHTMLAppResolver());
			// Consulting HTML text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCnsHTMLAppTxt.Name, new TaskPWFTaskCnsHTMLAppTxtResolver());
			// Default resolver for the consulting HTML text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskCnsHTMLAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityQryAppDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskCnsHTMLAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			// The consulting data provider property itself has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCnsSDApp.Name, new TaskPWFTaskCnsSDAppResolver());
			// Its text companion follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCnsSDAppTxt.Name, new TaskPWFTaskCnsSDAppTxtResolver());
			// Default resolver for the consulting data provider text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskCnsSDAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityQrySDAppDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskCnsSDAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Prevision DynamicForms.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPreHTMLApp.Name, new TaskPWFTaskPreHTMLAppResolver());
			// Prevision HTML text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPreHTMLAppTxt.Name, new TaskPWFTaskPreHTMLAppTxtResolver());
			// Default resolver for the prevision HTML text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskPreHTMLAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityPrvAppDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskPreHTMLAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			// The prevision data provider property has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPreSDApp.Name, new TaskPWFTaskPreSDAppResolver());
			// Its text companion follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPreSDAppTxt.Name, new TaskPWFTaskPreSDAppTxtResolver());
			// Default resolver for the prevision data provider text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskPreSDAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityPrvSDAppDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskPreSDAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			
			// Calendar.

			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskCal.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The calendar property has a default resolver registered before its basic resolver,
			// and no after-set handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCal.Name, new TaskPWFTaskCalResolver());

			// Metadata.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMetadata.Name, new TaskPWFTaskMetadataResolver());

			// DynamicForms Declaration.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormDeclType.Name, new TaskPWFTaskDynFormDeclTypeResolver());
			// Visibility resolver for the declaration type, loaded by name and cast to
			// IVisibleResolver; the cast throws if the type does not implement it.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormDeclType.Name, (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityDynamicFormsDeclarationTypeVisibleResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));

			// The DynamicForms application property has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormApp.Name, new TaskPWFTaskDynFormAppResolver());
			// Text companion with a basic resolver, a visibility resolver, a default resolver and
			// the shared after-set handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormAppTxt.Name, new TaskPWFTaskDynFormAppTxtResolver());
			// This visibility resolver instance is read back below for the preview and consult
			// texts, so it must be registered before them.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormAppTxt.Name, (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityDynamicFormDeclarationVisibleResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Default resolver for the DynamicForms application text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskDynFormAppTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityAppDynamicFormDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskDynFormAppTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Relevant-data property that gets both a validity resolver and a visibility resolver,
			// each later reused by other keys.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name, new TaskPWFTaskDynFormAppRelevantDataResolver());
			// This validity resolver instance is read back for the preview and consult relevant
			// data, PWFTaskDlnIdData, PWFTaskAAAttId and PWFTaskCntData.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name, (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.RelevantDataReferenceValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// This visibility resolver instance is read back for the preview and consult relevant
			// data.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name, (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityDynamicFormRelevantDataVisibleResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));

			// The preview property has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormPreview.Name, new TaskPWFTaskDynFormPreviewResolver());
			// Preview text follows the text pattern with an added visibility resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormPreviewTxt.Name, new TaskPWFTaskDynFormPreviewTxtResolver());
			// Reuses the visibility resolver registered for PWFTaskDynFormAppTxt, so both texts
			// share one visibility object.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormPreviewTxt.Name, m_CustomVisibleResolver[PropertyDescriptors.PWFTaskDynFormAppTxt.Name]);
			// Default resolver for the preview text, with its own loaded type.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskDynFormPreviewTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityPreviewDynamicFormDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskDynFormPreviewTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Preview relevant data mirrors the application relevant data.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormPreviewRelevantData.Name, new TaskPWFTaskDynFormPreviewRelevantDataResolver());
			// Same validity resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskDynFormPreviewRelevantData.Name, m_CustomValidResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);
			// Same visibility resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormPreviewRelevantData.Name, m_CustomVisibleResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);

			// The consult property has only a basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormConsult.Name, new TaskPWFTaskDynFormConsultResolver());
			// Consult text follows the same pattern as the preview text.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormConsultTxt.Name, new TaskPWFTaskDynFormConsultTxtResolver());
			// Reuses the PWFTaskDynFormAppTxt visibility resolver.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormConsultTxt.Name, m_CustomVisibleResolver[PropertyDescriptors.PWFTaskDynFormAppTxt.Name]);
			// Default resolver for the consult text, with its own loaded type.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskDynFormConsultTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityConsultDynamicFormDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskDynFormConsultTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Consult relevant data mirrors the application relevant data.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDynFormConsultRelevantData.Name, new TaskPWFTaskDynFormConsultRelevantDataResolver());
			// Same validity resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskDynFormConsultRelevantData.Name, m_CustomValidResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);
			// Same visibility resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomVisibleResolver.Add(PropertyDescriptors.PWFTaskDynFormConsultRelevantData.Name, m_CustomVisibleResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);

			// Task Survival.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskEstDur.Name, new TaskPWFTaskEstDurResolver());
			// The rest of this group, down to PWFTaskPCMsg, registers basic resolvers only, except
			// for the two validity entries noted below.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDead.Name, new TaskPWFTaskDeadResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSndEml.Name, new TaskPWFTaskSndEmlResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskRolUp.Name, new TaskPWFTaskRolUpResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskTimUnt.Name, new TaskPWFTaskTimUntResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskWrn.Name, new TaskPWFTaskWrnResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDln.Name, new TaskPWFTaskDlnResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSbmCal.Name, new TaskPWFTaskSbmCalResolver());
			// This data property also gets a validity resolver on the next line.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlnIdData.Name, new TaskPWFTaskDlnIdDataResolver());
			// Reuses the relevant-data validity resolver from PWFTaskDynFormAppRelevantData, so
			// this property is checked by the same object.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskDlnIdData.Name, m_CustomValidResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskConAftDln.Name, new TaskPWFTaskConAftDlnResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAutRsgn.Name, new TaskPWFTaskAutRsgnResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAPO.Name, new TaskPWFTaskAAPOResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAULW.Name, new TaskPWFTaskAAULWResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAPUsr.Name, new TaskPWFTaskAAPUsrResolver());
			// This attribute id property also gets a validity resolver on the next line.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAAttId.Name, new TaskPWFTaskAAAttIdResolver());
			// Same relevant-data validity resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskAAAttId.Name, m_CustomValidResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAPTaskCod.Name, new TaskPWFTaskAAPTaskCodResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAAOne.Name, new TaskPWFTaskAAOneResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskExeAuto.Name, new TaskPWFTaskExeAutoResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskNxtAuto.Name, new TaskPWFTaskNxtAutoResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDesNxt.Name, new TaskPWFTaskDesNxtResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMasOp.Name, new TaskPWFTaskMasOpResolver());
			// Basic resolver only, as for every other property in this group.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPCApp.Name, new TaskPWFTaskPCAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskPCMsg.Name, new TaskPWFTaskPCMsgResolver());

			// Task Visibility.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskVisType.Name, new TaskPWFTaskVisTypeResolver());
			// Basic resolver only, registered under the task visibility group.
			m_BasicResolvers.Add(PropertyDescriptors.SecurityInHistoryRoles.Name, new TaskSecurityInHistoryRolesResolver());

			// Call Subject IWE
			
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAloClb.Name, new TaskPWFTaskAloClbResolver());
			// Call subject properties are all plain basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskClbType.Name, new TaskPWFTaskClbTypeResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskClbRolCod.Name, new TaskPWFTaskClbRolCodResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskClbPRst.Name, new TaskPWFTaskClbPRstResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskClbApp.Name, new TaskPWFTaskClbAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskClbHTMLApp.Name, new TaskPWFTaskClbHTMLAppResolver());

			// Dialog Subject

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAloDlg.Name, new TaskPWFTaskAloDlgResolver());
			// Dialog subject properties are all plain basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgType.Name, new TaskPWFTaskDlgTypeResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgRolCod.Name, new TaskPWFTaskDlgRolCodResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgPRst.Name, new TaskPWFTaskDlgPRstResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgApp.Name, new TaskPWFTaskDlgAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgHTMLApp.Name, new TaskPWFTaskDlgHTMLAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDlgMax.Name, new TaskPWFTaskDlgMaxResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskUndo.Name, new TaskPWFTaskUndoResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskComTrn.Name, new TaskPWFTaskComTrnResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskRev.Name, new TaskPWFTaskRevResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskSkip.Name, new TaskPWFTaskSkipResolver());

			// Ad hoc Subject

			// Choice

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAHSel.Name, new TaskPWFTaskAHSelResolver());
			// Ad hoc choice properties are all plain basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAdHoc.Name, new TaskPWFTaskAdHocResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMulChoice.Name, new TaskPWFTaskMulChoiceResolver());
			
			// Creation

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAHApp.Name, new TaskPWFTaskAHAppResolver());
			// Ad hoc creation properties are all plain basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAHHTMLApp.Name, new TaskPWFTaskAHHTMLAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAssApp.Name, new TaskPWFTaskAssAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAssHTMLApp.Name, new TaskPWFTaskAssHTMLAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAHAdHoc.Name, new TaskPWFTaskAHAdHocResolver());

			// Loop.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopType.Name, new TaskPWFTaskLopTypeResolver());
			// Loop settings before the rule have only basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopTestTime.Name, new TaskPWFTaskLopTestTimeResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopCndType.Name, new TaskPWFTaskLopCndTypeResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopApp.Name, new TaskPWFTaskLopAppResolver());
			// After-set handler for the loop rule, loaded from the Parser assembly; this instance
			// is reused below for PWFTaskMICpxFlowRule, so it must stay ahead of that line.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskLopRule.Name, (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Basic resolver for the loop rule, added after its handler.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopRule.Name, new TaskPWFTaskLopRuleResolver());
			// The loop rule text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopRuleTxt.Name, new TaskPWFTaskLopRuleTxtResolver());
			// Default resolver for the loop rule text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskLopRuleTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MILoopConditionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The rule text takes the shared PWFTaskHTMLAppTxt handler, not the rule handler from
			// the line above.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskLopRuleTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			// Plain basic resolvers for the remaining loop settings.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopRuleApp.Name, new TaskPWFTaskLopRuleAppResolver());
			// Plain basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskLopMax.Name, new TaskPWFTaskLopMaxResolver());

			// Inclusive.
			
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIExprType.Name, new TaskPWFTaskMIExprTypeResolver());
			// Plain basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIApp.Name, new TaskPWFTaskMIAppResolver());
			// The inclusive rule gets a third after-set handler type from the Parser assembly,
			// separate from the string and conditional rule handlers, and not reused elsewhere
			// here.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskMIRule.Name, (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Basic resolver for the inclusive rule.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIRule.Name, new TaskPWFTaskMIRuleResolver());
			// The inclusive rule text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIRuleTxt.Name, new TaskPWFTaskMIRuleTxtResolver());
			// Default resolver for the inclusive rule text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskMIRuleTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MIExprRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskMIRuleTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);
			// Remaining inclusive settings are plain basic resolvers.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIRuleApp.Name, new TaskPWFTaskMIRuleAppResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIOrd.Name, new TaskPWFTaskMIOrdResolver());
			// Plain basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMIFlowCond.Name, new TaskPWFTaskMIFlowCondResolver());

			// Complex Inclusive.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMICpxExprType.Name, new TaskPWFTaskMICpxExprTypeResolver());
			// Plain basic resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMICpxFlowCnd.Name, new TaskPWFTaskMICpxFlowCndResolver());
			// Reuses the conditional rule handler stored under PWFTaskLopRule.Name, so a set on
			// this flow rule and a set on the loop rule reach the same handler object.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskMICpxFlowRule.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskLopRule.Name]);
			// Basic resolver for the complex flow rule.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMICpxFlowRule.Name, new TaskPWFTaskMICpxFlowRuleResolver());
			// The complex flow rule text follows the text pattern.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskMICpxFlowRuleTxt.Name, new TaskPWFTaskMICpxFlowRuleTxtResolver());
			// Default resolver for the complex flow rule text.
			m_CustomDefaultResolver.Add(PropertyDescriptors.PWFTaskMICpxFlowRuleTxt.Name, (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MICmpxFlowRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Shares the PWFTaskHTMLAppTxt handler instance.
			m_AfterSetHandlersResolver.Add(PropertyDescriptors.PWFTaskMICpxFlowRuleTxt.Name, m_AfterSetHandlersResolver[PropertyDescriptors.PWFTaskHTMLAppTxt.Name]);

			// Discriminator.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDim.Name, new TaskPWFTaskDimResolver());
			// Both discriminator properties have basic resolvers only.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskDimDiscriminant.Name, new TaskPWFTaskDimDiscriminantResolver());

			// Context Modificator.

			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCnt.Name, new TaskPWFTaskCntResolver());
			// The context data property also gets a validity resolver.
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskCntData.Name, new TaskPWFTaskCntDataResolver());
			// Same relevant-data validity resolver instance as PWFTaskDynFormAppRelevantData.
			m_CustomValidResolver.Add(PropertyDescriptors.PWFTaskCntData.Name, m_CustomValidResolver[PropertyDescriptors.PWFTaskDynFormAppRelevantData.Name]);

			// Actuation Events.
			
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnAssignmentChange.Name, new TaskPWFOnAssignmentChangeResolver());
			// Event properties in this group all have basic resolvers only.
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnDeadline.Name, new TaskPWFOnDeadlineResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnWarning.Name, new TaskPWFOnWarningResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnNewInstance.Name, new TaskPWFOnNewInstanceResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnPriorityChange.Name, new TaskPWFOnPriorityChangeResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnResourceNonAvailable.Name, new TaskPWFOnResourceNonAvailableResolver());
			m_BasicResolvers.Add(PropertyDescriptors.PWFOnStateChange.Name, new TaskPWFOnStateChangeResolver());

			// Amount of Roles
			m_BasicResolvers.Add(PropertyDescriptors.PWFTaskAmtRoles.Name, new TaskPWFTaskAmtRolesResolver());

			// The context resolver is set after all property maps are filled; it replaces whatever
			// the base class held in m_ContextResolver.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}
		#endregion
	}
}
