/*
 * Builds the property definitions for the DATASELECTOR object. Accept first gives the collection
 * the factory's context resolver, then adds six definitions in a fixed order: Name, Description,
 * idDataSelector, idDataSelectorParms, Signatures and SdtTypes. Each definition gets its type,
 * labels, category and flags. SetResolvers then links it to the resolvers that
 * DATASELECTORPropertyResolverFactory registers under the same property name. The factory and
 * parent resolver are static, so every loader instance shares them.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers.Controls;
using Jalnora.Common.Resources;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DATASELECTORDefinitionLoader : IDefinitionLoader
	{
        /// <summary>
        /// One factory instance, created when the class is first used, serves every Accept call;
        /// its constructor fills the per-property resolver tables looked up by name below.
        /// </summary>
        private static IResolverFactory m_factory = new DATASELECTORPropertyResolverFactory();
        /// <summary>
        /// Never assigned in this class, so every SetResolvers call below receives null as the
        /// parent resolver.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        public void Accept(PropDefinitionCollection properties)
		{
			// The collection takes the context resolver the factory built, a ContextResolverBase
			// with no extra dependencies.
			properties.ContextResolver = m_factory.GetContextResolver();
			#region Name
			PropDefinition propDefinition = new PropDefinition("Name", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only Name and Description set ShouldSerializeType; the other four definitions leave
			// it unset.
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = @"\Base properties";
            // A fresh list per definition keeps one property's attributes out of the next; for
            // Name it stays empty, so Attributes ends up as an empty array.
            List<Attribute> lattributes = new List<Attribute>();
			// Three of these flags pass an empty value, while SpecificationName carries "ObjName"
			// here and "ObjDesc" for Description.
			propDefinition.AddFlag("Specificable","");
			propDefinition.AddFlag("SpecificationName", "ObjName");
			propDefinition.AddFlag("AssertSDTProperty","");
			propDefinition.AddFlag("Vallevan","");
			// The property name passed here must match the key used in the factory's tables, so
			// renaming a property means changing both places; "DATASELECTOR" is the same first
			// argument for all six.
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "Name", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion
			#region Description
			propDefinition = new PropDefinition("Description", "System.String");
			propDefinition.DisplayName = "Description";
			propDefinition.Description = "Description";
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = @"\Base properties";
            lattributes = new List<Attribute>();
			propDefinition.AddFlag("Specificable","");
			propDefinition.AddFlag("SpecificationName", "ObjDesc");
			propDefinition.AddFlag("AssertSDTProperty","");
			propDefinition.AddFlag("Vallevan","");
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "Description", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion
			#region IdDataSelector
			// The type string names an object reference class and its assembly rather than a
			// simple type, and no converter is set.
			propDefinition = new PropDefinition("idDataSelector", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "DataSelector";
			propDefinition.Description = "DataSelector";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = @"\General";
            lattributes = new List<Attribute>();
			// Only this definition carries an attribute: reference settings with SelfExclude and
			// CheckCyclicReference both true, built from its text form by CustomAttributeFactory.
			lattributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af,SelfExclude=true,CheckCyclicReference=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "idDataSelector", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion
			#region IdDataSelectorParms
			// Parameters use a custom type, and the factory registers an extra applicable resolver
			// for this property.
			propDefinition = new PropDefinition("idDataSelectorParms", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Parameters";
			propDefinition.Description = "Parameters";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = @"\General";
            lattributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "idDataSelectorParms", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion
			#region Signatures
			propDefinition = new PropDefinition("Signatures", "System.String");
			propDefinition.DisplayName = "Signatures";
			propDefinition.Description = "Signatures";
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = @"\General";
			// This empty default matches what the Signatures resolver returns from
			// GetDefaultValue; that resolver also makes the property read-only and hidden, and
			// SdtTypes below follows the same pattern.
			propDefinition.DefaultValue = "";
            lattributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "Signatures", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion 
			#region SdtTypes
			propDefinition = new PropDefinition("SdtTypes", "System.String");
			propDefinition.DisplayName = "SDT Types";
			propDefinition.Description = "SDT Types";
            propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = @"\General";
			propDefinition.DefaultValue = "";
            lattributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("DATASELECTOR", "SdtTypes", m_parentResolver, m_factory, false);
			propDefinition.Attributes = lattributes.ToArray();
			properties.Add(propDefinition);
			#endregion 
		}

	}
}
