/*
 * Defines the properties of a gateway node and the resolvers that drive their defaults, visibility
 * and choice lists. GatewayDefinitionLoader.Accept installs the factory's context resolver, then
 * adds eight definitions across the "\FlowElement", "\FlowNode" and "\Gateway" categories, binding
 * each one by object type "Gateway" and property name to a shared static
 * GatewayPropertyResolverFactory. The factory constructor registers a resolver under each of those
 * eight names. The two resolver classes here derive their behaviour from other properties: the
 * history-visibility flag reads "PWFTaskType" from the context, and the history-security code is a
 * hidden, fixed list of codes.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using System.Resources;
	using CaldaTro.Common.Resolvers;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Properties;

	#region PWFTaskVisible

	/// <summary>
	/// Supplies the default for "Visible in history", which depends on the node's task type read
	/// from the context.
	/// </summary>
	internal sealed class GatewayPWFTaskVisibleResolver : GatewayResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A result of 0 from the context comparison is treated as a match, meaning
			// "PWFTaskType" equals "N" for this node.
			if (TypedCompareFromContext(propertyBag, "PWFTaskType", "N") == 0)
			{
				// For task type "N" the default is overridden to false, and returning true reports
				// that this resolver supplied it.
				value = false;
				return true;
			}
			else
			{
				// For any other task type it returns false with value true, the same as the
				// DefaultValue the loader puts on this definition, so the result matches the
				// definition's default either way.
				value = true;
				return false;
			}
		}

		#endregion
        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFTaskVisType
	/// <summary>
	/// Backs "Security in history" with a fixed code list and a default, and keeps the property
	/// hidden in every case.
	/// </summary>
	internal sealed class GatewayPWFTaskVisTypeResolver : GatewayResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Static table of four code/label pairs, shared by every instance; GetValues,
		/// GetValueFromName and GetNameFromValue all read this same array, so editing it changes
		/// the list and both conversions together.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("A", "All roles"), new ValuesItem("T", "Task roles"), new ValuesItem("R", "Selected roles") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "A" matches the DefaultValue the loader assigns to this definition, so both sources
			// give the same starting value.
			value = "A";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Returns false whatever the bag holds, so this property is hidden for every gateway,
			// regardless of task type.
			return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Converts between a label and its stored code using the base lookup over m_values; both
		/// directions rely on that one table.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so the property does not accept a combination of several codes from the
		/// list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// Registers one resolver per gateway property and a context resolver whose dependency is
	/// "PWFTaskType".
	/// </summary>
	public sealed class GatewayPropertyResolverFactory : ResolverFactoryBase
	{
		public GatewayPropertyResolverFactory()
		{
			// Each key must equal the property name the loader passes to SetResolvers; the loader
			// below uses exactly these eight names.
			m_BasicResolvers.Add("ResolversTrigger", new GatewayResolversTriggerResolver());
			m_BasicResolvers.Add("PWFPrcId", new GatewayPWFPrcIdResolver());
			m_BasicResolvers.Add("PWFTaskName", new GatewayPWFTaskNameResolver());
			m_BasicResolvers.Add("PWFTaskDsc", new GatewayPWFTaskDscResolver());
			m_BasicResolvers.Add("PWFGatewayType", new GatewayPWFGatewayTypeResolver());
			m_BasicResolvers.Add("PWFNSCndPrg", new GatewayPWFNSCndPrgResolver());
			m_BasicResolvers.Add("PWFTaskVisible", new GatewayPWFTaskVisibleResolver());
			m_BasicResolvers.Add("PWFTaskVisType", new GatewayPWFTaskVisTypeResolver());
			// The same dependency on "PWFTaskType" lets GatewayPWFTaskVisibleResolver read the
			// task type through TypedCompareFromContext.
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}
		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[] { "PWFTaskType" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	/// <summary>
	/// Builds the eight gateway property definitions and adds them in a fixed order.
	/// </summary>
	public sealed class GatewayDefinitionLoader : IDefinitionLoader
	{
		private static IResolverFactory m_factory = new GatewayPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
		public void Accept(PropDefinitionCollection properties)
		{
			// Installed before any definition is added, so all eight share one context resolver.
			properties.ContextResolver = m_factory.GetContextResolver();
			#region ResolversTrigger
			PropDefinition propDefinition = new PropDefinition("ResolversTrigger", "System.Boolean");
			propDefinition.DisplayName = "ResolversTrigger";
			propDefinition.Description = "ResolversTrigger";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set only on this definition; every other property in the file leaves
			// ShouldSerializeType unset.
			propDefinition.ShouldSerializeType = "false";
			propDefinition.Category = "\\FlowElement";

			//Attributes
			List<System.Attribute> attributes = new List<System.Attribute>();

			// Binds this definition to the factory resolver under object type "Gateway" and key
			// "ResolversTrigger"; each later SetResolvers call follows the same pattern with its
			// own key.
			propDefinition.Resolvers.SetResolvers("Gateway", "ResolversTrigger", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFPrcId
			propDefinition = new PropDefinition("PWFPrcId", "System.Int32");
			propDefinition.DisplayName = "Diagram Code";
			propDefinition.Description = "Diagram Code";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			// An integer default of 0 fits the declared System.Int32 type.
			propDefinition.DefaultValue = 0;

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFPrcId", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFTaskName
			propDefinition = new PropDefinition("PWFTaskName", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFTaskName", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFTaskDsc
			propDefinition = new PropDefinition("PWFTaskDsc", "System.String");
			propDefinition.DisplayName = "Description";
			propDefinition.Description = "Description";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFTaskDsc", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFGatewayType
			propDefinition = new PropDefinition("PWFGatewayType", "System.String");
			propDefinition.DisplayName = "Type";
			propDefinition.Description = "Type";
			// The standard-values converter appears on the two Gateway-category properties that
			// hold a code from a list, "PWFGatewayType" and "PWFTaskVisType".
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Gateway";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFGatewayType", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFNSCndPrg
			// Holds a reference object rather than a primitive, and is the only definition in this
			// file that gets a custom attribute.
			propDefinition = new PropDefinition("PWFNSCndPrg", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDefinition.DisplayName = "Condition procedure";
			propDefinition.Description = "Condition procedure";
			propDefinition.ConverterTypeName = "";
			propDefinition.Category = "\\Gateway";

			//Attributes
			attributes = new List<System.Attribute>();

			// The attribute is built from its full type-and-arguments string, which sets
			// AllowedType and UseDesignModel=true on the reference settings for this property.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDefinition.Resolvers.SetResolvers("Gateway", "PWFNSCndPrg", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFTaskVisible
			propDefinition = new PropDefinition("PWFTaskVisible", "System.Boolean");
			propDefinition.DisplayName = "Visible in history";
			propDefinition.Description = "Visible in history";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\Gateway";
			// The static default is true; GatewayPWFTaskVisibleResolver returns false instead when
			// the task type is "N".
			propDefinition.DefaultValue = true;

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFTaskVisible", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

			#region PWFTaskVisType
			propDefinition = new PropDefinition("PWFTaskVisType", "System.String");
			propDefinition.DisplayName = "Security in history";
			propDefinition.Description = "Security in history";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = "\\Gateway";
			// Kept equal to the default returned by GatewayPWFTaskVisTypeResolver.
			propDefinition.DefaultValue = "A";

			//Attributes
			attributes = new List<System.Attribute>();

			propDefinition.Resolvers.SetResolvers("Gateway", "PWFTaskVisType", m_parentResolver, m_factory, false);

			propDefinition.Attributes = attributes.ToArray();

			properties.Add(propDefinition);
			#endregion

		}
	}
}
