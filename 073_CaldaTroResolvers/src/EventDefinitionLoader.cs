/*
 * Registers the property schema of an event node into a PropDefinitionCollection. Accept first
 * sets the collection's context resolver from one static resolver factory. It then builds one
 * PropDefinition per property, fills in display text, a converter or editor type name, a category
 * and a default, attaches resolvers under the "Event" key, and adds it. The first four properties
 * repeat the flow-node loader's settings with only the key changed. All later ones sit under the
 * \Event category, grouped as timer, calendar, lapse-expression, condition and compensation
 * settings.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class EventDefinitionLoader : IDefinitionLoader
	{
	    #region Private

	    /// <summary>
	    /// Created once when the class is first used and shared by every instance and every Accept
	    /// call. The same object supplies the context resolver and is passed to each SetResolvers
	    /// call, so all event properties draw their resolvers from this one factory.
	    /// </summary>
	    private static IResolverFactory m_factory = new EventPropertyResolverFactory();
	    /// <summary>
	    /// Never assigned, so every SetResolvers call in this loader receives a null parent
	    /// resolver.
	    /// </summary>
	    private static IParentResolver m_parentResolver = null;

	    #endregion

		#region IDefinitionLoader Members

		/// <summary>
		/// Adds to the collection it is given without clearing it first, so a second call on the
		/// same collection adds every property name again. A null collection fails on the first
		/// statement, before any property is built.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Resolver factory

			properties.ContextResolver = m_factory.GetContextResolver();

			// Property definitions
			
			PropDefinition propDefinition = null;
			// Replaced by a fresh list before each property, so an attribute added for one
			// property never carries into the next. For example, the reference settings added for
			// Roles do not reach Is throw. ToArray then copies the list into the definition.
			List<System.Attribute> propAttributes = null;

            // Boolean flag whose ShouldSerializeType is the string "false". It keeps the
            // \FlowElement category here, as it does in the flow-element, flow-node and gateway
            // loaders.
            propDefinition = new PropDefinition("ResolversTrigger", "System.Boolean");
            propDefinition.DisplayName = "ResolversTrigger";
            propDefinition.Description = "ResolversTrigger";
            // Converter and editor names are assembly-qualified strings, so a misspelt name is not
            // caught by the compiler and only matters when the type is looked up from the string.
            propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDefinition.ShouldSerializeType = "false";
            propDefinition.Category = "\\FlowElement";

            propAttributes = new List<System.Attribute>();
            // Passes the "Event" key and the same name given to the PropDefinition, with the
            // shared parent resolver and factory and a false final flag. Every property below
            // repeats this call with only the name changed.
            propDefinition.Resolvers.SetResolvers("Event", "ResolversTrigger", m_parentResolver, m_factory, false);
            propDefinition.Attributes = propAttributes.ToArray();
            properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFPrcId", "System.Int32");
			propDefinition.DisplayName = "Diagram Code";
			propDefinition.Description = "Diagram Code";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			// Boxed as an int to match the System.Int32 type named in the constructor; the other
			// defaults likewise match their declared types: booleans for Boolean, strings for
			// String.
			propDefinition.DefaultValue = 0;
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFPrcId", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFTaskName", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFTaskName", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFTaskDsc", "System.String");
			propDefinition.DisplayName = "Description";
			propDefinition.Description = "Description";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFTaskDsc", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Types from the diagram library get an empty ConverterTypeName instead of a
			// converter, as do every reference and rule property further down.
			propDefinition = new PropDefinition("PWFEventTrigger", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Trigger";
			propDefinition.Description = "Trigger";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTrigger", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Roles is the only property in this loader that sets an EditorTypeName, naming a list
			// editor from the editor assembly.
			propDefinition = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Roles";
			propDefinition.Description = "Roles";
			propDefinition.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			// CustomAttributeFactory builds the attribute from a descriptor string that gives an
			// AllowedType identifier and UseDesignModel=true. Calendar, Lapse expression procedure
			// and Condition procedure use the same pattern; the two procedure references share one
			// identifier.
			propAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("Event", "PWFTaskRoles", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventIsThrow", "System.Boolean");
			propDefinition.DisplayName = "Is throw";
			propDefinition.Description = "Is throw";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = false;
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventIsThrow", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Among the Boolean properties with a default, this is the only one that starts as
			// true; Is throw and Submit to calendar default to false.
			propDefinition = new PropDefinition("PWFEventInterrupts", "System.Boolean");
			propDefinition.DisplayName = "Interrupts activity";
			propDefinition.Description = "Interrupts activity";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = true;
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventInterrupts", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// The error code is the only System.String property in this loader with no
			// DefaultValue set; every other string property sets either an empty string or a
			// one-letter code.
			propDefinition = new PropDefinition("PWFEventErrorCode", "System.String");
			propDefinition.DisplayName = "Error code";
			propDefinition.Description = "Error code";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventErrorCode", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Uses StandardValuesConverter with a one-letter code as its default; Time unit, Lapse
			// expression type and Condition type follow the same pattern.
			propDefinition = new PropDefinition("PWFEventTimerType", "System.String");
			propDefinition.DisplayName = "Timer usage";
			propDefinition.Description = "Timer usage";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = "D";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerType", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventSbmCalendar", "System.Boolean");
			propDefinition.DisplayName = "Submit to calendar";
			propDefinition.Description = "Submit to calendar";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = false;
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventSbmCalendar", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// A plain object reference with no editor; it sits next to the Submit to calendar flag
			// and carries its own reference-settings attribute.
			propDefinition = new PropDefinition("PWFEventCalendar", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Calendar";
			propDefinition.Description = "Calendar";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventCalendar", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventTimeUnit", "System.String");
			propDefinition.DisplayName = "Time unit";
			propDefinition.Description = "Time unit";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = "M";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimeUnit", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Opens the lapse-expression group: a type code, the rule source, its text form with
			// flags, and two procedure references. Condition type later repeats this shape.
			propDefinition = new PropDefinition("PWFEventTimerLapseExprType", "System.String");
			propDefinition.DisplayName = "Lapse expression type";
			propDefinition.Description = "Lapse expression type";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = "R";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerLapseExprType", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Holds the rule source object that the text property below refers back to by name.
			propDefinition = new PropDefinition("PWFEventTimerLapseExprRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Lapse expression rule src";
			propDefinition.Description = "Lapse expression rule src";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerLapseExprRule", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventTimerLapseExprRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Lapse expression rule";
			propDefinition.Description = "Lapse expression rule";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = "";
			
			propAttributes = new List<System.Attribute>();
			// Export and Import are set to "false" for the text form, and RefProp names
			// PWFEventTimerLapseExprRule. Because the link is a plain string, renaming either
			// property means updating this flag by hand. The referenced property is added first,
			// just above.
			propDefinition.AddFlag("Export", "false");
			propDefinition.AddFlag("Import", "false");
			propDefinition.AddFlag("RefProp", "PWFEventTimerLapseExprRule");
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerLapseExprRuleTxt", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			// Unlike the lapse expression procedure that follows, this reference carries no
			// settings attribute, so its attribute array stays empty.
			propDefinition = new PropDefinition("PWFEventTimerLapseExprRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Auto-generated lapse expression rule procedure";
			propDefinition.Description = "Auto-generated lapse expression rule procedure";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerLapseExprRuleApp", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventTimerLapseExprApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Lapse expression procedure";
			propDefinition.Description = "Lapse expression procedure";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			// Same AllowedType identifier as the Condition procedure below.
			propAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventTimerLapseExprApp", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventCndType", "System.String");
			propDefinition.DisplayName = "Condition type";
			propDefinition.Description = "Condition type";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Event";
			// Same default code as Lapse expression type, and the same group shape follows: the
			// type code, a procedure reference, the rule source and a flagged text form.
			propDefinition.DefaultValue = "R";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventCndType", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventCndApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Condition procedure";
			propDefinition.Description = "Condition procedure";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventCndApp", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventCndRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Condition rule src";
			propDefinition.Description = "Condition rule src";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventCndRule", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventCndRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Condition rule";
			propDefinition.Description = "Condition rule";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			propDefinition.DefaultValue = "";
			
			propAttributes = new List<System.Attribute>();
			// Same flag set as the lapse rule text, here pointing RefProp at PWFEventCndRule,
			// which is added just before it.
			propDefinition.AddFlag("Export", "false");
			propDefinition.AddFlag("Import", "false");
			propDefinition.AddFlag("RefProp", "PWFEventCndRule");
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventCndRuleTxt", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
			
			propDefinition = new PropDefinition("PWFEventActivityToCom", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Activity";
			// The one property in this loader whose Description differs from its DisplayName;
			// everywhere else the two strings are equal.
			propDefinition.Description = "Activity to compensate";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Event";
			
			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("Event", "PWFEventActivityToCom", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
        }

        #endregion
    }
}
