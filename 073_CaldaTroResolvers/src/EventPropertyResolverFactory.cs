/*
 * Builds the resolver tables for event properties: the constructor fills keyed maps inherited from
 * the base class, one per role (basic, custom valid, visible, default and after-set handler), and
 * then sets a context resolver. Basic resolvers are created with new, while custom ones are types
 * loaded by assembly-qualified name and built through Activator.CreateInstance. Several properties
 * share one instance by reading back an entry added earlier, so the order of the Add calls
 * matters. One property can have entries in several maps; PWFEventCalendar, for example, has
 * basic, default and visible resolvers.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class EventPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens here with no try/catch, so any error from type loading,
		/// instance creation or an interface cast propagates out and the factory is not built.
		/// </summary>
		public EventPropertyResolverFactory()
		{
			m_BasicResolvers.Add("ResolversTrigger", new EventResolversTriggerResolver());

			m_BasicResolvers.Add("PWFPrcId", new EventPWFPrcIdResolver());

			m_BasicResolvers.Add("PWFTaskName", new EventPWFTaskNameResolver());
			m_BasicResolvers.Add("PWFTaskDsc", new EventPWFTaskDscResolver());
			// The cast throws InvalidCastException if the loaded type does not implement
			// IValidResolver; every reflective registration below follows the same pattern.
			m_CustomValidResolver.Add("PWFEventTrigger", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventTriggerValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTrigger", new EventPWFEventTriggerResolver());
			m_CustomVisibleResolver.Add("PWFTaskRoles", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFTaskRoles", new EventPWFTaskRolesResolver());
			// PWFEventIsThrow gets both a custom default and a custom visible resolver in addition
			// to its basic one.
			m_CustomDefaultResolver.Add("PWFEventIsThrow", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventIsThrow", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventIsThrow", new EventPWFEventIsThrowResolver());

			m_CustomVisibleResolver.Add("PWFEventInterrupts", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventInterruptsVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventInterrupts", new EventPWFEventInterruptsResolver());
			m_CustomVisibleResolver.Add("PWFEventErrorCode", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventErrorCodeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventErrorCode", new EventPWFEventErrorCodeResolver());

			#region EVENTO DE TIMER
			m_CustomVisibleResolver.Add("PWFEventTimerType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventTypeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerType", new EventPWFEventTimerTypeResolver());
			// This instance is reused below as the visible resolver for the calendar, time unit,
			// lapse type, lapse rule text and lapse procedure properties, so it must be added
			// before those lookups.
			m_CustomVisibleResolver.Add("PWFEventSbmCalendar", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventSbmCalendar", new EventPWFEventSbmCalendarResolver());
			// The basic calendar resolver reads PWFEventSbmCalendar in its own IsVisible, while
			// the custom visible entry for the same key is the shared instance from
			// PWFEventSbmCalendar.
			m_BasicResolvers.Add("PWFEventCalendar", new EventPWFEventCalendarResolver());
			m_CustomDefaultResolver.Add("PWFEventCalendar", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The indexer lookup needs the PWFEventSbmCalendar entry to be added first.
			m_CustomVisibleResolver.Add("PWFEventCalendar", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_CustomVisibleResolver.Add("PWFEventTimeUnit", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimeUnit", new EventPWFEventTimeUnitResolver());
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprType", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimerLapseExprType", new EventPWFEventTimerLapseExprTypeResolver());
			// Rule properties get their after-set handler from the parser assembly; the
			// conditional block does the same for its rule with a different handler.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerLapseExprRule", new EventPWFEventTimerLapseExprRuleResolver());
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleTxt", new EventPWFEventTimerLapseExprRuleTxtResolver());
			// The rule text has a basic resolver with an empty default and also a custom default
			// resolver under the same key.
			m_CustomDefaultResolver.Add("PWFEventTimerLapseExprRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.LapseExpressionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprRuleTxt", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			// This handler instance is also registered for PWFEventCndRuleTxt at the end of the
			// conditional block.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRuleTxt", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleApp", new EventPWFEventTimerLapseExprRuleAppResolver());
			m_BasicResolvers.Add("PWFEventTimerLapseExprApp", new EventPWFEventTimerLapseExprAppResolver());
			// The visible entry reuses the shared timer instance, while the basic resolver
			// registered just above checks for type "P".
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprApp", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			#endregion

			#region EVENTO CONDICIONAL
			// Like PWFEventSbmCalendar for timers, this instance is shared with the App and
			// RuleTxt properties below.
			m_CustomVisibleResolver.Add("PWFEventCndType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionalEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndType", new EventPWFEventCndTypeResolver());
			m_BasicResolvers.Add("PWFEventCndApp", new EventPWFEventCndAppResolver());
			m_CustomVisibleResolver.Add("PWFEventCndApp", m_CustomVisibleResolver["PWFEventCndType"]);
			m_AfterSetHandlersResolver.Add("PWFEventCndRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndRule", new EventPWFEventCndRuleResolver());
			m_BasicResolvers.Add("PWFEventCndRuleTxt", new EventPWFEventCndRuleTxtResolver());
			m_CustomDefaultResolver.Add("PWFEventCndRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionEventRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventCndRuleTxt", m_CustomVisibleResolver["PWFEventCndType"]);
			// Reuses the timer rule-text handler, so this line must come after that handler's
			// registration in the timer block.
			m_AfterSetHandlersResolver.Add("PWFEventCndRuleTxt", m_AfterSetHandlersResolver["PWFEventTimerLapseExprRuleTxt"]);
			#endregion

			m_CustomVisibleResolver.Add("PWFEventActivityToCom", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventActivityToCompensateVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventActivityToCom", new EventPWFEventActivityToComResolver());

			// Set after all maps are filled; the context resolver is a plain ContextResolverBase,
			// not an event-specific subclass.
			m_ContextResolver = new ContextResolverBase();

		}
	}
}
