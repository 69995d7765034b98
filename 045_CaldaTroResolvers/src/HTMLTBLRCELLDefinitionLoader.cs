/*
 * Registers three boolean design-time properties for the HTMLTBLRCELL element: idIsSDControl,
 * IsAbstractLayoutControl and visible. Before adding them, it points the collection at the context
 * resolver from the shared static HTMLTBLRCELLPropertyResolverFactory. The factory registers
 * resolvers under these same three names. The DefaultValue set on each definition matches the
 * value its resolver's GetDefaultValue reports, so the two should change together.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    public sealed class HTMLTBLRCELLDefinitionLoader : IDefinitionLoader
    {
		private static IResolverFactory m_factory = new HTMLTBLRCELLPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

        #region IDefinitionLoader Members

        public void Accept(PropDefinitionCollection properties)
        {
			properties.ContextResolver = m_factory.GetContextResolver();
			{
				// Displayed as IsSmartDeviceControl; the name idIsSDControl also appears in the
				// factory's context dependency list.
				PropDefinition def = new PropDefinition("idIsSDControl", "System.Boolean");
				def.DisplayName = "IsSmartDeviceControl";
				def.Description = "IsSmartDeviceControl";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				def.DefaultValue = false;
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.Resolvers.SetResolvers("HTMLTBLRCELL", "idIsSDControl", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
            {
				PropDefinition def = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
				def.DisplayName = "IsAbstractLayoutControl";
				def.Description = "IsAbstractLayoutControl";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				def.DefaultValue = false;
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				def.Resolvers.SetResolvers("HTMLTBLRCELL", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
			{
				// Defaults to true, unlike the other two properties here, which default to false.
				PropDefinition def = new PropDefinition("visible", "System.Boolean");
				def.DisplayName = "visible";
				def.Description = "visible";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = "\\General";
				def.DefaultValue = true;
				
				List<System.Attribute> attrs = new List<System.Attribute>();
				// visible is the only definition here that carries a .NET attribute, created by
				// CustomAttributeFactory from an assembly-qualified type name; its flags also give
				// it the display name Visible, capitalised unlike DisplayName above.
				attrs.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.AddFlag("WebLayoutProperty", "Override");
				def.AddFlag("DisplayName", "Visible");
				def.AddFlag("UserControls_ari_DisplayName", "Visible");
				def.Resolvers.SetResolvers("HTMLTBLRCELL", "visible", m_parentResolver, m_factory, false);
				
				def.Attributes = attrs.ToArray();
				properties.Add(def);
			}
            
        }

        #endregion
    }
}
