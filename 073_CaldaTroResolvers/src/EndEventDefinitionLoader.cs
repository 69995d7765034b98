/*
 * Builds the property definitions for end events. Accept fills the given collection with one
 * PropDefinition per property. Each definition carries a .NET type name, display text, a converter
 * or editor type name, a category path, an optional default and a list of attributes. Each
 * definition is tied to its resolvers through SetResolvers, using the object name "EndEvent", the
 * property name and the two static fields at the bottom of the class. Because those fields are
 * static, one factory and one null parent resolver serve every instance and every call. The
 * collection's context resolver is set first, from that same factory.
 */
namespace CaldaTro.Resolvers
{

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Jalnora.Architecture.Common;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Framework.References;
    using Jalnora.Common.Framework.Options;
    using CaldaTro.Common.Parts.Attributes;
    using CaldaTro.Common.Helpers;
    using CaldaTro.Common.Parts.References;
    using CaldaTro.Common.Resolvers;
    using CaldaTro.Common.Objects;
    using Attribute = System.Attribute;
    using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;

	/// <summary>
	/// Represents the definition loader for EndEvent.
	/// </summary>
	[DefinitionLoaderType(new Type[]	
		{ typeof(EndEvent),
			typeof(KBEvent)})]
	public sealed class EndEventDefinitionLoader : IDefinitionLoader
	{	
		// Appends 23 definitions in a fixed order, from ResolversTrigger to PWFEventActivityToCom.
		// Each block follows the same steps: construct, set text, converter and category,
		// optionally set a default, attach resolvers and attributes, then Add. The collection is
		// not cleared first.
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same static factory that every SetResolvers call
			// below receives. Collection-level and per-property resolution therefore draw on one
			// factory instance.
			properties.ContextResolver	=	m_factory.GetContextResolver();			
			
			//ResolversTrigger
			PropDefinition pd154 = new PropDefinition("ResolversTrigger", "System.Boolean");
			pd154.DisplayName = "ResolversTrigger";
			pd154.Description = "ResolversTrigger";
			// Converter, editor and property type names are assembly-qualified strings, not typeof
			// references. A misspelled name is not caught when the code compiles, so copy them
			// exactly when adding a property.
			pd154.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only this definition sets ShouldSerializeType, and it passes the text "false" rather
			// than a boolean value.
			pd154.ShouldSerializeType = "false"; 
			// Category paths begin with a backslash. This one is the only FlowElement entry; the
			// next three use FlowNode and all later ones use Event.
			pd154.Category	=	"\\FlowElement";
			
			// This list stays empty, so Attributes receives a zero-length array rather than null.
			// The SetResolvers call below binds the definition to the pair
			// "EndEvent"/"ResolversTrigger" in the static factory, and its last argument is false
			// for every definition in this loader.
			List<Attribute> attrs155 = new List<Attribute>();
			//Resolver
			pd154.Resolvers.SetResolvers("EndEvent", "ResolversTrigger", m_parentResolver, m_factory, false); 
			pd154.Attributes	=	attrs155.ToArray();
			// Add runs last, after resolvers and attributes are assigned, so each definition is
			// complete before it joins the collection.
			properties.Add(pd154);

			//PWFPrcId
			PropDefinition pd156 = new PropDefinition("PWFPrcId", "System.Int32");
			pd156.DisplayName = "Diagram Code";
			pd156.Description = "Diagram Code";
			pd156.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd156.Category	=	"\\FlowNode";
			// The default 0 is the same value EventPWFPrcIdResolver returns from GetDefaultValue;
			// keep the two in step when changing either.
			pd156.DefaultValue	=	0;
			List<Attribute> attrs157 = new List<Attribute>();
			//Resolver
			pd156.Resolvers.SetResolvers("EndEvent", "PWFPrcId", m_parentResolver, m_factory, false); 
			pd156.Attributes	=	attrs157.ToArray();
			properties.Add(pd156);

			//PWFTaskName
			PropDefinition pd158 = new PropDefinition("PWFTaskName", "System.String");
			pd158.DisplayName = "Name";
			pd158.Description = "Name";
			pd158.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd158.Category	=	"\\FlowNode";
			// The empty-string default matches EventPWFTaskNameResolver's GetDefaultValue.
			pd158.DefaultValue	=	"";
			List<Attribute> attrs159 = new List<Attribute>();
			//Resolver
			pd158.Resolvers.SetResolvers("EndEvent", "PWFTaskName", m_parentResolver, m_factory, false); 
			pd158.Attributes	=	attrs159.ToArray();
			properties.Add(pd158);

			//PWFTaskDsc
			PropDefinition pd160 = new PropDefinition("PWFTaskDsc", "System.String");
			pd160.DisplayName = "Description";
			pd160.Description = "Description";
			pd160.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd160.Category	=	"\\FlowNode";
			// The empty-string default matches EventPWFTaskDscResolver's GetDefaultValue.
			pd160.DefaultValue	=	"";
			List<Attribute> attrs161 = new List<Attribute>();
			//Resolver
			pd160.Resolvers.SetResolvers("EndEvent", "PWFTaskDsc", m_parentResolver, m_factory, false); 
			pd160.Attributes	=	attrs161.ToArray();
			properties.Add(pd160);

			//PWFEventTrigger
			PropDefinition pd162 = new PropDefinition("PWFEventTrigger", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd162.DisplayName = "Trigger";
			pd162.Description = "Trigger";
			// Properties of custom types get an empty converter name. The same is true for roles,
			// calendar, the rule declarations, their text forms, the procedure references and the
			// activity reference below.
			pd162.ConverterTypeName = "";
			// Unlike the FlowNode properties above, the trigger has no DefaultValue assigned here.
			pd162.Category	=	"\\Event";

			List<Attribute> attrs163 = new List<Attribute>();
			//Resolver
			pd162.Resolvers.SetResolvers("EndEvent", "PWFEventTrigger", m_parentResolver, m_factory, false); 
			pd162.Attributes	=	attrs163.ToArray();
			properties.Add(pd162);

			//PWFTaskRoles
			PropDefinition pd164 = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd164.DisplayName = "Roles";
			pd164.Description = "Roles";
			// Roles is the only definition in this loader with an EditorTypeName, which names a UI
			// type editor by its assembly-qualified string.
			pd164.EditorTypeName="Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";			
			pd164.ConverterTypeName = "";
			pd164.Category	=	"\\Event";
			List<Attribute> attrs165 = new List<Attribute>();			
			// CustomAttributeFactory builds the settings attribute from a text description. The
			// description names the attribute type, an AllowedType identifier and
			// UseDesignModel=true, and the result becomes the only entry in this definition's
			// attribute array.
			attrs165.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa")); 
			//Resolver
			pd164.Resolvers.SetResolvers("EndEvent", "PWFTaskRoles", m_parentResolver, m_factory, false); 
			pd164.Attributes	=	attrs165.ToArray();
			properties.Add(pd164);

			//PWFEventIsThrow
			PropDefinition pd166 = new PropDefinition("PWFEventIsThrow", "System.Boolean");
			pd166.DisplayName = "Is throw";
			pd166.Description = "Is throw";
			pd166.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd166.Category	=	"\\Event";
			// The default false matches EventPWFEventIsThrowResolver's GetDefaultValue.
			pd166.DefaultValue	=	false;
			List<Attribute> attrs167 = new List<Attribute>();
			//Resolver
			pd166.Resolvers.SetResolvers("EndEvent", "PWFEventIsThrow", m_parentResolver, m_factory, false); 
			pd166.Attributes	=	attrs167.ToArray();
			properties.Add(pd166);

			//PWFEventInterrupts
			PropDefinition pd168 = new PropDefinition("PWFEventInterrupts", "System.Boolean");
			pd168.DisplayName = "Interrupts activity";
			pd168.Description = "Interrupts activity";
			pd168.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd168.Category	=	"\\Event";
			// This is the only boolean in this loader that defaults to true, and it matches
			// EventPWFEventInterruptsResolver's GetDefaultValue.
			pd168.DefaultValue	=	true;
			List<Attribute> attrs169 = new List<Attribute>();
			//Resolver
			pd168.Resolvers.SetResolvers("EndEvent", "PWFEventInterrupts", m_parentResolver, m_factory, false); 
			pd168.Attributes	=	attrs169.ToArray();
			properties.Add(pd168);

			//PWFEventErrorCode
			PropDefinition pd170 = new PropDefinition("PWFEventErrorCode", "System.String");
			pd170.DisplayName = "Error code";
			pd170.Description = "Error code";
			pd170.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Error code is a string with no DefaultValue, unlike Name and Description, which
			// default to "".
			pd170.Category	=	"\\Event";

			List<Attribute> attrs171 = new List<Attribute>();
			//Resolver
			pd170.Resolvers.SetResolvers("EndEvent", "PWFEventErrorCode", m_parentResolver, m_factory, false); 
			pd170.Attributes	=	attrs171.ToArray();
			properties.Add(pd170);

			//PWFEventTimerType
			PropDefinition pd172 = new PropDefinition("PWFEventTimerType", "System.String");
			pd172.DisplayName = "Timer usage";
			pd172.Description = "Timer usage";
			// Four string properties use StandardValuesConverter instead of StringConverter: this
			// one, PWFEventTimeUnit, PWFEventTimerLapseExprType and PWFEventCndType. Each has a
			// one-letter default.
			pd172.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd172.Category	=	"\\Event";
			pd172.DefaultValue	=	"D";
			List<Attribute> attrs173 = new List<Attribute>();
			//Resolver
			pd172.Resolvers.SetResolvers("EndEvent", "PWFEventTimerType", m_parentResolver, m_factory, false); 
			pd172.Attributes	=	attrs173.ToArray();
			properties.Add(pd172);

			//PWFEventSbmCalendar
			PropDefinition pd174 = new PropDefinition("PWFEventSbmCalendar", "System.Boolean");
			pd174.DisplayName = "Submit to calendar";
			pd174.Description = "Submit to calendar";
			pd174.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd174.Category	=	"\\Event";
			// The submit-to-calendar flag defaults to false. The calendar reference that follows
			// has no default of its own.
			pd174.DefaultValue	=	false;
			List<Attribute> attrs175 = new List<Attribute>();
			//Resolver
			pd174.Resolvers.SetResolvers("EndEvent", "PWFEventSbmCalendar", m_parentResolver, m_factory, false); 
			pd174.Attributes	=	attrs175.ToArray();
			properties.Add(pd174);

			//PWFEventCalendar
			PropDefinition pd176 = new PropDefinition("PWFEventCalendar", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd176.DisplayName = "Calendar";
			pd176.Description = "Calendar";
			pd176.ConverterTypeName = "";
			pd176.Category	=	"\\Event";
			List<Attribute> attrs177 = new List<Attribute>();			
			// The calendar reference uses a different AllowedType identifier from the roles list
			// and the procedure references.
			attrs177.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa")); 
			//Resolver
			pd176.Resolvers.SetResolvers("EndEvent", "PWFEventCalendar", m_parentResolver, m_factory, false); 
			pd176.Attributes	=	attrs177.ToArray();
			properties.Add(pd176);

			//PWFEventTimeUnit
			PropDefinition pd178 = new PropDefinition("PWFEventTimeUnit", "System.String");
			pd178.DisplayName = "Time unit";
			pd178.Description = "Time unit";
			pd178.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd178.Category	=	"\\Event";
			pd178.DefaultValue	=	"M";
			List<Attribute> attrs179 = new List<Attribute>();
			//Resolver
			pd178.Resolvers.SetResolvers("EndEvent", "PWFEventTimeUnit", m_parentResolver, m_factory, false); 
			pd178.Attributes	=	attrs179.ToArray();
			properties.Add(pd178);

			//PWFEventTimerLapseExprType
			PropDefinition pd180 = new PropDefinition("PWFEventTimerLapseExprType", "System.String");
			pd180.DisplayName = "Lapse expression type";
			pd180.Description = "Lapse expression type";
			pd180.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd180.Category	=	"\\Event";
			// Both PWFEventTimerLapseExprType and PWFEventCndType default to "R", and each heads a
			// group of related definitions: a procedure reference, a rule declaration and that
			// declaration's text form.
			pd180.DefaultValue	=	"R";
			List<Attribute> attrs181 = new List<Attribute>();
			//Resolver
			pd180.Resolvers.SetResolvers("EndEvent", "PWFEventTimerLapseExprType", m_parentResolver, m_factory, false); 
			pd180.Attributes	=	attrs181.ToArray();
			properties.Add(pd180);

			//PWFEventTimerLapseExprRule
			PropDefinition pd182 = new PropDefinition("PWFEventTimerLapseExprRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// This declaration is the source property that PWFEventTimerLapseExprRuleTxt below
			// refers back to through its RefProp flag.
			pd182.DisplayName = "Lapse expression rule src";
			pd182.Description = "Lapse expression rule src";
			pd182.ConverterTypeName = "";
			pd182.Category	=	"\\Event";

			List<Attribute> attrs183 = new List<Attribute>();
			//Resolver
			pd182.Resolvers.SetResolvers("EndEvent", "PWFEventTimerLapseExprRule", m_parentResolver, m_factory, false); 
			pd182.Attributes	=	attrs183.ToArray();
			properties.Add(pd182);

			//PWFEventTimerLapseExprRuleTxt
			PropDefinition pd184 = new PropDefinition("PWFEventTimerLapseExprRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd184.DisplayName = "Lapse expression rule";
			pd184.Description = "Lapse expression rule";
			pd184.ConverterTypeName = "";
			pd184.Category	=	"\\Event";
			pd184.DefaultValue	=	"";
			List<Attribute> attrs185 = new List<Attribute>();			
			// The text form is flagged Export=false and Import=false, flags that its source
			// declaration above does not carry.
			pd184.AddFlag( "Export", "false" );			
			pd184.AddFlag( "Import", "false" );			
			// RefProp names PWFEventTimerLapseExprRule as a plain string. Renaming that property
			// requires updating this flag too, because nothing links them at compile time.
			pd184.AddFlag( "RefProp", "PWFEventTimerLapseExprRule" );
			//Resolver
			pd184.Resolvers.SetResolvers("EndEvent", "PWFEventTimerLapseExprRuleTxt", m_parentResolver, m_factory, false); 
			pd184.Attributes	=	attrs185.ToArray();
			properties.Add(pd184);

			//PWFEventTimerLapseExprRuleApp
			PropDefinition pd186 = new PropDefinition("PWFEventTimerLapseExprRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// This procedure reference gets no KBObjectReferenceSettingsAttribute, unlike
			// PWFEventTimerLapseExprApp just below.
			pd186.DisplayName = "Auto-generated lapse expression rule procedure";
			pd186.Description = "Auto-generated lapse expression rule procedure";
			pd186.ConverterTypeName = "";
			pd186.Category	=	"\\Event";

			List<Attribute> attrs187 = new List<Attribute>();
			//Resolver
			pd186.Resolvers.SetResolvers("EndEvent", "PWFEventTimerLapseExprRuleApp", m_parentResolver, m_factory, false); 
			pd186.Attributes	=	attrs187.ToArray();
			properties.Add(pd186);

			//PWFEventTimerLapseExprApp
			PropDefinition pd188 = new PropDefinition("PWFEventTimerLapseExprApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd188.DisplayName = "Lapse expression procedure";
			pd188.Description = "Lapse expression procedure";
			pd188.ConverterTypeName = "";
			pd188.Category	=	"\\Event";
			List<Attribute> attrs189 = new List<Attribute>();			
			// The settings text is identical to the one on PWFEventCndApp, so both procedure
			// references carry the same AllowedType and UseDesignModel values.
			attrs189.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa")); 
			//Resolver
			pd188.Resolvers.SetResolvers("EndEvent", "PWFEventTimerLapseExprApp", m_parentResolver, m_factory, false); 
			pd188.Attributes	=	attrs189.ToArray();
			properties.Add(pd188);

			//PWFEventCndType
			PropDefinition pd190 = new PropDefinition("PWFEventCndType", "System.String");
			pd190.DisplayName = "Condition type";
			pd190.Description = "Condition type";
			pd190.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd190.Category	=	"\\Event";
			pd190.DefaultValue	=	"R";
			List<Attribute> attrs191 = new List<Attribute>();
			//Resolver
			pd190.Resolvers.SetResolvers("EndEvent", "PWFEventCndType", m_parentResolver, m_factory, false); 
			pd190.Attributes	=	attrs191.ToArray();
			properties.Add(pd190);

			//PWFEventCndApp
			PropDefinition pd192 = new PropDefinition("PWFEventCndApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd192.DisplayName = "Condition procedure";
			pd192.Description = "Condition procedure";
			pd192.ConverterTypeName = "";
			pd192.Category	=	"\\Event";
			List<Attribute> attrs193 = new List<Attribute>();			
			attrs193.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa")); 
			//Resolver
			pd192.Resolvers.SetResolvers("EndEvent", "PWFEventCndApp", m_parentResolver, m_factory, false); 
			pd192.Attributes	=	attrs193.ToArray();
			properties.Add(pd192);

			//PWFEventCndRule
			PropDefinition pd194 = new PropDefinition("PWFEventCndRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd194.DisplayName = "Condition rule src";
			pd194.Description = "Condition rule src";
			pd194.ConverterTypeName = "";
			pd194.Category	=	"\\Event";

			// The condition rule pair mirrors the lapse expression pair. The declaration carries
			// no flags, and its text form below points back to it by name.
			List<Attribute> attrs195 = new List<Attribute>();
			//Resolver
			pd194.Resolvers.SetResolvers("EndEvent", "PWFEventCndRule", m_parentResolver, m_factory, false); 
			pd194.Attributes	=	attrs195.ToArray();
			properties.Add(pd194);

			//PWFEventCndRuleTxt
			PropDefinition pd196 = new PropDefinition("PWFEventCndRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd196.DisplayName = "Condition rule";
			pd196.Description = "Condition rule";
			pd196.ConverterTypeName = "";
			pd196.Category	=	"\\Event";
			pd196.DefaultValue	=	"";
			List<Attribute> attrs197 = new List<Attribute>();			
			pd196.AddFlag( "Export", "false" );			
			pd196.AddFlag( "Import", "false" );			
			// RefProp must stay equal to the name given to the PWFEventCndRule definition above.
			pd196.AddFlag( "RefProp", "PWFEventCndRule" );
			//Resolver
			pd196.Resolvers.SetResolvers("EndEvent", "PWFEventCndRuleTxt", m_parentResolver, m_factory, false); 
			pd196.Attributes	=	attrs197.ToArray();
			properties.Add(pd196);

			//PWFEventActivityToCom
			PropDefinition pd198 = new PropDefinition("PWFEventActivityToCom", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd198.DisplayName = "Activity";
			// This is the only definition in this loader whose DisplayName and Description differ.
			pd198.Description = "Activity to compensate";
			pd198.ConverterTypeName = "";
			pd198.Category	=	"\\Event";

			List<Attribute> attrs199 = new List<Attribute>();
			//Resolver
			pd198.Resolvers.SetResolvers("EndEvent", "PWFEventActivityToCom", m_parentResolver, m_factory, false); 
			pd198.Attributes	=	attrs199.ToArray();
			properties.Add(pd198);

		}

		// Static and null, so every SetResolvers call in this loader passes no parent resolver.
		private static IParentResolver m_parentResolver =	null;
		// Created once when the class is initialized and shared by all instances and all Accept
		// calls. It supplies the context resolver and the per-property resolvers.
		private static IResolverFactory m_factory =	new EndEventPropertyResolverFactory();	

	}
}
