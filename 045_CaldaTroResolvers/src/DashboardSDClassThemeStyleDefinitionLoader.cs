/*
 * Defines the six properties of the dashboard theme style class and adds them to a given
 * collection. Accept first sets the collection's context resolver from the shared factory. It then
 * builds each PropDefinition with its type, display text, converter, category, default and flags.
 * Each one is wired by SetResolvers to the class key "DashboardSDClassThemeStyle", to its own
 * property name and to the two static resolvers, so every call shares one factory and one parent
 * resolver.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Model;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DashboardSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// The collection must not be null, since its ContextResolver is written before anything
		/// else. Each block creates a new PropDefinition, so reusing pd never alters a definition
		/// already added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{

            PropDefinition pd;
            properties.ContextResolver = (IContextResolver) m_factory.GetContextResolver();
                      
            pd = new PropDefinition("ThemeStyleName", "System.String");
            pd.DisplayName = "Name";
            pd.Description = "Name";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.ShouldSerializeType = "true";
            pd.Category = "\\Base SD Theme Style Properties";
            // Anything meant for pd.Attributes has to go into this list before the ToArray call
            // two lines down, which copies the list as it is at that moment.
            List<Attribute> pd_attributes= new List<Attribute>();		
            // The second argument repeats the definition's own name, here "ThemeStyleName". The
            // class key and the trailing false are the same in all six calls.
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ThemeStyleName", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			
		    
			pd = new PropDefinition("ThemeStyleDescription", "System.String");
            pd.DisplayName = "Description";
            pd.Description = "Description";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.ShouldSerializeType = "true";
            pd.Category = "\\Base SD Theme Style Properties";
            pd_attributes= new List<Attribute>();		
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ThemeStyleDescription", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			
		    
			pd = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            pd.DisplayName = "CanRename";
            pd.Description = "CanRename";
            pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.ShouldSerializeType = "true";
            pd.Category = "\\Base SD Theme Style Properties";
            // This is the only boolean property, so it uses BooleanConverter and has a default of
            // true.
            pd.DefaultValue = true;
            pd_attributes= new List<Attribute>();		
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ThemeStyleCanRename", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			
		    
			pd = new PropDefinition("ResponsiveRuleId", "System.String");
            pd.DisplayName = "ResponsiveRuleId";
            pd.Description = "ResponsiveRuleId";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.ShouldSerializeType = "true";
            pd.Category = "\\Base SD Theme Style Properties";
            // Defaults to an empty string and is the first definition flagged for export.
            pd.DefaultValue = ""; 
            pd_attributes= new List<Attribute>();		
            pd.AddFlag("Export", "true");
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ResponsiveRuleId", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			
		    
			// Both class references use custom types from CaldaTro.Common, leave the converter
			// name empty, skip ShouldSerializeType and use a category of their own.
			pd = new PropDefinition("ThemeGridClassReference", "CaldaTro.Common.CustomTypes.GridThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pd.DisplayName = "Grid Class";
            pd.Description = "Grid Class";
            pd.ConverterTypeName = "";
            pd.Category = "\\Dashboard SD Theme Style Properties";
            pd_attributes= new List<Attribute>();		
            // Only these two references carry SendToCss, added with an empty value. Export is set
            // on them and on ResponsiveRuleId.
            pd.AddFlag("SendToCss", "");
            pd.AddFlag("Export", "true");
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ThemeGridClassReference", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			
		    
			pd = new PropDefinition("ThemeTabClassReference", "CaldaTro.Common.CustomTypes.TabThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pd.DisplayName = "Tab Class";
            pd.Description = "Tab Class";
            pd.ConverterTypeName = "";
            pd.Category = "\\Dashboard SD Theme Style Properties";
            pd_attributes= new List<Attribute>();		
            pd.AddFlag("SendToCss", "");
            pd.AddFlag("Export", "true");
            pd.Resolvers.SetResolvers("DashboardSDClassThemeStyle", "ThemeTabClassReference", (IParentResolver) m_parentResolver, (IResolverFactory) m_factory , false);
            pd.Attributes= pd_attributes.ToArray( );
		    properties.Add(pd);			

		}

		/// <summary>
		/// Static fields are created once when the type initializes, so every loader instance and
		/// every definition share this factory and the parent resolver below.
		/// </summary>
		private static IResolverFactory m_factory = new DashboardSDClassThemeStylePropertyResolverFactory();
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
	}
}
