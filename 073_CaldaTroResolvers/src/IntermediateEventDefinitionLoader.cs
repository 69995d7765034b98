/*
 * Describes every property of an intermediate event node for the property framework. Accept first
 * gives the collection the context resolver of a shared factory. It then builds a fixed run of
 * property definitions one after another and adds each one. Each has a name, a type given as an
 * assembly-qualified string, display text, a converter, a category, an optional default and an
 * attribute array. Each definition goes through SetResolvers with the owner name
 * "IntermediateEvent" and its own property name, which is the key the factory uses for that
 * property's resolvers. The factory and the parent resolver are static, so all instances and calls
 * share them.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; everything it needs comes from the two static fields at the end of
	/// the class.
	/// </summary>
	public sealed class IntermediateEventDefinitionLoader : IDefinitionLoader 
	{
		/// <summary>
		/// Only appends to the given collection and never clears or checks it, so each call adds
		/// all 23 definitions again; what a repeated name does is left to the collection's Add. A
		/// null collection throws NullReferenceException on the first line.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set first, from the same static factory that every SetResolvers call below receives,
			// so the collection and its definitions work from one set of resolvers.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// One variable is reused, but each block starts with a new PropDefinition, so no
			// setting carries over from the previous property; a block that omits a setter leaves
			// that setting unset here.
			PropDefinition def = new PropDefinition("ResolversTrigger", "System.Boolean");
			def.DisplayName = "ResolversTrigger";
			def.Description = "ResolversTrigger";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only this definition sets ShouldSerializeType, and it sets it as the string "false"
			// rather than a bool.
			def.ShouldSerializeType = "false";
			def.Category = "\\FlowElement";
			// Most attribute lists stay empty, and ToArray then yields a zero-length array, not
			// null; only Roles, Calendar, Lapse expression procedure and Condition procedure add
			// an attribute.
			List<System.Attribute> attrList1 = new List<System.Attribute>();
			// The second argument must equal the factory's map key for this property. In this file
			// it is always the same literal as the definition's name, and the last argument is
			// false for every definition.
			def.Resolvers.SetResolvers("IntermediateEvent", "ResolversTrigger", m_parentResolver, m_factory, false);
			def.Attributes = attrList1.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFPrcId", "System.Int32");
			def.DisplayName = "Diagram Code";
			def.Description = "Diagram Code";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\FlowNode";
			// The default is a boxed int to match the declared System.Int32 type; string
			// properties use "" and boolean ones false or true in the same way.
			def.DefaultValue = 0;
			List<System.Attribute> attrList2 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFPrcId", m_parentResolver, m_factory, false);
			def.Attributes = attrList2.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFTaskName", "System.String");
			def.DisplayName = "Name";
			def.Description = "Name";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\FlowNode";
			def.DefaultValue = "";
			List<System.Attribute> attrList3 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFTaskName", m_parentResolver, m_factory, false);
			def.Attributes = attrList3.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFTaskDsc", "System.String");
			def.DisplayName = "Description";
			def.Description = "Description";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\FlowNode";
			def.DefaultValue = "";
			List<System.Attribute> attrList4 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFTaskDsc", m_parentResolver, m_factory, false);
			def.Attributes = attrList4.ToArray();
			properties.Add(def);
			// Custom types are named by assembly-qualified strings, so a rename in the other
			// assembly is not caught at compile time. This one has an empty converter name and no
			// default, and the factory adds a custom validity resolver for it.
			def = new PropDefinition("PWFEventTrigger", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Trigger";
			def.Description = "Trigger";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList5 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTrigger", m_parentResolver, m_factory, false);
			def.Attributes = attrList5.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Roles";
			def.Description = "Roles";
			// Only this definition names a custom editor type.
			def.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList6 = new List<System.Attribute>();
			// The attribute is created from its textual form: a type name with named arguments,
			// followed by the assembly. Calendar and the two procedure references below use the
			// same pattern.
			attrList6.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFTaskRoles", m_parentResolver, m_factory, false);
			def.Attributes = attrList6.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventIsThrow", "System.Boolean");
			def.DisplayName = "Is throw";
			def.Description = "Is throw";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Event";
			// This static default sits beside a custom default resolver that the factory registers
			// for PWFEventIsThrow.
			def.DefaultValue = false;
			List<System.Attribute> attrList7 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventIsThrow", m_parentResolver, m_factory, false);
			def.Attributes = attrList7.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventInterrupts", "System.Boolean");
			def.DisplayName = "Interrupts activity";
			def.Description = "Interrupts activity";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Event";
			// Interrupts activity is the only boolean here that defaults to true.
			def.DefaultValue = true;
			List<System.Attribute> attrList8 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventInterrupts", m_parentResolver, m_factory, false);
			def.Attributes = attrList8.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventErrorCode", "System.String");
			def.DisplayName = "Error code";
			def.Description = "Error code";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Event";
			// Unlike every other System.String property here, Error code leaves DefaultValue
			// unset.
			List<System.Attribute> attrList9 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventErrorCode", m_parentResolver, m_factory, false);
			def.Attributes = attrList9.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimerType", "System.String");
			def.DisplayName = "Timer usage";
			def.Description = "Timer usage";
			// Timer usage, Time unit, Lapse expression type and Condition type all use
			// StandardValuesConverter with a one-letter default code. Timer usage and condition
			// type are also two of the three dependencies of the factory's context resolver.
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Event";
			def.DefaultValue = "D";
			List<System.Attribute> attrList10 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerType", m_parentResolver, m_factory, false);
			def.Attributes = attrList10.ToArray();
			properties.Add(def);
			// The factory reuses this property's visibility resolver instance for Calendar, Time
			// unit, Lapse expression type, Lapse expression rule and Lapse expression procedure.
			def = new PropDefinition("PWFEventSbmCalendar", "System.Boolean");
			def.DisplayName = "Submit to calendar";
			def.Description = "Submit to calendar";
			def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Event";
			def.DefaultValue = false;
			List<System.Attribute> attrList11 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventSbmCalendar", m_parentResolver, m_factory, false);
			def.Attributes = attrList11.ToArray();
			properties.Add(def);
			// Calendar gets a custom default resolver from the factory instead of a DefaultValue
			// here.
			def = new PropDefinition("PWFEventCalendar", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Calendar";
			def.Description = "Calendar";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList12 = new List<System.Attribute>();
			attrList12.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventCalendar", m_parentResolver, m_factory, false);
			def.Attributes = attrList12.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimeUnit", "System.String");
			def.DisplayName = "Time unit";
			def.Description = "Time unit";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Event";
			def.DefaultValue = "M";
			List<System.Attribute> attrList13 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimeUnit", m_parentResolver, m_factory, false);
			def.Attributes = attrList13.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimerLapseExprType", "System.String");
			def.DisplayName = "Lapse expression type";
			def.Description = "Lapse expression type";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Event";
			def.DefaultValue = "R";
			List<System.Attribute> attrList14 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerLapseExprType", m_parentResolver, m_factory, false);
			def.Attributes = attrList14.ToArray();
			properties.Add(def);
			// This rule source and the text property two blocks down form a pair: the text
			// property points back to this name through its RefProp flag, and the factory gives
			// this one an after-set handler.
			def = new PropDefinition("PWFEventTimerLapseExprRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Lapse expression rule src";
			def.Description = "Lapse expression rule src";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList15 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerLapseExprRule", m_parentResolver, m_factory, false);
			def.Attributes = attrList15.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimerLapseExprRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Lapse expression rule";
			def.Description = "Lapse expression rule";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			def.DefaultValue = "";
			List<System.Attribute> attrList16 = new List<System.Attribute>();
			// Export and Import are off for the text property. RefProp holds the source property's
			// name as a plain string, so renaming PWFEventTimerLapseExprRule means changing it
			// here too.
			def.AddFlag("Export", "false");
			def.AddFlag("Import", "false");
			def.AddFlag("RefProp", "PWFEventTimerLapseExprRule");
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerLapseExprRuleTxt", m_parentResolver, m_factory, false);
			def.Attributes = attrList16.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimerLapseExprRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Auto-generated lapse expression rule procedure";
			def.Description = "Auto-generated lapse expression rule procedure";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList17 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerLapseExprRuleApp", m_parentResolver, m_factory, false);
			def.Attributes = attrList17.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventTimerLapseExprApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Lapse expression procedure";
			def.Description = "Lapse expression procedure";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList18 = new List<System.Attribute>();
			// Uses the same settings string as the condition procedure below, so both references
			// carry identical settings.
			attrList18.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventTimerLapseExprApp", m_parentResolver, m_factory, false);
			def.Attributes = attrList18.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventCndType", "System.String");
			def.DisplayName = "Condition type";
			def.Description = "Condition type";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Event";
			def.DefaultValue = "R";
			List<System.Attribute> attrList19 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventCndType", m_parentResolver, m_factory, false);
			def.Attributes = attrList19.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventCndApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Condition procedure";
			def.Description = "Condition procedure";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList20 = new List<System.Attribute>();
			attrList20.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventCndApp", m_parentResolver, m_factory, false);
			def.Attributes = attrList20.ToArray();
			properties.Add(def);
			// The condition rule source and text repeat the lapse expression pair: RefProp links
			// them, and the factory reuses the lapse text's after-set handler for the condition
			// text.
			def = new PropDefinition("PWFEventCndRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Condition rule src";
			def.Description = "Condition rule src";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList21 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventCndRule", m_parentResolver, m_factory, false);
			def.Attributes = attrList21.ToArray();
			properties.Add(def);
			def = new PropDefinition("PWFEventCndRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Condition rule";
			def.Description = "Condition rule";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			def.DefaultValue = "";
			List<System.Attribute> attrList22 = new List<System.Attribute>();
			def.AddFlag("Export", "false");
			def.AddFlag("Import", "false");
			def.AddFlag("RefProp", "PWFEventCndRule");
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventCndRuleTxt", m_parentResolver, m_factory, false);
			def.Attributes = attrList22.ToArray();
			properties.Add(def);
			// This is the only definition whose Description differs from its DisplayName.
			def = new PropDefinition("PWFEventActivityToCom", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Activity";
			def.Description = "Activity to compensate";
			def.ConverterTypeName = "";
			def.Category = "\\Event";
			List<System.Attribute> attrList23 = new List<System.Attribute>();
			def.Resolvers.SetResolvers("IntermediateEvent", "PWFEventActivityToCom", m_parentResolver, m_factory, false);
			def.Attributes = attrList23.ToArray();
			properties.Add(def);
		}
		/// <summary>
		/// Created once, during static initialization of this class and before Accept can run; its
		/// constructor fills all resolver maps and loads custom resolver types by name.
		/// </summary>
		static IResolverFactory m_factory = new IntermediateEventPropertyResolverFactory();
		/// <summary>
		/// Never assigned in this file, so every SetResolvers call receives null as the parent
		/// resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;
	}
}
