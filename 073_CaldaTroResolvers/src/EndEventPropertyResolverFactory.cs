/*
 * Builds the resolver tables for end-event properties: each property name is mapped to a basic
 * resolver from this library and, for some names, to extra visible, default, valid or after-set
 * handlers. The extra handlers are created by reflection from assembly-qualified type names
 * resolved through TypeLoader, so this file never names those types directly. Several entries
 * reuse an instance already stored under another key, which makes the order of registration inside
 * the constructor significant. All tables are filled once, in the constructor.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Each property name may appear in several tables at once, one per kind of behaviour, so
	/// adding a property means adding to each table it needs.
	/// </summary>
	public sealed class EndEventPropertyResolverFactory : ResolverFactoryBase
	{
		public EndEventPropertyResolverFactory()
		{
			// Basic resolvers are constructed directly from the classes in this library.
			m_BasicResolvers.Add("ResolversTrigger", new EndEventResolversTriggerResolver());
			m_BasicResolvers.Add("PWFPrcId", new EndEventPWFPrcIdResolver());
			m_BasicResolvers.Add("PWFTaskName", new EndEventPWFTaskNameResolver());
			m_BasicResolvers.Add("PWFTaskDsc", new EndEventPWFTaskDscResolver());
			// Pattern used for every custom handler: TypeLoader.GetType resolves the name,
			// Activator.CreateInstance builds the type with its parameterless constructor, and the
			// cast fixes which interface it must implement. A type that does not implement that
			// interface makes the cast throw InvalidCastException, and the factory constructor
			// fails.
			m_CustomValidResolver.Add("PWFEventTrigger", (IValidResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventTriggerValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTrigger", new EndEventPWFEventTriggerResolver());
			// PWFTaskRoles gets a custom visible resolver in addition to its basic resolver, each
			// stored in its own table.
			m_CustomVisibleResolver.Add("PWFTaskRoles", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFTaskRoles", new EndEventPWFTaskRolesResolver());
			// PWFEventIsThrow gets both a custom default and a custom visible resolver alongside
			// its basic one.
			m_CustomDefaultResolver.Add("PWFEventIsThrow", (IDefaultResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventIsThrow", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventIsThrow", new EndEventPWFEventIsThrowResolver());
			m_CustomVisibleResolver.Add("PWFEventInterrupts", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventInterruptsVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventInterrupts", new EndEventPWFEventInterruptsResolver());
			m_CustomVisibleResolver.Add("PWFEventErrorCode", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventErrorCodeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventErrorCode", new EndEventPWFEventErrorCodeResolver());			
			m_CustomVisibleResolver.Add("PWFEventTimerType", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventTypeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));			
			m_BasicResolvers.Add("PWFEventTimerType", new EndEventPWFEventTimerTypeResolver());
			// This visible resolver instance is borrowed below by the calendar, time unit, lapse
			// type, rule text and lapse app entries, so it must be added before any of them.
			m_CustomVisibleResolver.Add("PWFEventSbmCalendar", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventSbmCalendar", new EndEventPWFEventSbmCalendarResolver());
			// The basic and custom default entries for PWFEventCalendar go to separate tables, so
			// their order relative to each other does not matter.
			m_BasicResolvers.Add("PWFEventCalendar", new EndEventPWFEventCalendarResolver());
			m_CustomDefaultResolver.Add("PWFEventCalendar", (IDefaultResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Reads the entry added above by key; this line and every later reuse of it must stay
			// after the PWFEventSbmCalendar registration.
			m_CustomVisibleResolver.Add("PWFEventCalendar", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_CustomVisibleResolver.Add("PWFEventTimeUnit", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimeUnit", new EndEventPWFEventTimeUnitResolver());
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprType", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			m_BasicResolvers.Add("PWFEventTimerLapseExprType", new EndEventPWFEventTimerLapseExprTypeResolver());
			// The lapse rule's after-set handler is loaded from the parser assembly, unlike the
			// visible and default handlers, which come from the common assembly.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRule", (IAfterSetValueHandler)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventTimerLapseExprRule", new EndEventPWFEventTimerLapseExprRuleResolver());
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleTxt", new EndEventPWFEventTimerLapseExprRuleTxtResolver());
			m_CustomDefaultResolver.Add("PWFEventTimerLapseExprRuleTxt", (IDefaultResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.LapseExpressionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprRuleTxt", m_CustomVisibleResolver["PWFEventSbmCalendar"]);			
			// This reset handler instance is reused below for PWFEventCndRuleTxt, so both rule
			// text properties share one object.
			m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRuleTxt", (IAfterSetValueHandler)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// Unlike PWFEventTimerLapseExprApp below, this key gets no custom visible resolver in
			// this constructor.
			m_BasicResolvers.Add("PWFEventTimerLapseExprRuleApp", new EndEventPWFEventTimerLapseExprRuleAppResolver());
			m_BasicResolvers.Add("PWFEventTimerLapseExprApp", new EndEventPWFEventTimerLapseExprAppResolver());
			m_CustomVisibleResolver.Add("PWFEventTimerLapseExprApp", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
			// The conditional-event visibility resolver is registered here before the app and rule
			// text entries that borrow it by key.
			m_CustomVisibleResolver.Add("PWFEventCndType", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionalEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndType", new EndEventPWFEventCndTypeResolver());
			m_BasicResolvers.Add("PWFEventCndApp", new EndEventPWFEventCndAppResolver());
			m_CustomVisibleResolver.Add("PWFEventCndApp", m_CustomVisibleResolver["PWFEventCndType"]);
			// The conditional rule's after-set handler also comes from the parser assembly, paired
			// with the always-hidden basic rule resolver.
			m_AfterSetHandlersResolver.Add("PWFEventCndRule", (IAfterSetValueHandler)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventCndRule", new EndEventPWFEventCndRuleResolver());
			m_BasicResolvers.Add("PWFEventCndRuleTxt", new EndEventPWFEventCndRuleTxtResolver());
			m_CustomDefaultResolver.Add("PWFEventCndRuleTxt", (IDefaultResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionEventRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomVisibleResolver.Add("PWFEventCndRuleTxt", m_CustomVisibleResolver["PWFEventCndType"]);
			// Borrows the reset handler registered for the timer rule text, so it depends on that
			// line running first.
			m_AfterSetHandlersResolver.Add("PWFEventCndRuleTxt", m_AfterSetHandlersResolver["PWFEventTimerLapseExprRuleTxt"]);
			// The activity-to-compensate property's visibility comes from this custom resolver,
			// because its basic resolver implements no visibility check.
			m_CustomVisibleResolver.Add("PWFEventActivityToCom", (IVisibleResolver)Activator.CreateInstance(Jalnora.Common.Properties.TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventActivityToCompensateVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("PWFEventActivityToCom", new EndEventPWFEventActivityToComResolver());
			// Assigned as a plain ContextResolverBase, with no per-property setup of its own.
			m_ContextResolver = new ContextResolverBase();			
		}
	}
}
