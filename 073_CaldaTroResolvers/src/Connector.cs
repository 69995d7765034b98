/*
 * Configures the property resolvers of a connector, most of them for sequence-flow connections.
 * ConnectorPropertyResolverFactory maps each property name to a local resolver in
 * m_BasicResolvers. For several names it also adds visibility, validity, default or after-set
 * handlers, which it creates by type name through TypeLoader and Activator. The local resolvers
 * answer with constants, except the rule-text and program resolvers, which show or hide themselves
 * by comparing PWFSeqConnCndType with "R" or "P". The condition type offers the three values R, P
 * and D and defaults to R.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using System;
using Jalnora.Architecture.Common.Objects;
using System.Resources;

namespace CaldaTro.Resolvers
{
    internal class ConnectorResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static and shared by all Connector resolvers; it is created on the first
        /// GetResourceManager call.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    #region Resolvers

    internal sealed class ConnectorResolversTriggerResolver : ConnectorResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden whatever the bag holds.
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFConnTypeResolver : ConnectorResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnTypeResolver : ConnectorResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndTypeResolver : ConnectorResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// A fixed list shared by all calls; its first entry, "R", is also the value
        /// GetDefaultValue returns.
        /// </summary>
        static readonly ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure"), new ValuesItem("D", "Default") };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "R";
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both lookups delegate to the base helpers GetValue and GetName over the same m_values
        /// array that GetValues returns.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndRuleResolver : ConnectorResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndRuleTxtResolver : ConnectorResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// Lists PWFSeqConnCndRule and PWFSeqConnCndType; IsVisible below reads only
        /// PWFSeqConnCndType.
        /// </summary>
        private static readonly string[] m_dependencies = new string[] { "PWFSeqConnCndRule", "PWFSeqConnCndType" };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Visible only when TypedCompare returns 0 for PWFSeqConnCndType against "R"; any
            // other result, negative or positive, hides the text.
            if (TypedCompare(propertyBag, "PWFSeqConnCndType", "R") != 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndRulePrgResolver : ConnectorResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndPrgResolver : ConnectorResourceResolverBase, IVisibleResolver
    {
        private static readonly string[] m_dependencies = new string[] { "PWFSeqConnCndType" };

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same check as ConnectorPWFSeqConnCndRuleTxtResolver but against "P"; its dependency
            // list names only the property it reads.
            if (TypedCompare(propertyBag, "PWFSeqConnCndType", "P") != 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

    }

    internal sealed class ConnectorPWFSeqConnCndCodeResolver : ConnectorResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnTextResolver : ConnectorResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class ConnectorPWFSeqConnSubProcessMappingsResolver : ConnectorResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }
    #endregion Resolvers

    #region ResolverFactory

    public sealed class ConnectorPropertyResolverFactory : ResolverFactoryBase
    {
        public ConnectorPropertyResolverFactory()
        {
            // Local resolvers go into m_BasicResolvers, and custom ones go into separate
            // collections under the same property name. One name can therefore have several, for
            // example PWFSeqConnType has a basic, a visible and a valid resolver.
            m_BasicResolvers.Add("ResolversTrigger", new ConnectorResolversTriggerResolver());
            m_BasicResolvers.Add("PWFConnType", new ConnectorPWFConnTypeResolver());
            // TypeLoader.GetType takes the assembly-qualified name, and Activator.CreateInstance
            // calls the type's public parameterless constructor. The cast throws
            // InvalidCastException if the instance does not implement IVisibleResolver.
            m_CustomVisibleResolver.Add("PWFSeqConnType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SequenceFlowConnectorTypeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_CustomValidResolver.Add("PWFSeqConnType", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SequenceFlowConnectorTypeValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnType", new ConnectorPWFSeqConnTypeResolver());
            // This instance is later looked up by key and reused for PWFSeqConnCndRuleTxt and
            // PWFSeqConnCndPrg, so this Add must run before those lookups.
            m_CustomVisibleResolver.Add("PWFSeqConnCndType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SequenceFlowCndRuleVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnCndType", new ConnectorPWFSeqConnCndTypeResolver());
            // Registered for the rule property itself, which gets no custom default or visible
            // resolver here.
            m_AfterSetHandlersResolver.Add("PWFSeqConnCndRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnCndRule", new ConnectorPWFSeqConnCndRuleResolver());
            m_BasicResolvers.Add("PWFSeqConnCndRuleTxt", new ConnectorPWFSeqConnCndRuleTxtResolver());
            // The rule text gets two default sources: the local resolver returning "" in
            // m_BasicResolvers, and this custom one in m_CustomDefaultResolver.
            m_CustomDefaultResolver.Add("PWFSeqConnCndRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConnectorConditionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            // Takes the visible resolver stored under PWFSeqConnCndType, so both keys refer to the
            // object created a few lines above.
            m_CustomVisibleResolver.Add("PWFSeqConnCndRuleTxt", m_CustomVisibleResolver["PWFSeqConnCndType"]);
            // The text property also gets an after-set handler, of a different type from the one
            // registered for PWFSeqConnCndRule.
            m_AfterSetHandlersResolver.Add("PWFSeqConnCndRuleTxt", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnCndRulePrg", new ConnectorPWFSeqConnCndRulePrgResolver());
            m_BasicResolvers.Add("PWFSeqConnCndPrg", new ConnectorPWFSeqConnCndPrgResolver());
            // A third key sharing the PWFSeqConnCndType visible resolver, so it also needs that
            // entry to be present already.
            m_CustomVisibleResolver.Add("PWFSeqConnCndPrg", m_CustomVisibleResolver["PWFSeqConnCndType"]);
            // PWFSeqConnCndCode gets its own custom visible resolver, while its local resolver
            // only supplies the default 0.
            m_CustomVisibleResolver.Add("PWFSeqConnCndCode", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SequenceFlowCndCodeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnCndCode", new ConnectorPWFSeqConnCndCodeResolver());
            m_BasicResolvers.Add("PWFSeqConnText", new ConnectorPWFSeqConnTextResolver());
            // The local resolver for the mappings property supplies nothing but a null dependency
            // list, so the only visibility answer registered for it here is this custom resolver.
            m_CustomVisibleResolver.Add("PWFSeqConnSubProcessMappings", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SubpParameterMappingListVisbleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFSeqConnSubProcessMappings", new ConnectorPWFSeqConnSubProcessMappingsResolver());
            // Set last, after all property entries; as in the other factories, it is a plain
            // ContextResolverBase.
            m_ContextResolver = new ContextResolverBase();
        }
    }

    #endregion ResolverFactory
}
