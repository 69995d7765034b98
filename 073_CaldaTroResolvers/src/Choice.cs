/*
 * Defines the four properties of a Choice flow element and the resolvers behind them.
 * ChoiceDefinitionLoader.Accept adds a hidden Boolean ResolversTrigger, a hidden Int32 PWFPrcId, a
 * visible string PWFTaskName and a hidden string PWFTaskDsc. It binds each one through
 * SetResolvers to the static ChoicePropertyResolverFactory, which keys one resolver instance per
 * property name. Visibility and defaults come from the resolvers, and their constant answers match
 * the DefaultValue set on each definition. All of these resolvers derive from a base that lazily
 * creates one ResourceManager.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using System.ComponentModel;
using System;
using Jalnora.Architecture.Common.Objects;
using System.Resources;

namespace CaldaTro.Resolvers
{
    internal class ChoiceResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static per base class, so the Choice resolvers share this field; it is separate from the
        /// fields in the other resolver bases that name the same resource set.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // Built only on the first request; later calls return the cached instance.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    #region Resolvers

    internal sealed class ChoiceResolversTriggerResolver : ChoiceResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden in every property bag, whatever it contains.
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ChoicePWFPrcIdResolver : ChoiceResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed int 0, matching propdefPWFPrcId.DefaultValue in the loader.
            value = 0;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    /// <summary>
    /// Implements no IVisibleResolver, so unlike the other three Choice resolvers it gives no
    /// visibility answer and supplies only the empty-string default.
    /// </summary>
    internal sealed class ChoicePWFTaskNameResolver : ChoiceResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Empty string, not null.
            value = "";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ChoicePWFTaskDscResolver : ChoiceResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }
    #endregion Resolvers

    #region ResolverFactory

    public sealed class ChoicePropertyResolverFactory : ResolverFactoryBase
    {
        public ChoicePropertyResolverFactory()
        {
            // Each key matches the property name the loader passes to SetResolvers, so
            // ResolversTrigger, PWFPrcId, PWFTaskName and PWFTaskDsc each get their own resolver
            // instance.
            m_BasicResolvers.Add("ResolversTrigger", new ChoiceResolversTriggerResolver());
            m_BasicResolvers.Add("PWFPrcId", new ChoicePWFPrcIdResolver());
            m_BasicResolvers.Add("PWFTaskName", new ChoicePWFTaskNameResolver());
            m_BasicResolvers.Add("PWFTaskDsc", new ChoicePWFTaskDscResolver());
            m_ContextResolver = new ContextResolverBase();
        }
    }

    #endregion ResolverFactory

    #region DefinitionLoader

    public sealed class ChoiceDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once when the type is initialised and shared by every Accept call and by all
        /// four definitions.
        /// </summary>
        private static IResolverFactory m_factory = new ChoicePropertyResolverFactory();
        private static IParentResolver m_parentResolver = null;

        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver is attached to the collection before any definition is added.
            properties.ContextResolver = m_factory.GetContextResolver();

            // Definition of Choice.ResolversTrigger
            PropDefinition propdefResolversTrigger = new PropDefinition("ResolversTrigger", "System.Boolean");
            propdefResolversTrigger.DisplayName = "ResolversTrigger";
            propdefResolversTrigger.Description = "ResolversTrigger";
            propdefResolversTrigger.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // Given as the string "false" rather than a bool, and set only on ResolversTrigger
            // among the four definitions.
            propdefResolversTrigger.ShouldSerializeType = "false";
            // ResolversTrigger is placed under \FlowElement, while the other three use \FlowNode.
            propdefResolversTrigger.Category = @"\FlowElement";
            List<Attribute> attrsResolversTrigger = new List<Attribute>();
            propdefResolversTrigger.Resolvers.SetResolvers("Choice", "ResolversTrigger", m_parentResolver, m_factory, false);
            propdefResolversTrigger.Attributes = attrsResolversTrigger.ToArray();
            properties.Add(propdefResolversTrigger);

            // Definition of Choice.PWFPrcId
            PropDefinition propdefPWFPrcId = new PropDefinition("PWFPrcId", "System.Int32");
            propdefPWFPrcId.DisplayName = "Diagram Code";
            propdefPWFPrcId.Description = "Diagram Code";
            propdefPWFPrcId.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdefPWFPrcId.Category = @"\FlowNode";
            // Boxed int 0, which fits the System.Int32 type name given to the constructor above.
            propdefPWFPrcId.DefaultValue = 0;
            List<Attribute> attrsPWFPrcId = new List<Attribute>();
            propdefPWFPrcId.Resolvers.SetResolvers("Choice", "PWFPrcId", m_parentResolver, m_factory, false);
            propdefPWFPrcId.Attributes = attrsPWFPrcId.ToArray();
            properties.Add(propdefPWFPrcId);

            // Definition of Choice.PWFTaskName
            PropDefinition propdefPWFTaskName = new PropDefinition("PWFTaskName", "System.String");
            propdefPWFTaskName.DisplayName = "Name";
            propdefPWFTaskName.Description = "Name";
            propdefPWFTaskName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdefPWFTaskName.Category = @"\FlowNode";
            // Empty string, the same value ChoicePWFTaskNameResolver.GetDefaultValue returns.
            propdefPWFTaskName.DefaultValue = "";
            List<Attribute> attrsPWFTaskName = new List<Attribute>();
            propdefPWFTaskName.Resolvers.SetResolvers("Choice", "PWFTaskName", m_parentResolver, m_factory, false);
            propdefPWFTaskName.Attributes = attrsPWFTaskName.ToArray();
            properties.Add(propdefPWFTaskName);

            // Definition of Choice.PWFTaskDsc
            PropDefinition propdefPWFTaskDsc = new PropDefinition("PWFTaskDsc", "System.String");
            propdefPWFTaskDsc.DisplayName = "Description";
            propdefPWFTaskDsc.Description = "Description";
            propdefPWFTaskDsc.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdefPWFTaskDsc.Category = @"\FlowNode";
            propdefPWFTaskDsc.DefaultValue = "";
            List<Attribute> attrsPWFTaskDsc = new List<Attribute>();
            // Last of the four SetResolvers calls; each call passes the same false flag.
            propdefPWFTaskDsc.Resolvers.SetResolvers("Choice", "PWFTaskDsc", m_parentResolver, m_factory, false);
            propdefPWFTaskDsc.Attributes = attrsPWFTaskDsc.ToArray();
            properties.Add(propdefPWFTaskDsc);
        }
    }
    #endregion DefinitionLoader
}
