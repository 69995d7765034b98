/*
 * Registers, for each intermediate event property name, the resolvers the property framework
 * consults. Every property gets a basic resolver, and some also get a validity, visibility or
 * default resolver or an after-set handler. Those extra resolvers come from other assemblies: each
 * is created from an assembly-qualified type name through TypeLoader and Activator, then cast to
 * the interface its map holds. Several properties reuse one instance by reading back an entry
 * added earlier, so an entry must be added before any line that reads it. The definition loader
 * passes this factory to each SetResolvers call and asks it for the context resolver.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The maps filled here are inherited from ResolverFactoryBase and keyed by property name; the
	/// keys must match the names the definition loader uses.
	/// </summary>
	public sealed class IntermediateEventPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Custom resolvers are created eagerly here, so a type that cannot be found, created or
		/// cast makes this constructor throw rather than failing later when the property is used.
		/// </summary>
		public IntermediateEventPropertyResolverFactory() : base() 
		{
			m_BasicResolvers.Add("ResolversTrigger", new IntermediateEventResolversTriggerResolver ());
			m_BasicResolvers.Add("PWFPrcId", new IntermediateEventPWFPrcIdResolver ());
			m_BasicResolvers.Add("PWFTaskName", new IntermediateEventPWFTaskNameResolver ());
			m_BasicResolvers.Add("PWFTaskDsc", new IntermediateEventPWFTaskDscResolver ());
			// CreateInstance uses the type's parameterless constructor; the cast throws
			// InvalidCastException if the loaded type does not implement the map's interface.
			m_CustomValidResolver.Add("PWFEventTrigger", (IValidResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventTriggerValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTrigger", new IntermediateEventPWFEventTriggerResolver ());
			m_CustomVisibleResolver.Add("PWFTaskRoles", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFTaskRoles", new IntermediateEventPWFTaskRolesResolver ());
			// Is throw has both a custom default resolver and a custom visibility resolver, and
			// each is a separate instance.
			m_CustomDefaultResolver.Add("PWFEventIsThrow", (IDefaultResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventIsThrow", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventIsThrow", new IntermediateEventPWFEventIsThrowResolver ());
			m_CustomVisibleResolver.Add("PWFEventInterrupts", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventInterruptsVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventInterrupts", new IntermediateEventPWFEventInterruptsResolver ());
			m_CustomVisibleResolver.Add("PWFEventErrorCode", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventErrorCodeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventErrorCode", new IntermediateEventPWFEventErrorCodeResolver ());
			m_CustomVisibleResolver.Add("PWFEventTimerType", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventTypeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerType", new IntermediateEventPWFEventTimerTypeResolver ());
			// This instance is shared: Calendar, Time unit, Lapse expression type, Lapse
			// expression rule text and Lapse expression procedure all read it back from the map
			// below, so this line must stay ahead of them.
			m_CustomVisibleResolver.Add("PWFEventSbmCalendar", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventSbmCalendar", new IntermediateEventPWFEventSbmCalendarResolver ());
			m_BasicResolvers.Add("PWFEventCalendar", new IntermediateEventPWFEventCalendarResolver ());
			m_CustomDefaultResolver.Add("PWFEventCalendar", (IDefaultResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The indexer reads the instance added for PWFEventSbmCalendar, and that same object,
			// not a copy, is registered again under this key.
			m_CustomVisibleResolver.Add("PWFEventCalendar", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_CustomVisibleResolver.Add("PWFEventTimeUnit", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimeUnit", new IntermediateEventPWFEventTimeUnitResolver ());
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprType", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimerLapseExprType", new IntermediateEventPWFEventTimerLapseExprTypeResolver ());
			// Both rule sources get after-set handlers from the parser assembly, while the other
			// custom resolvers come from the common assembly.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRule", (IAfterSetValueHandler)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerLapseExprRule", new IntermediateEventPWFEventTimerLapseExprRuleResolver ());
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleTxt", new IntermediateEventPWFEventTimerLapseExprRuleTxtResolver ());
			m_CustomDefaultResolver.Add("PWFEventTimerLapseExprRuleTxt", (IDefaultResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.LapseExpressionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprRuleTxt", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			// The reset handler for the text properties is created once here and reused for the
			// condition rule text.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRuleTxt", (IAfterSetValueHandler)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleApp", new IntermediateEventPWFEventTimerLapseExprRuleAppResolver ());
			m_BasicResolvers.Add("PWFEventTimerLapseExprApp", new IntermediateEventPWFEventTimerLapseExprAppResolver ());
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprApp", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			// Condition type's visibility resolver is shared with Condition procedure and
			// Condition rule text below.
			m_CustomVisibleResolver.Add("PWFEventCndType", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionalEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndType", new IntermediateEventPWFEventCndTypeResolver ());
			m_BasicResolvers.Add("PWFEventCndApp", new IntermediateEventPWFEventCndAppResolver ());
			m_CustomVisibleResolver.Add("PWFEventCndApp", m_CustomVisibleResolver["PWFEventCndType"]);
			m_AfterSetHandlersResolver.Add("PWFEventCndRule", (IAfterSetValueHandler)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndRule", new IntermediateEventPWFEventCndRuleResolver ());
			m_BasicResolvers.Add("PWFEventCndRuleTxt", new IntermediateEventPWFEventCndRuleTxtResolver ());
			m_CustomDefaultResolver.Add("PWFEventCndRuleTxt", (IDefaultResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionEventRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventCndRuleTxt", m_CustomVisibleResolver["PWFEventCndType"]);
			// Reads the handler added for the lapse expression text, so the two text properties
			// share one handler instance.
			m_AfterSetHandlersResolver.Add("PWFEventCndRuleTxt", m_AfterSetHandlersResolver["PWFEventTimerLapseExprRuleTxt"]);
			m_CustomVisibleResolver.Add("PWFEventActivityToCom", (IVisibleResolver)System.Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventActivityToCompensateVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventActivityToCom", new IntermediateEventPWFEventActivityToComResolver ());
			// Assigned last; the definition loader reads it through GetContextResolver and sets it
			// on the property collection.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}
		/// <summary>
		/// The context resolver declares the event trigger, timer type and condition type as its
		/// dependencies, so a change to any of them makes the dependent property state be worked out again.
		/// </summary>
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Returns the field's array itself on every call, not a copy.
			/// </summary>
			public override string[] GetDependencies ()
			{
				return m_Dependencies;
			}
			/// <summary>
			/// The names must be spelled exactly as the definition loader names those properties.
			/// </summary>
			private string[] m_Dependencies = new string[] { "PWFEventTrigger", "PWFEventTimerType", "PWFEventCndType" };
		}
	}
}
