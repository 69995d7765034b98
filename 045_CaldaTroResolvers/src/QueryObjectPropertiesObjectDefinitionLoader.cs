/*
 * Builds the property definitions for a query object. Accept receives a PropDefinitionCollection
 * and sets its context resolver from the shared static factory. It then appends ten PropDefinition
 * entries in turn, reusing one local variable. Each entry gets a key, type, display name,
 * description, converter, category and usually a default, and its resolvers are wired through
 * SetResolvers with the same object name, its own key, the null parent resolver and the static
 * factory. The first four entries go under the QueryObjectPropertiesObject category and the last
 * six under its Output subcategory.
 */
namespace CaldaTro.Resolvers
{
	using System;

	using CaldaTro.Common;
	using CaldaTro.Common.Resolvers;

	using Jalnora.Common.Properties;

	/// <summary>
	/// Holds no state apart from the two static fields, so every instance adds the same
	/// definitions.
	/// </summary>
	public sealed class QueryObjectPropertiesObjectDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Changes the collection passed in rather than returning a new one, and adds the
		/// definitions in the order they are written here.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The collection's context resolver comes from the same factory instance that every
			// SetResolvers call below receives.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// One variable is reassigned for each definition, so every block has to reach
			// properties.Add before the next new PropDefinition, or the earlier definition is
			// never added.
			PropDefinition property;
			
			// The first argument is the key that SetResolvers repeats below, and the second names
			// the type as a string. Name is the only entry whose key matches its display name; the
			// other keys carry an id prefix that DisplayName leaves off.
			property = new PropDefinition("Name", "System.String");
			property.DisplayName = "Name";
			property.Description = "Name";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only the Name entry sets ShouldSerializeType, and it sets it as a string.
			property.ShouldSerializeType = "true";
			property.Category = @"\QueryObjectPropertiesObject";
			property.DefaultValue = "";
			
			// Each block creates a new list but adds nothing to it, so every definition ends up
			// with an empty Attributes array.
			System.Collections.Generic.List<Attribute> attributeList = new System.Collections.Generic.List<Attribute>();
			
			// The object name and property key given here must match the PropDefinition key above,
			// because they are what ties this definition to its resolvers.
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"Name", m_parentResolver, m_factory, false);
			
			// ToArray copies the list, so anything added to attributeList after this line does not
			// reach the definition.
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idRemoveDuplicates", "System.Boolean");
			property.DisplayName = "RemoveDuplicates";
			property.Description = "RemoveDuplicates";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject";
			property.DefaultValue = false;
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idRemoveDuplicates", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idMaxRows", "System.String");
			property.DisplayName = "MaxRows";
			property.Description = "MaxRows";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject";
			property.DefaultValue = "";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idMaxRows", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idTextForNullValues", "System.String");
			property.DisplayName = "TextForNullValues";
			property.Description = "TextForNullValues";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject";
			property.DefaultValue = "";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idTextForNullValues", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idQueryOutputType", "System.String");
			property.DisplayName = "Type";
			property.Description = "Type";
			// The output choices use StandardValuesConverter instead of a System.ComponentModel
			// converter, and their defaults are codes such as id_DEFAULT rather than display text.
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The backslash-separated path puts this entry in an Output subcategory under
			// QueryObjectPropertiesObject.
			property.Category = @"\QueryObjectPropertiesObject\Output";
			property.DefaultValue = "id_DEFAULT";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idQueryOutputType", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idQueryOutputChartType", "System.String");
			property.DisplayName = "ChartType";
			property.Description = "ChartType";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// ChartType sets no DefaultValue, and neither does PageSize below; every other entry
			// sets one.
			property.Category = @"\QueryObjectPropertiesObject\Output";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idQueryOutputChartType", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idXAxisLabels", "System.String");
			property.DisplayName = "XAxisLabels";
			property.Description = "XAxisLabels";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = @"\QueryObjectPropertiesObject\Output";
			property.DefaultValue = "id_HORIZONTALLY";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idXAxisLabels", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idPaging", "System.Boolean");
			property.DisplayName = "Paging";
			property.Description = "Paging";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject\Output";
			property.DefaultValue = false;
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idPaging", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idPageSize", "System.String");
			property.DisplayName = "PageSize";
			property.Description = "PageSize";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject\Output";
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idPageSize", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
			property = new PropDefinition("idShowValues", "System.Boolean");
			property.DisplayName = "ShowValues";
			property.Description = "ShowValues";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property.Category = @"\QueryObjectPropertiesObject\Output";
			// ShowValues is the only Boolean entry that defaults to true.
			property.DefaultValue = true;
			
			attributeList = new System.Collections.Generic.List<Attribute>();
			
			property.Resolvers.SetResolvers(@"QueryObjectPropertiesObject", @"idShowValues", m_parentResolver, m_factory, false);
			
			property.Attributes = attributeList.ToArray();
			
			properties.Add(property);
		}

		/// <summary>
		/// One instance is shared by all loaders, by the context resolver and by every SetResolvers
		/// call.
		/// </summary>
		static IResolverFactory m_factory = new QueryObjectPropertiesObjectPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call receives null as the parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;
	}
}
