/*
 * Registers seven property definitions for HTMLCONTHOLDER controls, using the same build-and-add
 * sequence as the HTMLBTN loader. Each name passed to SetResolvers matches a key that
 * HTMLCONTHOLDERPropertyResolverFactory registers. Those resolver classes supply defaults,
 * visibility, read-only state and applicability. The static factory also provides the collection's
 * context resolver. That resolver lists UserMode among its dependencies, and UserMode is the value
 * the applicability checks read.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLCONTHOLDERDefinitionLoader : IDefinitionLoader
	{
		static IResolverFactory m_factory = new HTMLCONTHOLDERPropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;

			// No default is set here; HTMLCONTHOLDERHelpKeywordResolver supplies 88 and reports
			// the property as not visible.
			propDef = new PropDefinition("HelpKeyword", "System.Int32") ;
			propDef.DisplayName = "HelpKeyword";
			propDef.Description = "HelpKeyword";
			propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			List<Attribute> actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","HelpKeyword", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("idIsSDControl", "System.Boolean") ;
			propDef.DisplayName = "IsSmartDeviceControl";
			propDef.Description = "IsSmartDeviceControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			// This false matches the default that HTMLCONTHOLDERidIsSDControlResolver returns, so
			// the two need to change together.
			propDef.DefaultValue = false;
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","idIsSDControl", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("IsAbstractLayoutControl", "System.Boolean") ;
			propDef.DisplayName = "IsAbstractLayoutControl";
			propDef.Description = "IsAbstractLayoutControl";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			propDef.DefaultValue = false;
			actions = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// ControlName is the only property here with extra validity and default resolvers in
			// the factory. Its resolver applies it only when TypedCompareFromContext returns 0 for
			// UserMode against 1.
			propDef = new PropDefinition("ControlName", "System.String") ;
			propDef.DisplayName = "ControlName";
			propDef.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("SpecificationFormat", "normalizeControlName");
			propDef.AddFlag("Specificable", "");
			propDef.AddFlag("OnlyDefault", "IfReadonly");
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","ControlName", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			// PROP_OBJ_CTRL_PGMNAME and PROP_OBJ_CTRL_PGMDESC are strings shown as Pgmname and
			// Pgmdesc. Their resolvers compare UserMode against 0, while ControlName's resolver
			// compares it against 1.
			propDef = new PropDefinition("PROP_OBJ_CTRL_PGMNAME", "System.String") ;
			propDef.DisplayName = "Pgmname";
			propDef.Description = "Pgmname";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","PROP_OBJ_CTRL_PGMNAME", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("PROP_OBJ_CTRL_PGMDESC", "System.String") ;
			propDef.DisplayName = "Pgmdesc";
			propDef.Description = "Pgmdesc";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\General";
			actions = new List<Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.Resolvers.SetResolvers("HTMLCONTHOLDER","PROP_OBJ_CTRL_PGMDESC", m_parentResolver, m_factory, false);
			propDef.Attributes = actions.ToArray();
			properties.Add(propDef);

		}
	}
}
