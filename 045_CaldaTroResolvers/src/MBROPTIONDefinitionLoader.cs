/*
 * Builds the property definitions for an MBROPTION object when Accept is given a
 * PropDefinitionCollection. It first installs the context resolver from the shared static
 * MBROPTIONPropertyResolverFactory, then appends eight definitions in a fixed order: idKind,
 * Separator, ID, Caption, Image, ShortCutKey, Checked and Enable. Each definition goes through the
 * same steps. It is created from a property name and a type name, given display text, a converter
 * type name, the \MenubarOption category and, for some, a default value. It is then bound to
 * resolvers under the MBROPTION key and its own name, and added. Both fields are static, so every
 * loader instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Apart from its two static fields, the class keeps no state, so any instance yields the same
	/// definitions.
	/// </summary>
	public sealed class MBROPTIONDefinitionLoader : IDefinitionLoader
	{

		/// <summary>
		/// A single factory is shared by all instances. It supplies the collection's context
		/// resolver and is passed with each property name to SetResolvers.
		/// </summary>
		private static IResolverFactory m_factory = new MBROPTIONPropertyResolverFactory();
		/// <summary>
		/// This field is never assigned in this class, so every SetResolvers call below receives
		/// null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Changes the given collection in place. The context resolver is assigned before any
		/// definition is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			
			PropDefinition pi;
			// Add properties
			
			pi = new PropDefinition("idKind", "System.String");
			pi.DisplayName = "Kind";
			pi.Description = "Kind";
			// idKind uses a standard-values converter rather than a plain string converter. Unlike
			// every other definition here, it sets no ShouldSerializeType.
			pi.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pi.Category = "\\MenubarOption";
			// A new option starts with the kind idToolbar unless a resolver supplies something
			// else.
			pi.DefaultValue = "idToolbar";
	
			// The attribute list stays empty for every property, so each Attributes array has
			// length zero. The same variable is reassigned for each later definition.
			List<Attribute> atts = new List<Attribute>();
			
			// The second argument repeats the property name given to the constructor, pairing the
			// definition with its resolvers in the factory.
			pi.Resolvers.SetResolvers("MBROPTION", "idKind", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("Separator", "System.Boolean");
			pi.DisplayName = "Separator";
			pi.Description = "Separator";
			pi.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                pi.DefaultValue = false;                
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "Separator", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// ID, Caption, Image and ShortCutKey get no DefaultValue.
			pi = new PropDefinition("ID", "System.String");
			pi.DisplayName = "ID";
			pi.Description = "ID";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "ID", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("Caption", "System.String");
			pi.DisplayName = "Caption";
			pi.Description = "Caption";
			pi.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "Caption", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			// Image and ShortCutKey hold custom types from CaldaTro.Common and leave
			// ConverterTypeName empty.
			pi = new PropDefinition("Image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pi.DisplayName = "Image";
			pi.Description = "Image";
			pi.ConverterTypeName = "";//Des fqname del TypeConverter
			//Hay que definirlo aunque este VACIO porque porque GxPropertyGrid necesita saber si serializa o no.
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "Image", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("ShortCutKey", "CaldaTro.Common.CustomTypes.ShortcutKeys, CaldaTro.Common");
			pi.DisplayName = "ShortCutKey";
			pi.Description = "ShortCutKey";
			pi.ConverterTypeName = "";//Des fqname del TypeConverter
			//Hay que definirlo aunque este VACIO porque porque GxPropertyGrid necesita saber si serializa o no.
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                  
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "ShortCutKey", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("Checked", "System.Boolean");
			pi.DisplayName = "Checked";
			pi.Description = "Checked";
			pi.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                pi.DefaultValue = false;                
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "Checked", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);


			
			pi = new PropDefinition("Enable", "System.Boolean");
			pi.DisplayName = "Enable";
			pi.Description = "Enable";
			pi.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; //es el fqname del TypeConverter
			pi.ShouldSerializeType = "true"; //true is serialize point value
	                pi.Category = "\\MenubarOption";

	                // Separator and Checked default to false and Enable defaults to true, so a new
	                // option starts enabled, unchecked and not a separator.
	                pi.DefaultValue = true;                
			atts = new List<Attribute>();
			
			pi.Resolvers.SetResolvers("MBROPTION", "Enable", m_parentResolver, m_factory, false);
			pi.Attributes = atts.ToArray();
			properties.Add(pi);



		}
		
	}

}
