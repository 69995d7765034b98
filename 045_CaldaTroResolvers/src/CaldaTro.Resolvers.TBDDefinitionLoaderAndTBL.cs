/*
 * Describes object properties to a resolver-based property framework. TBDDefinitionLoader.Accept
 * fills a PropDefinitionCollection with six definitions for "TBD" objects, and binds each one to
 * resolvers from one static TBDPropertyResolverFactory. The TBL part is a set of small resolver
 * classes, one per property, that answer questions about that property: validity, default value,
 * visibility, read-only state, fixed value lists and dependencies. All of them share one lazily
 * created ResourceManager through a common base class. TBLPropertyResolverFactory's constructor
 * registers each resolver under its property name in the maps it inherits, and also sets a context
 * resolver.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Every definition built here uses the static factory and the null parent resolver, so all
    /// loader instances produce the same wiring.
    /// </summary>
    public sealed class TBDDefinitionLoader : IDefinitionLoader
    {
        // Methods
        public void Accept(PropDefinitionCollection properties)
        {
            // The list is reset before each definition and then turned into that definition's
            // Attributes array. Nothing is ever added to it, so every definition gets an empty
            // array.
            List<Attribute> attributes;
            // The context resolver comes from the same static factory that every definition below
            // is bound to.
            properties.ContextResolver = m_factory.GetContextResolver();
            // Name and Description are the only definitions in "\Base properties", the only ones
            // that set ShouldSerializeType, and the only ones that carry flags.
            PropDefinition pdef = new PropDefinition("Name", "System.String");
            pdef.DisplayName = "Name";
            pdef.Description = "Name";
            // The converter is named by an assembly-qualified type string, not by a type
            // reference.
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.ShouldSerializeType = "true";
            pdef.Category = @"\Base properties";
            attributes = new List<Attribute>();
            // Three of the four flags are added with empty values. Only SpecificationName has a
            // value: ObjName here and ObjDesc for Description.
            pdef.AddFlag("Specificable", "");
            pdef.AddFlag("SpecificationName", "ObjName");
            pdef.AddFlag("AssertSDTProperty", "");
            pdef.AddFlag("Vallevan", "");
            // The second argument repeats the definition's own name, so renaming a property means
            // changing both strings. The "TBD" key and the trailing false are the same for all six
            // calls.
            pdef.Resolvers.SetResolvers("TBD", "Name", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
            // Built the same way as Name, except for the names and the ObjDesc specification
            // value.
            pdef = new PropDefinition("Description", "System.String");
            pdef.DisplayName = "Description";
            pdef.Description = "Description";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.ShouldSerializeType = "true";
            pdef.Category = @"\Base properties";
            attributes = new List<Attribute>();
            pdef.AddFlag("Specificable", "");
            pdef.AddFlag("SpecificationName", "ObjDesc");
            pdef.AddFlag("AssertSDTProperty", "");
            pdef.AddFlag("Vallevan", "");
            pdef.Resolvers.SetResolvers("TBD", "Description", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
            // The remaining four definitions sit in the "\TBD" category. They have no flags and
            // leave ShouldSerializeType unset.
            pdef = new PropDefinition("TBDObjNamespace", "System.String");
            pdef.DisplayName = "Namespace";
            pdef.Description = "Namespace";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = @"\TBD";
            attributes = new List<Attribute>();
            pdef.Resolvers.SetResolvers("TBD", "TBDObjNamespace", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
            pdef = new PropDefinition("TBDObjType", "System.String");
            pdef.DisplayName = "Type";
            pdef.Description = "Type";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = @"\TBD";
            attributes = new List<Attribute>();
            pdef.Resolvers.SetResolvers("TBD", "TBDObjType", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
            // The value type is an assembly-qualified reference type with a public key token but
            // no version. Its converter name is an empty string rather than a converter type.
            pdef = new PropDefinition("TBDExistingObject", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pdef.DisplayName = "Object";
            pdef.Description = "Object";
            pdef.ConverterTypeName = "";
            pdef.Category = @"\TBD";
            attributes = new List<Attribute>();
            pdef.Resolvers.SetResolvers("TBD", "TBDExistingObject", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
            // The only Boolean property here, so it is also the only one with BooleanConverter.
            pdef = new PropDefinition("TBDIsExternalProgram", "System.Boolean");
            pdef.DisplayName = "Is External Program";
            pdef.Description = "Is External Program";
            pdef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = @"\TBD";
            attributes = new List<Attribute>();
            pdef.Resolvers.SetResolvers("TBD", "TBDIsExternalProgram", m_parentResolver, m_factory, false);
            pdef.Attributes = attributes.ToArray();
            properties.Add(pdef);
        }

        // Fields
        private static IResolverFactory m_factory = new TBDPropertyResolverFactory();
        /// <summary>
        /// Nothing assigns this field, so every SetResolvers call above receives null as the parent
        /// resolver.
        /// </summary>
        private static IParentResolver m_parentResolver = null;
    }

    /// <summary>
    /// Gives each TBL resolver access to resources. The manager field is static in this base, so
    /// all derived resolver classes share one instance.
    /// </summary>
    internal class TBLResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        // Methods
        public ResourceManager GetResourceManager()
        {
            // The manager is created on the first call, using the assembly of the calling
            // instance's runtime type. Later calls from any subclass get that same manager back.
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            return m_ResourceManager;
        }

        // Fields
        private static ResourceManager m_ResourceManager;
    }

    /// <summary>
    /// Rejects empty names, and adds no rules beyond the two comparisons.
    /// </summary>
    internal sealed class TBLNameResolver : TBLResourceResolverBase, IValidResolver, IResolver
    {
        // Methods
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Compare and TypedCompare come from ResolverBase, and a result of 0 is treated as a
            // match. A value matching null, or else one matching "", is reported invalid. Any
            // other value, for example "Customer", returns true.
            if (this.Compare(propertyBag, value, null) == 0)
                return false;
            if (this.TypedCompare(propertyBag, value, "") == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Null is returned rather than an empty array, as in every resolver here without
        /// dependencies.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Declares only a dependency on Name and inherits everything else from the base.
    /// </summary>
    internal sealed class TBLDescriptionResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            // The same static array is returned on every call, so a caller that wrote into it
            // would change it for all callers.
            return m_dependencies;
        }

        // Fields
        private static string[] m_dependencies = new string[] { "Name" };
    }

    /// <summary>
    /// Always read-only and always hidden, whatever the property bag holds.
    /// </summary>
    internal sealed class TBLKeyResolver : TBLResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        // Methods
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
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
    /// Supplies false as the default and hides the property. It returns true along with the value,
    /// as every default resolver in this file does.
    /// </summary>
    internal sealed class TBLDKL_EXTERNALResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        // Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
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
    /// Offers a fixed three-item list, hides the property, and depends on DKL_EXTERNAL.
    /// </summary>
    internal sealed class TBLDKL_CHECK_INTEGRITYResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
    {
        // Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // This default equals the value of the third entry in m_values, so it stays inside the
            // offered list.
            value = "UMPV";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Both lookups are delegated to ResolverBase helpers over the same static list, so the
            // value-to-label mapping lives in one place.
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        /// <summary>
        /// Returns false here and in the cache-level resolver, the only two resolvers with value
        /// lists.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        // Fields
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("0", "False"), new ValuesItem("1", "True"), new ValuesItem("UMPV", "Use Environment property value") };
        /// <summary>
        /// Links this property to DKL_EXTERNAL, in the same way as the external-name resolver.
        /// </summary>
        private static string[] m_dependencies = new string[] { "DKL_EXTERNAL" };
    }

    /// <summary>
    /// Hidden, and also depends on DKL_EXTERNAL.
    /// </summary>
    internal sealed class TBLDKL_EXTERNAL_NAMEResolver : TBLResourceResolverBase, IVisibleResolver, IResolver
    {
        // Methods
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        // Fields
        private static string[] m_dependencies = new string[] { "DKL_EXTERNAL" };
    }

    /// <summary>
    /// Works like the DKL_EXTERNAL resolver: default false, hidden, no dependencies.
    /// </summary>
    internal sealed class TBLDKL_REF_BY_CANDIDATEResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        // Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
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
    /// Hidden, with a default that is a boxed int. The other defaults in this file are strings or
    /// bools.
    /// </summary>
    internal sealed class TBLHelpKeywordResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        // Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The int is boxed into the object out parameter. Comparing it with a string "7" would
            // not match.
            value = 7;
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
    /// This resolver and the following storage-related ones only report no dependencies and rely on
    /// the base class for the rest.
    /// </summary>
    internal sealed class TBLCLUSTERIDXResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLSTOAREAResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLIDXSTOAREAResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLTXTSTOAREAResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLINISIZEResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLFEXTENTResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLNEXTENTResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class TBLTBLMINEXTENTResolver : TBLResourceResolverBase
    {
        // Methods
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Visible, unlike most resolvers here, and offers a four-item list.
    /// </summary>
    internal sealed class TBLCACHE_LEVELResolver : TBLResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        // Methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the string "0", matching the first entry's value. It is not the int
            // 0.
            value = "0";
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        // Fields
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("0", "0. Pretty Often"), new ValuesItem("1", "1. Time to Time"), new ValuesItem("2", "2. Hardly Ever"), new ValuesItem("3", "3. Almost Never") };
    }

    /// <summary>
    /// Only hides the property. It supplies no default.
    /// </summary>
    internal sealed class TBLid_OBJ_TIMESTAMPResolver : TBLResourceResolverBase, IVisibleResolver, IResolver
    {
        // Methods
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
    /// Hidden, with an empty-string default. The OBJECT_METADATA resolver below behaves
    /// identically.
    /// </summary>
    internal sealed class TBLVALLEVAN_METADATAResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        // Methods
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

    internal sealed class TBLOBJECT_METADATAResolver : TBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        // Methods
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

    /// <summary>
    /// Each resolver is registered under its property name in the maps this class inherits from
    /// ResolverFactoryBase.
    /// </summary>
    public sealed class TBLPropertyResolverFactory : ResolverFactoryBase
    {
        // Methods
        public TBLPropertyResolverFactory()
        {
            m_BasicResolvers.Add("Name", new TBLNameResolver());
            // Name gets both a basic resolver and an after-set handler, which sit in separate maps
            // under the same key.
            m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
            // Description's default comes from a custom resolver in its own map, alongside its
            // basic resolver.
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
            m_BasicResolvers.Add("Description", new TBLDescriptionResolver());
            m_BasicResolvers.Add("Key", new TBLKeyResolver());
            m_BasicResolvers.Add("DKL_EXTERNAL", new TBLDKL_EXTERNALResolver());
            m_BasicResolvers.Add("DKL_CHECK_INTEGRITY", new TBLDKL_CHECK_INTEGRITYResolver());
            m_BasicResolvers.Add("DKL_EXTERNAL_NAME", new TBLDKL_EXTERNAL_NAMEResolver());
            m_BasicResolvers.Add("DKL_REF_BY_CANDIDATE", new TBLDKL_REF_BY_CANDIDATEResolver());
            m_BasicResolvers.Add("HelpKeyword", new TBLHelpKeywordResolver());
            m_BasicResolvers.Add("CLUSTERIDX", new TBLCLUSTERIDXResolver());
            m_BasicResolvers.Add("TBLSTOAREA", new TBLTBLSTOAREAResolver());
            m_BasicResolvers.Add("TBLIDXSTOAREA", new TBLTBLIDXSTOAREAResolver());
            m_BasicResolvers.Add("TBLTXTSTOAREA", new TBLTBLTXTSTOAREAResolver());
            m_BasicResolvers.Add("TBLINISIZE", new TBLTBLINISIZEResolver());
            m_BasicResolvers.Add("TBLFEXTENT", new TBLTBLFEXTENTResolver());
            m_BasicResolvers.Add("TBLNEXTENT", new TBLTBLNEXTENTResolver());
            m_BasicResolvers.Add("TBLMINEXTENT", new TBLTBLMINEXTENTResolver());
            m_BasicResolvers.Add("CACHE_LEVEL", new TBLCACHE_LEVELResolver());
            m_BasicResolvers.Add("id_OBJ_TIMESTAMP", new TBLid_OBJ_TIMESTAMPResolver());
            m_BasicResolvers.Add("VALLEVAN_METADATA", new TBLVALLEVAN_METADATAResolver());
            m_BasicResolvers.Add("OBJECT_METADATA", new TBLOBJECT_METADATAResolver());
            // A plain ContextResolverBase is used, with no TBL-specific subclass.
            m_ContextResolver = new ContextResolverBase();
        }
    }
}
