/*
 * Registers four KBINFO property definitions in a PropDefinitionCollection. Accept first sets the
 * collection's context resolver from the shared static factory. It then builds each definition in
 * the same steps: name and type, display text, converter, category, resolver binding, and an empty
 * attribute array. The property names passed here are the same keys that
 * KBINFOPropertyResolverFactory registers its resolvers under, so adding or renaming a property
 * here needs a matching entry there.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	#region KBINFO Definition Loader

	public sealed class KBINFODefinitionLoader : IDefinitionLoader
	{

		/// <summary>
		/// Static, so one factory instance, with its resolver table, is created once and shared by
		/// every loader and every call to Accept.
		/// </summary>
		static IResolverFactory m_factory = new KBINFOPropertyResolverFactory();
		/// <summary>
		/// Nothing here assigns this field, so every definition below is bound with a null parent
		/// resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null; 

		public void Accept(PropDefinitionCollection properties)
		{
			// This is set before any definition is added to the collection.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;
			
				// Only this first property is typed System.Int32 with an Int32Converter; the other
				// three are System.String with a StringConverter.
				propDef = new PropDefinition("LastOpenGXVersionID", "System.Int32");
				propDef.DisplayName = "LastOpenGXVersionID";	
				propDef.Description = "LastOpenGXVersionID";						
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.ShouldSerializeType = "true";

				propDef.Category = "\\KBINFO";
				// Nothing is ever added to this list, so each definition gets an empty Attribute
				// array. A fresh list is made per property, so no two definitions share an array.
				List<Attribute> attributes = new List<Attribute>();
				
				// Binds the definition's resolvers using the "KBINFO" prefix, this property's name
				// and the shared factory; the null parent and false are passed as they are.
				propDef.Resolvers.SetResolvers("KBINFO", "LastOpenGXVersionID", m_parentResolver, m_factory, false);			
				propDef.Attributes = attributes.ToArray();
				properties.Add(propDef);
		
				
				propDef = new PropDefinition("LastOpenGXVersionName", "System.String");
				propDef.DisplayName = "LastOpenGXVersionName";	
				propDef.Description = "LastOpenGXVersionName";						
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.ShouldSerializeType = "true";

				propDef.Category = "\\KBINFO";
				attributes = new List<Attribute>();
				
				propDef.Resolvers.SetResolvers("KBINFO", "LastOpenGXVersionName", m_parentResolver, m_factory, false);			
				propDef.Attributes = attributes.ToArray();
				properties.Add(propDef);
		
				
				propDef = new PropDefinition("LastOpenGXBuild", "System.String");
				propDef.DisplayName = "LastOpenGXBuild";	
				propDef.Description = "LastOpenGXBuild";						
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.ShouldSerializeType = "true";

				propDef.Category = "\\KBINFO";
				attributes = new List<Attribute>();
				
				propDef.Resolvers.SetResolvers("KBINFO", "LastOpenGXBuild", m_parentResolver, m_factory, false);			
				propDef.Attributes = attributes.ToArray();
				properties.Add(propDef);
		
				
				propDef = new PropDefinition("GXBuildKBCreated", "System.String");
				propDef.DisplayName = "GXBuildKBCreated";	
				propDef.Description = "GXBuildKBCreated";						
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.ShouldSerializeType = "true";

				propDef.Category = "\\KBINFO";
				attributes = new List<Attribute>();
				
				propDef.Resolvers.SetResolvers("KBINFO", "GXBuildKBCreated", m_parentResolver, m_factory, false);			
				propDef.Attributes = attributes.ToArray();
				properties.Add(propDef);
		
		}
	}

	#endregion

}
