/*
 * Describes the two properties of a business-process document, a KBObjectReference named PWFDocRef
 * and a Boolean PWFPrcDocPropagate, and ties each one to its resolvers.
 * BusinessProcessDocumentDefinitionLoader.Accept builds one PropDefinition per property and passes
 * each the object name, the property name and the shared factory.
 * BusinessProcessDocumentPropertyResolverFactory registers one resolver instance per property
 * under those same names. The resolvers share a lazily built ResourceManager through their common
 * base class.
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
    /// <summary>
    /// Base for the document resolvers that hands out one shared ResourceManager over the
    /// assembly's "CaldaTro.Resolvers.Resources" set.
    /// </summary>
    internal class BusinessProcessDocumentResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so one instance serves every resolver that derives from this base; it stays null
        /// until the first GetResourceManager call.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // GetType() returns the runtime type of the derived resolver, so the resource set
                // is looked up in the assembly that type lives in.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    #region Resolvers

    internal sealed class BusinessProcessDocumentPWFDocRefResolver : BusinessProcessDocumentResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }

    }

    internal sealed class BusinessProcessDocumentPWFPrcDocPropagateResolver : BusinessProcessDocumentResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Matches propdefPWFPrcDocPropagate.DefaultValue in the loader, so both the definition
            // and the resolver give true.
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }

    #endregion Resolvers

    #region ResolverFactory

    public sealed class BusinessProcessDocumentPropertyResolverFactory : ResolverFactoryBase
    {
        public BusinessProcessDocumentPropertyResolverFactory()
        {
            // The keys are the same strings the loader passes as property names to SetResolvers.
            m_BasicResolvers.Add("PWFDocRef", new BusinessProcessDocumentPWFDocRefResolver());
            m_BasicResolvers.Add("PWFPrcDocPropagate", new BusinessProcessDocumentPWFPrcDocPropagateResolver());
            m_ContextResolver = new ContextResolverBase();
        }
    }

    #endregion ResolverFactory

    #region DefinitionLoader

    public sealed class BusinessProcessDocumentDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Static, so one factory is built when the type is initialised and reused by every Accept
        /// call and by both definitions.
        /// </summary>
        private static IResolverFactory m_factory = new BusinessProcessDocumentPropertyResolverFactory();
        /// <summary>
        /// Stays null and is passed as the parent resolver to every SetResolvers call below.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        public void Accept(PropDefinitionCollection properties)
        {
            // Set before any definition is added, using the context resolver the factory created
            // in its constructor.
            properties.ContextResolver = m_factory.GetContextResolver();

            // Definition of BusinessProcessDocument.PWFDocRef
            PropDefinition propdefPWFDocRef = new PropDefinition("PWFDocRef", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propdefPWFDocRef.DisplayName = "Document";
            propdefPWFDocRef.Description = "Document";
            propdefPWFDocRef.ConverterTypeName = "";
            propdefPWFDocRef.Category = @"\BusinessProcessDocument";
            // Stays empty, so the property ends up with a zero-length Attributes array.
            List<Attribute> attrsPWFDocRef = new List<Attribute>();
            propdefPWFDocRef.Resolvers.SetResolvers("BusinessProcessDocument", "PWFDocRef", m_parentResolver, m_factory, false);
            propdefPWFDocRef.Attributes = attrsPWFDocRef.ToArray();
            properties.Add(propdefPWFDocRef);

            // Definition of BusinessProcessDocument.PWFPrcDocPropagate
            PropDefinition propdefPWFPrcDocPropagate = new PropDefinition("PWFPrcDocPropagate", "System.Boolean");
            propdefPWFPrcDocPropagate.DisplayName = "Shared";
            propdefPWFPrcDocPropagate.Description = "Shared";
            // PWFDocRef names no converter (empty string), while this Boolean gets
            // BooleanConverter.
            propdefPWFPrcDocPropagate.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propdefPWFPrcDocPropagate.Category = @"\BusinessProcessDocument";
            propdefPWFPrcDocPropagate.DefaultValue = true;
            List<Attribute> attrsPWFPrcDocPropagate = new List<Attribute>();
            propdefPWFPrcDocPropagate.Resolvers.SetResolvers("BusinessProcessDocument", "PWFPrcDocPropagate", m_parentResolver, m_factory, false);
            propdefPWFPrcDocPropagate.Attributes = attrsPWFPrcDocPropagate.ToArray();
            properties.Add(propdefPWFPrcDocPropagate);
        }
    }
    #endregion DefinitionLoader
}
