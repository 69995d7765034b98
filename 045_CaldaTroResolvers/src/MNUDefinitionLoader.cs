/*
 * Fills a PropDefinitionCollection with the eleven property definitions of an MNU object, after
 * installing the context resolver from the shared static MNUPropertyResolverFactory. Every name
 * passed to SetResolvers here has a basic resolver registered under the same name in that
 * factory's constructor. Those resolvers decide visibility, read-only state, validity and some
 * defaults. The definitions use three categories. Name and Description go under \Base properties.
 * Key, Folder, IsMain and two hidden strings go under \MNU. The four application settings go under
 * \MNU\Main object properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The class holds no instance state. The factory and the null parent resolver are static and
	/// shared by all instances.
	/// </summary>
	public sealed class MNUDefinitionLoader : IDefinitionLoader
	{

		private static IResolverFactory m_factory = new MNUPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Assigns the context resolver first, then appends the definitions in the order below.
		/// Only the passed collection is changed.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			
			PropDefinition pi;
			// Add properties
			
			pi = new PropDefinition("Name", "System.String");
			pi.DisplayName = "Name";
			pi.Description = "Name";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\Base properties";

	                  
			List<Attribute> atts = new List<Attribute>();
			// Name and Description carry the same four flags and differ only in the
			// SpecificationName value: ObjName here and ObjDesc for Description.
			pi.AddFlag("Specificable", string.Empty);
			pi.AddFlag("SpecificationName", "ObjName");
			pi.AddFlag("AssertSDTProperty", string.Empty);
			pi.AddFlag("Vallevan", string.Empty);
			
			// m_parentResolver is null throughout, so no MNU property is given a parent resolver.
			pi.Resolvers.SetResolvers("MNU", "Name", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("Description", "System.String");
			pi.DisplayName = "Description";
			pi.Description = "Description";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\Base properties";

	                  
			atts = new List<Attribute>();
			pi.AddFlag("Specificable", string.Empty);
			pi.AddFlag("SpecificationName", "ObjDesc");
			pi.AddFlag("AssertSDTProperty", string.Empty);
			pi.AddFlag("Vallevan", string.Empty);
			
			pi.Resolvers.SetResolvers("MNU", "Description", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// Key is an Int32 shown under the display name ObjId. MNUKeyResolver makes it
			// read-only and always hidden. Unlike Name and Description, it sets no
			// ShouldSerializeType.
			pi = new PropDefinition("Key", "System.Int32");
			pi.DisplayName = "ObjId";
			pi.Description = "ObjId";
			pi.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "Key", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// Folder holds a KBObjectReference with an empty converter name. Its resolver
			// contributes only a null dependency list.
			pi = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pi.DisplayName = "Folder";
			pi.Description = "Folder";
			pi.ConverterTypeName = "";//Des fqname del TypeConverter
			//Hay que definirlo aunque este VACIO porque porque GxPropertyGrid necesita saber si serializa o no.
	                pi.Category = "\\MNU";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "Folder", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("IsMain", "System.Boolean");
			pi.DisplayName = "Main program";
			pi.Description = "Main program";
			pi.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU";

	                // This default of false agrees with MNUIsMainResolver.GetDefaultValue, which
	                // also yields false.
	                pi.DefaultValue = false;                
			atts = new List<Attribute>();
			// Only IsMain carries the RedundantValue flag, and its value is the string true rather
			// than an empty string.
			pi.AddFlag("RedundantValue", "true");
			
			pi.Resolvers.SetResolvers("MNU", "IsMain", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);



			
			// OBJECT_METADATA and DKL_DIAGRAM are strings that default to the empty string,
			// matching their resolvers' defaults, and their resolvers keep them hidden. Only
			// OBJECT_METADATA is flagged Specificable.
			pi = new PropDefinition("OBJECT_METADATA", "System.String");
			pi.DisplayName = "ObjectMetadata";
			pi.Description = "ObjectMetadata";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU";

	                pi.DefaultValue = "";                
			atts = new List<Attribute>();
			pi.AddFlag("Specificable", "");
			
			pi.Resolvers.SetResolvers("MNU", "OBJECT_METADATA", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);



			
			pi = new PropDefinition("DKL_DIAGRAM", "System.String");
			pi.DisplayName = "DKL_DIAGRAM";
			pi.Description = "DKL_DIAGRAM";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU";

	                pi.DefaultValue = "";                
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "DKL_DIAGRAM", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// None of the four main object properties has a DefaultValue here. AppGenerator gets a
			// custom default resolver in the factory instead. All four become read-only and hidden
			// when their IsMain comparison against false returns 0.
			pi = new PropDefinition("AppTitle", "System.String");
			pi.DisplayName = "Application title";
			pi.Description = "Application title";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU\\Main object properties";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "AppTitle", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("AppIcon", "System.String");
			pi.DisplayName = "Application icon";
			pi.Description = "Application icon";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU\\Main object properties";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "AppIcon", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// The resolver for AppLocation also hides it when the context value CALL_PROTOCOL
			// compares equal to EJB.
			pi = new PropDefinition("AppLocation", "System.String");
			pi.DisplayName = "Location";
			pi.Description = "Location";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
	                pi.Category = "\\MNU\\Main object properties";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "AppLocation", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// AppGenerator is typed as EnvironmentCategoryReference and, like Folder, leaves its
			// converter name empty.
			pi = new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pi.DisplayName = "Generator";
			pi.Description = "Generator";
			pi.ConverterTypeName = "";//Des fqname del TypeConverter
			//Hay que definirlo aunque este VACIO porque porque GxPropertyGrid necesita saber si serializa o no.
	                pi.Category = "\\MNU\\Main object properties";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MNU", "AppGenerator", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);



		}
		
	}

}
