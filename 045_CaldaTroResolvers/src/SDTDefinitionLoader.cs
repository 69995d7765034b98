/*
 * Describes the eight SDT properties to the property framework in a fixed order: Name,
 * Description, Key, ExternalName, ExternalNamespace, SdtTypes, Signatures and idDYNAMIC_SDT.
 * Accept gives the collection the context resolver from the shared SDTPropertyResolverFactory. For
 * each property it then builds a PropDefinition, attaches flags where needed, binds it to the
 * factory's resolvers by the "SDT" group and the property name, and adds it. The static factory
 * and the null parent resolver are shared by all instances and calls.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Attributes;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class for load the SDT properties.
	/// </summary>
	public sealed class SDTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built once, when the type is first used; SDTPropertyResolverFactory registers a basic
		/// resolver under every name passed to SetResolvers below.
		/// </summary>
		private static IResolverFactory m_factory = new SDTPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		/// <summary>
		/// This method is in charge of add properties to the passed collection.
		/// NOTE: Every IDefinitionLoader must implement this method to set its properties.
		/// </summary>
		/// <param name="properties">The collection to fill.</param>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;

			prop = new PropDefinition("Name", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only Name and Description set ShouldSerializeType, and both set it to the string
			// "true".
			prop.ShouldSerializeType = "true";
			// The escaped backslash makes the category text \Base properties; the remaining six
			// properties use \SDT.
			prop.Category = "\\Base properties";
			
			List<Attribute> localsAttrs = new List<Attribute>();

			prop.AddFlag("Specificable", "");
			// SpecificationName is the only flag given a value: ObjName here, and ObjDesc for
			// Description.
			prop.AddFlag("SpecificationName", "ObjName");
			prop.AddFlag("AssertSDTProperty", "");
			prop.AddFlag("Vallevan", "");
			// Name's resolver is SDTNameResolver, whose IsValid returns false when the value
			// compares equal to null or to an empty string. The factory also attaches an after-set
			// handler under this name.
			prop.Resolvers.SetResolvers("SDT", "Name", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("Description", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base properties";
			
			localsAttrs = new List<Attribute>();

			prop.AddFlag("Specificable", "");
			prop.AddFlag("SpecificationName", "ObjDesc");
			prop.AddFlag("AssertSDTProperty", "");
			prop.AddFlag("Vallevan", "");
			prop.Resolvers.SetResolvers("SDT", "Description", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			// The internal name is Key but it is labelled ObjId; SDTKeyResolver makes it read-only
			// and hidden.
			prop = new PropDefinition("Key", "System.Int32");
			prop.DisplayName = "ObjId";
			prop.Description = "ObjId";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("SDT", "Key", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("ExternalName", "System.String");
			prop.DisplayName = "Exposed name";
			prop.Description = "Exposed name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			
			localsAttrs = new List<Attribute>();

			// ExternalName and ExternalNamespace take Specificable and AssertSDTProperty but not
			// SpecificationName or Vallevan. Neither sets DefaultValue here, and the factory pairs
			// each with a custom default resolver.
			prop.AddFlag("Specificable", "");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers("SDT", "ExternalName", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("ExternalNamespace", "System.String");
			prop.DisplayName = "Exposed namespace";
			prop.Description = "Exposed namespace";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			
			localsAttrs = new List<Attribute>();

			prop.AddFlag("Specificable", "");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers("SDT", "ExternalNamespace", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("SdtTypes", "System.String");
			prop.DisplayName = "SDT Types";
			prop.Description = "SDT Types";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			// SdtTypes and Signatures default to an empty string, and their resolvers return the
			// same default and mark both properties read-only and hidden.
			prop.DefaultValue = "";
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("SDT", "SdtTypes", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("Signatures", "System.String");
			prop.DisplayName = "Signatures";
			prop.Description = "Signatures";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			prop.DefaultValue = "";
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("SDT", "Signatures", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("idDYNAMIC_SDT", "System.Boolean");
			prop.DisplayName = "Dynamic structure";
			prop.Description = "Dynamic structure";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\SDT";
			// idDYNAMIC_SDT is the only boolean property here, and false matches the default from
			// SDTidDYNAMIC_SDTResolver.
			prop.DefaultValue = false;
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("SDT", "idDYNAMIC_SDT", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);
		}
		#endregion
	}
}
