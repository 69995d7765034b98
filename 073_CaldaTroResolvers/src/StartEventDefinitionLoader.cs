/*
 * Registers the property definitions of a StartEvent element in a PropDefinitionCollection. Accept
 * first sets the collection's context resolver from a shared static factory. It then builds one
 * PropDefinition per property in a fixed sequence, giving each a type name, display text,
 * converter, category, an optional default, flags and attributes. Each definition's resolvers are
 * wired through SetResolvers under the element name "StartEvent" with that same factory. Because
 * the factory and the parent resolver are static, every instance and every call hands the same
 * objects to the definitions, and each definition is added as soon as it is complete.
 */
using System;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;

namespace CaldaTro.Resolvers
{
	#region StartEvent resolvers

	public sealed class StartEventDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory shared by every instance; Accept passes it both to ContextResolver and to
		/// each SetResolvers call, so all StartEvent properties resolve through the same object.
		/// </summary>
		static IResolverFactory m_factory = new StartEventPropertyResolverFactory();
		/// <summary>
		/// Stays null in this class and is passed as the parent resolver for every property.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Expects a non-null collection, since the first statement dereferences it.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)

    {
			// Set before any definition is added, from the same factory the per-property resolvers
			// use.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One variable is reused: each region assigns a fresh PropDefinition, finishes it and
			// adds it before the next assignment, so moving a line across a region boundary would
			// configure the wrong definition.
			PropDefinition p;

			#region ResolversTrigger
			// Boolean in the \FlowElement category, the only property in that category; unlike the
			// others it sets ShouldSerializeType to the string "false", and it has no default.
			p = new PropDefinition("ResolversTrigger", typeof(System.Boolean).FullName);
			p.DisplayName = "ResolversTrigger";
			p.Description = "ResolversTrigger";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "false";
			p.Category = @"\FlowElement"; 
			// Each region builds an attribute list and converts it to an array; when nothing is
			// added, as here, Attributes becomes an empty array rather than null.
			System.Collections.Generic.List<System.Attribute> attributes0 = new System.Collections.Generic.List<System.Attribute>();     
			// Keyed by the element name StartEvent and the property name; the last argument is
			// false for every property in this loader.
			p.Resolvers.SetResolvers("StartEvent", "ResolversTrigger", m_parentResolver, m_factory, false);
			p.Attributes = attributes0.ToArray();
			properties.Add(p);
			#endregion
			#region ProcessId
			// Integer in \FlowNode with default 0; its internal name PWFPrcId differs from the
			// display text "Diagram Code".
			p = new PropDefinition("PWFPrcId", typeof(System.Int32).FullName);
			p.DisplayName = "Diagram Code";
			p.Description = "Diagram Code";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\FlowNode"; 
			p.DefaultValue = 0;
			System.Collections.Generic.List<System.Attribute> attributes1 = new System.Collections.Generic.List<System.Attribute>();      
			p.Resolvers.SetResolvers("StartEvent", "PWFPrcId", m_parentResolver, m_factory, false);
			p.Attributes = attributes1.ToArray();
			properties.Add(p);
			#endregion
			#region TaskName
			// String in \FlowNode defaulting to "", so a new element starts with an empty name
			// rather than no value.
			p = new PropDefinition("PWFTaskName", typeof(System.String).FullName);
			p.DisplayName = "Name";
			p.Description = "Name";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\FlowNode"; 
			p.DefaultValue = "";
			System.Collections.Generic.List<System.Attribute> attributes2 = new System.Collections.Generic.List<System.Attribute>();                  
			p.Resolvers.SetResolvers("StartEvent", "PWFTaskName", m_parentResolver, m_factory, false);
			p.Attributes = attributes2.ToArray();
			properties.Add(p);
			#endregion
			#region TaskDsc
			// Same shape as the name property: a string in \FlowNode with default "".
			p = new PropDefinition("PWFTaskDsc", typeof(System.String).FullName);
			p.DisplayName = "Description";
			p.Description = "Description";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\FlowNode"; 
			p.DefaultValue = "";
			System.Collections.Generic.List<System.Attribute> attributes3 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFTaskDsc", m_parentResolver, m_factory, false);
			p.Attributes = attributes3.ToArray();
			properties.Add(p);
			#endregion
			#region EventTrigger
			// The type is given as an assembly-qualified name string instead of typeof;
			// ConverterTypeName is the empty string and no default is set.
			p = new PropDefinition("PWFEventTrigger", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Trigger";
			p.Description = "Trigger";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes4 = new System.Collections.Generic.List<System.Attribute>();      
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTrigger", m_parentResolver, m_factory, false);
			p.Attributes = attributes4.ToArray();
			properties.Add(p);
			#endregion
			#region TaskRoles
			// Reference-list property and the only one here that sets EditorTypeName to a custom
			// UI type editor.
			p = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Roles";
			p.Description = "Roles";
			p.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes5 = new System.Collections.Generic.List<System.Attribute>();
      // The descriptor string is handed as is to CustomAttributeFactory.Create; the same attribute
      // shape, with its own AllowedType value, also appears on the calendar and on both procedure
      // references below.
      attributes5.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));           
			p.Resolvers.SetResolvers("StartEvent", "PWFTaskRoles", m_parentResolver, m_factory, false);
			p.Attributes = attributes5.ToArray();
			properties.Add(p);
			#endregion
			#region EventIsThrow
			// Boolean defaulting to false.
			p = new PropDefinition("PWFEventIsThrow", typeof(System.Boolean).FullName);
			p.DisplayName = "Is throw";
			p.Description = "Is throw";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\Event"; 
			p.DefaultValue = false;
			System.Collections.Generic.List<System.Attribute> attributes6 = new System.Collections.Generic.List<System.Attribute>();    
			p.Resolvers.SetResolvers("StartEvent", "PWFEventIsThrow", m_parentResolver, m_factory, false);
			p.Attributes = attributes6.ToArray();
			properties.Add(p);
			#endregion
			#region EventInterrupts
			// Boolean defaulting to true, the only Boolean in this loader with a true default.
			p = new PropDefinition("PWFEventInterrupts", typeof(System.Boolean).FullName);
			p.DisplayName = "Interrupts activity";
			p.Description = "Interrupts activity";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\Event"; 
			p.DefaultValue = true;
			System.Collections.Generic.List<System.Attribute> attributes7 = new System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("StartEvent", "PWFEventInterrupts", m_parentResolver, m_factory, false);
			p.Attributes = attributes7.ToArray();
			properties.Add(p);
			#endregion
			#region EventErrorCode
			// String with a StringConverter but no DefaultValue, unlike the name and description
			// strings, which default to "".
			p = new PropDefinition("PWFEventErrorCode", typeof(System.String).FullName);
			p.DisplayName = "Error code";
			p.Description = "Error code";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes8 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventErrorCode", m_parentResolver, m_factory, false);
			p.Attributes = attributes8.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerType
			// Code-valued string shown through StandardValuesConverter instead of StringConverter,
			// with the default code "D".
			p = new PropDefinition("PWFEventTimerType", typeof(System.String).FullName);
			p.DisplayName = "Timer usage";
			p.Description = "Timer usage";
			//Converter
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = @"\Event"; 
			p.DefaultValue = "D";
			System.Collections.Generic.List<System.Attribute> attributes9 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerType", m_parentResolver, m_factory, false);
			p.Attributes = attributes9.ToArray();
			properties.Add(p);
			#endregion
			#region EventSbmCalendar
			// Boolean defaulting to false.
			p = new PropDefinition("PWFEventSbmCalendar", typeof(System.Boolean).FullName);
			p.DisplayName = "Submit to calendar";
			p.Description = "Submit to calendar";
			//Converter
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\Event"; 
			p.DefaultValue = false;
			System.Collections.Generic.List<System.Attribute> attributes10 = new System.Collections.Generic.List<System.Attribute>();      
			p.Resolvers.SetResolvers("StartEvent", "PWFEventSbmCalendar", m_parentResolver, m_factory, false);
			p.Attributes = attributes10.ToArray();
			properties.Add(p);
			#endregion
			#region EventCalendar
			// Single object reference with no default; its settings attribute below carries its
			// own AllowedType value.
			p = new PropDefinition("PWFEventCalendar", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Calendar";
			p.Description = "Calendar";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes11 = new System.Collections.Generic.List<System.Attribute>();
      // Descriptor for the calendar reference, passed to CustomAttributeFactory.Create in the same
      // way as the one on the roles list.
      attributes11.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));          
			p.Resolvers.SetResolvers("StartEvent", "PWFEventCalendar", m_parentResolver, m_factory, false);
			p.Attributes = attributes11.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimeUnit
			// Code-valued string with default "M", shown through StandardValuesConverter.
			p = new PropDefinition("PWFEventTimeUnit", typeof(System.String).FullName);
			p.DisplayName = "Time unit";
			p.Description = "Time unit";
			//Converter
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = @"\Event"; 
			p.DefaultValue = "M";
			System.Collections.Generic.List<System.Attribute> attributes12 = new System.Collections.Generic.List<System.Attribute>();        
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimeUnit", m_parentResolver, m_factory, false);
			p.Attributes = attributes12.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerLapseExprType
			// Code-valued string defaulting to "R", like the condition type further down.
			p = new PropDefinition("PWFEventTimerLapseExprType", typeof(System.String).FullName);
			p.DisplayName = "Lapse expression type";
			p.Description = "Lapse expression type";
			//Converter
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = @"\Event"; 
			p.DefaultValue = "R";
			System.Collections.Generic.List<System.Attribute> attributes13 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerLapseExprType", m_parentResolver, m_factory, false);
			p.Attributes = attributes13.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerLapseExprRule
			// Rule declaration for the lapse expression; the text property that follows names this
			// one in its RefProp flag, so renaming it means changing that flag too.
			p = new PropDefinition("PWFEventTimerLapseExprRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Lapse expression rule src";
			p.Description = "Lapse expression rule src";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes14 = new System.Collections.Generic.List<System.Attribute>();      
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerLapseExprRule", m_parentResolver, m_factory, false);
			p.Attributes = attributes14.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerLapseExprRuleTxt
			// Text form of the lapse rule: it defaults to "" and carries three flags, with Export
			// and Import set to "false" and RefProp naming PWFEventTimerLapseExprRule.
			p = new PropDefinition("PWFEventTimerLapseExprRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Lapse expression rule";
			p.Description = "Lapse expression rule";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			p.DefaultValue = "";
			System.Collections.Generic.List<System.Attribute> attributes15 = new System.Collections.Generic.List<System.Attribute>();
            // Flag values are passed as strings, "false" included.
            p.AddFlag("Export", "false");
            p.AddFlag("Import", "false");
            // Must match the name given to the rule declaration definition exactly, because the
            // string is not checked here.
            p.AddFlag("RefProp", "PWFEventTimerLapseExprRule");
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerLapseExprRuleTxt", m_parentResolver, m_factory, false);
			p.Attributes = attributes15.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerLapseExprRuleApp
			// Object reference without a settings attribute, unlike the lapse and condition
			// procedure references that follow.
			p = new PropDefinition("PWFEventTimerLapseExprRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Auto-generated lapse expression rule procedure";
			p.Description = "Auto-generated lapse expression rule procedure";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes16 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerLapseExprRuleApp", m_parentResolver, m_factory, false);
			p.Attributes = attributes16.ToArray();
			properties.Add(p);
			#endregion
			#region EventTimerLapseExprApp
			// Object reference restricted by the same AllowedType descriptor string as the
			// condition procedure below.
			p = new PropDefinition("PWFEventTimerLapseExprApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Lapse expression procedure";
			p.Description = "Lapse expression procedure";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes17 = new System.Collections.Generic.List<System.Attribute>();
      attributes17.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));        
			p.Resolvers.SetResolvers("StartEvent", "PWFEventTimerLapseExprApp", m_parentResolver, m_factory, false);
			p.Attributes = attributes17.ToArray();
			properties.Add(p);
			#endregion
			#region EventCndType
			// Code-valued string defaulting to "R".
			p = new PropDefinition("PWFEventCndType", typeof(System.String).FullName);
			p.DisplayName = "Condition type";
			p.Description = "Condition type";
			//Converter
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = @"\Event"; 
			p.DefaultValue = "R";
			System.Collections.Generic.List<System.Attribute> attributes18 = new System.Collections.Generic.List<System.Attribute>();       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventCndType", m_parentResolver, m_factory, false);
			p.Attributes = attributes18.ToArray();
			properties.Add(p);
			#endregion
			#region EventCndApp
			// Object reference sharing the descriptor string of the lapse expression procedure.
			p = new PropDefinition("PWFEventCndApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Condition procedure";
			p.Description = "Condition procedure";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes19 = new System.Collections.Generic.List<System.Attribute>();
      attributes19.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));       
			p.Resolvers.SetResolvers("StartEvent", "PWFEventCndApp", m_parentResolver, m_factory, false);
			p.Attributes = attributes19.ToArray();
			properties.Add(p);
			#endregion
			#region EventCndRule
			// Conditional rule declaration; the text property that follows points back to it
			// through RefProp.
			p = new PropDefinition("PWFEventCndRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Condition rule src";
			p.Description = "Condition rule src";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes20 = new System.Collections.Generic.List<System.Attribute>();                  
			p.Resolvers.SetResolvers("StartEvent", "PWFEventCndRule", m_parentResolver, m_factory, false);
			p.Attributes = attributes20.ToArray();
			properties.Add(p);
			#endregion
			#region EventCndRuleTxt
			// Mirrors the lapse rule text: default "", Export and Import flags set to "false", and
			// RefProp naming PWFEventCndRule.
			p = new PropDefinition("PWFEventCndRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Condition rule";
			p.Description = "Condition rule";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			p.DefaultValue = "";
			System.Collections.Generic.List<System.Attribute> attributes21 = new System.Collections.Generic.List<System.Attribute>();
            p.AddFlag("Export", "false");
            p.AddFlag("Import", "false");
            p.AddFlag("RefProp", "PWFEventCndRule");
			p.Resolvers.SetResolvers("StartEvent", "PWFEventCndRuleTxt", m_parentResolver, m_factory, false);
			p.Attributes = attributes21.ToArray();
			properties.Add(p);
			#endregion
			#region EventActivityToCom
			// Last definition, an activity reference whose Description "Activity to compensate"
			// differs from its DisplayName; it is the only one in this loader where the two
			// differ.
			p = new PropDefinition("PWFEventActivityToCom", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Activity";
			p.Description = "Activity to compensate";
			//Converter
			p.ConverterTypeName = "";
			p.Category = @"\Event"; 
			System.Collections.Generic.List<System.Attribute> attributes22 = new System.Collections.Generic.List<System.Attribute>();      
			p.Resolvers.SetResolvers("StartEvent", "PWFEventActivityToCom", m_parentResolver, m_factory, false);
			p.Attributes = attributes22.ToArray();
			properties.Add(p);
			#endregion
		}
	}
	#endregion
}
