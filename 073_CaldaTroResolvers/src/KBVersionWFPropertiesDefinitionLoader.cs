/*
 * Defines the thirteen properties of the KB version workflow property set and binds each one to
 * resolvers from one shared factory. Accept first gives the collection the factory's context
 * resolver. For each property it then builds a PropDefinition from a name and an
 * assembly-qualified type name, sets its text, category and attributes, registers resolvers under
 * the owner name KBVersionWFProperties, and adds it. Two properties hold a single
 * KBObjectReference. The other eleven hold a KBObjectReferenceList edited through
 * EventHandlersUITypeEditor and share an Event Handling subcategory. The static factory and the
 * null parent resolver are created once and reused by every call.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, so every instance produces the same definitions through the static
	/// fields at the bottom of the class.
	/// </summary>
	public sealed class KBVersionWFPropertiesDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Builds new PropDefinition objects on each call and appends them in a fixed order, prop1
		/// through prop13; this method does not check whether the collection already holds these
		/// names.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same static factory that is passed to every
			// SetResolvers call below, so the collection and its properties share one resolver
			// source; a null properties argument throws NullReferenceException here, before
			// anything is added.
			properties.ContextResolver = m_factory.GetContextResolver();

			// The property type is given as an assembly-qualified name string rather than a Type,
			// so the compiler cannot catch a mistyped name or token in it.
			PropDefinition prop1 = new PropDefinition("PWFExteralAuthProc", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Display name and description carry the same text, as they do for every property in
			// this loader.
			prop1.DisplayName = "External authentication procedure";
			prop1.Description = "External authentication procedure";
			prop1.ConverterTypeName = "";
			// In C# source \\ is a single backslash, so the value is \KB Version Workflow
			// Properties; prop2 uses the same string and sits in the same category.
			prop1.Category = "\\KB Version Workflow Properties";
			// prop1 gets no attributes: this list stays empty and becomes a zero-length Attributes
			// array.
			List<Attribute> attributes1 = new List<Attribute>();		
			// The property name passed here is the key under which
			// KBVersionWFPropertiesPropertyResolverFactory registers
			// KBVersionWFPropertiesPWFExteralAuthProcResolver, so the two strings must stay
			// identical, spelling included. The owner name, parent resolver, factory and final
			// false are the same for all thirteen properties.
			prop1.Resolvers.SetResolvers("KBVersionWFProperties", "PWFExteralAuthProc", m_parentResolver, m_factory, false);
			prop1.Attributes = attributes1.ToArray();
			
			// Each property is added only after all of its fields are set, and the same
			// build-then-add order repeats for every property below.
			properties.Add(prop1);			

			// PWFDefaultNotificationTemplate is the only property for which the factory also
			// registers a custom default resolver, TemplateNotificationDefaultResolver, besides
			// its basic resolver.
			PropDefinition prop2 = new PropDefinition("PWFDefaultNotificationTemplate", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop2.DisplayName = "Email notification template";
			prop2.Description = "Email notification template";
			prop2.ConverterTypeName = "";
			prop2.Category = "\\KB Version Workflow Properties";
			List<Attribute> attributes2 = new List<Attribute>();		
			// The attribute is built from a string of the form TypeName(Name=Value, ...),Assembly:
			// here KBObjectReferenceSettingsAttribute with an AllowedType GUID and
			// UseDesignModel=true. This GUID differs from the one that prop3 through prop13 share,
			// so prop2's AllowedType is set apart from the event-handler lists.
			attributes2.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=BA9530D1-01AD-4042-A0A7-AE72924F20AB, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop2.Resolvers.SetResolvers("KBVersionWFProperties", "PWFDefaultNotificationTemplate", m_parentResolver, m_factory, false);
			prop2.Attributes = attributes2.ToArray();
			
			properties.Add(prop2);			

			// From here on, each property holds a KBObjectReferenceList from a different assembly
			// than the KBObjectReference type of prop1 and prop2.
			PropDefinition prop3 = new PropDefinition("PWFOnActionPerformed", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop3.DisplayName = "On action performed";
			prop3.Description = "On action performed";
			// Only the list properties set EditorTypeName: prop1 and prop2 leave it unset, while
			// prop3 through prop13 all name EventHandlersUITypeEditor.
			prop3.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop3.ConverterTypeName = "";
			// The doubled backslashes yield \KB Version Workflow Properties\Event Handling, a path
			// under the prop1/prop2 category that all eleven list properties share.
			prop3.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes3 = new List<Attribute>();		
			// Same AllowedType GUID and UseDesignModel=true as every other list property; changing
			// the allowed type for event handlers means editing all eleven copies.
			attributes3.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Pairs with KBVersionWFPropertiesPWFOnActionPerformedResolver in the factory.
			prop3.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnActionPerformed", m_parentResolver, m_factory, false);
			prop3.Attributes = attributes3.ToArray();
			
			properties.Add(prop3);			

			// PWFOnAssignmentChange has the same type, editor, category and attribute as prop3,
			// and it pairs with KBVersionWFPropertiesPWFOnAssignmentChangeResolver.
			PropDefinition prop4 = new PropDefinition("PWFOnAssignmentChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop4.DisplayName = "On assignment change";
			prop4.Description = "On assignment change";
			prop4.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop4.ConverterTypeName = "";
			prop4.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes4 = new List<Attribute>();		
			attributes4.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop4.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnAssignmentChange", m_parentResolver, m_factory, false);
			prop4.Attributes = attributes4.ToArray();
			
			properties.Add(prop4);			

			// PWFOnDataChange pairs with KBVersionWFPropertiesPWFOnDataChangeResolver; only the
			// name, the display text and the key differ from prop3.
			PropDefinition prop5 = new PropDefinition("PWFOnDataChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop5.DisplayName = "On data change";
			prop5.Description = "On data change";
			prop5.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop5.ConverterTypeName = "";
			prop5.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes5 = new List<Attribute>();		
			attributes5.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop5.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnDataChange", m_parentResolver, m_factory, false);
			prop5.Attributes = attributes5.ToArray();
			
			properties.Add(prop5);			

			// PWFOnDeadline pairs with KBVersionWFPropertiesPWFOnDeadlineResolver.
			PropDefinition prop6 = new PropDefinition("PWFOnDeadline", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop6.DisplayName = "On deadline";
			prop6.Description = "On deadline";
			prop6.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop6.ConverterTypeName = "";
			prop6.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes6 = new List<Attribute>();		
			attributes6.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop6.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnDeadline", m_parentResolver, m_factory, false);
			prop6.Attributes = attributes6.ToArray();
			
			properties.Add(prop6);			

			// PWFOnWarning and then PWFOnError follow Deadline, the same order in which the
			// factory registers their resolvers.
			PropDefinition prop7 = new PropDefinition("PWFOnWarning", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop7.DisplayName = "On warning";
			prop7.Description = "On warning";
			prop7.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop7.ConverterTypeName = "";
			prop7.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes7 = new List<Attribute>();		
			attributes7.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop7.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnWarning", m_parentResolver, m_factory, false);
			prop7.Attributes = attributes7.ToArray();
			
			properties.Add(prop7);			

			PropDefinition prop8 = new PropDefinition("PWFOnError", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop8.DisplayName = "On error";
			prop8.Description = "On error";
			prop8.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop8.ConverterTypeName = "";
			prop8.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes8 = new List<Attribute>();		
			attributes8.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop8.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnError", m_parentResolver, m_factory, false);
			prop8.Attributes = attributes8.ToArray();
			
			properties.Add(prop8);			

			// PWFOnNewInstance pairs with KBVersionWFPropertiesPWFOnNewInstanceResolver.
			PropDefinition prop9 = new PropDefinition("PWFOnNewInstance", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop9.DisplayName = "On new instance";
			prop9.Description = "On new instance";
			prop9.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop9.ConverterTypeName = "";
			prop9.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes9 = new List<Attribute>();		
			attributes9.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop9.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnNewInstance", m_parentResolver, m_factory, false);
			prop9.Attributes = attributes9.ToArray();
			
			properties.Add(prop9);			

			// PWFOnPriorityChange pairs with KBVersionWFPropertiesPWFOnPriorityChangeResolver.
			PropDefinition prop10 = new PropDefinition("PWFOnPriorityChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop10.DisplayName = "On priority change";
			prop10.Description = "On priority change";
			prop10.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop10.ConverterTypeName = "";
			prop10.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes10 = new List<Attribute>();		
			attributes10.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop10.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnPriorityChange", m_parentResolver, m_factory, false);
			prop10.Attributes = attributes10.ToArray();
			
			properties.Add(prop10);			

			// PWFOnResourceNonAvailable pairs with
			// KBVersionWFPropertiesPWFOnResourceNonAvailableResolver.
			PropDefinition prop11 = new PropDefinition("PWFOnResourceNonAvailable", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop11.DisplayName = "On resource non available";
			prop11.Description = "On resource non available";
			prop11.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop11.ConverterTypeName = "";
			prop11.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes11 = new List<Attribute>();		
			attributes11.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop11.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnResourceNonAvailable", m_parentResolver, m_factory, false);
			prop11.Attributes = attributes11.ToArray();
			
			properties.Add(prop11);			

			// PWFOnStateChange pairs with KBVersionWFPropertiesPWFOnStateChangeResolver.
			PropDefinition prop12 = new PropDefinition("PWFOnStateChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop12.DisplayName = "On state change";
			prop12.Description = "On state change";
			prop12.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop12.ConverterTypeName = "";
			prop12.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes12 = new List<Attribute>();		
			attributes12.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop12.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnStateChange", m_parentResolver, m_factory, false);
			prop12.Attributes = attributes12.ToArray();
			
			properties.Add(prop12);			

			// PWFOnUnsatisfiedCondition is the last property added, and it pairs with the last
			// basic resolver the factory registers.
			PropDefinition prop13 = new PropDefinition("PWFOnUnsatisfiedCondition", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop13.DisplayName = "On unsatisfied condition";
			prop13.Description = "On unsatisfied condition";
			prop13.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop13.ConverterTypeName = "";
			prop13.Category = "\\KB Version Workflow Properties\\Event Handling";
			List<Attribute> attributes13 = new List<Attribute>();		
			attributes13.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop13.Resolvers.SetResolvers("KBVersionWFProperties", "PWFOnUnsatisfiedCondition", m_parentResolver, m_factory, false);
			prop13.Attributes = attributes13.ToArray();
			
			properties.Add(prop13);			
		}

		/// <summary>
		/// The static field initializer creates this object once, and every loader instance shares
		/// it. Its constructor builds all the resolver objects, so an exception there surfaces as a
		/// TypeInitializationException when the loader's statics are first used.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new KBVersionWFPropertiesPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver to every SetResolvers call; it is private and is only ever
		/// assigned null.
		/// </summary>
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
}
