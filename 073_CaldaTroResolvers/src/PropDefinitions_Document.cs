/*
 * Supplies the per-property resolvers that DocumentPropertyResolverFactory registers for a
 * document's properties. Each one derives from a shared base that hands out a single lazily
 * created ResourceManager. Behaviour comes from small interfaces: IDefaultResolver gives a fixed
 * default, IValuesResolver gives a fixed list of allowed values, and IVisibleResolver hides a
 * property. GetDependencies returns the property names a resolver lists, or null; only Description
 * lists one, "Name". None of these resolvers reads the property bag it is given.
 */
namespace CaldaTro.Resolvers
{
    using System.Collections.Generic;
    using System.Resources;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Common.Framework;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Helpers.Errors;
    using CaldaTro.Common.Parts;
    using CaldaTro.Common.Objects;
    using CaldaTro.Common.Errors;
    using CaldaTro.Common.Resolvers;
    using CaldaTro.Common.Domains;
    using Jalnora.Architecture.Common.Resolvers;
    using CaldaTro.Common;

    //---------------------------------------------------------------------
    // Document: resource resolver base
    //---------------------------------------------------------------------
    internal class DocumentResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static in a non-generic base class, so one instance is shared by all the document
        /// resolvers rather than one per derived class.
        /// </summary>
        private static ResourceManager m_ResourceManager;

        public ResourceManager GetResourceManager()
        {
            // Created on the first request and returned unchanged on every later call.
            if (m_ResourceManager == null)
            {
                // GetType() returns the runtime derived type. Every resolver derived here lives in
                // this same assembly, so the resources are looked up there under this base name.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    //---------------------------------------------------------------------
    // Document: Name resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentNameResolver : DocumentResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Always sets an empty string and returns true, the same default the definition loader
        /// gives Name.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: Description resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentDescriptionResolver : DocumentResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Description is the only document resolver that lists a dependency; it names Name. The
        /// array is static and shared by every call.
        /// </summary>
        private static string[] m_dependencies = new string[] { "Name" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFDocType resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFDocTypeResolver : DocumentResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Returns the string "100", the same default as in the definition loader. It is also one
        /// of the entries of m_values.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "100";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IValuesResolver Members

        /// <summary>
        /// Entries are not in numeric order of their codes, and GetValues returns them exactly in
        /// this order, so the array order is the list order callers get.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("1","MS Word"),
 			new ValuesItem("2","MS Excel"),
			new ValuesItem("3","MS Power Point"),
			new ValuesItem("20","Pdf"),
 			new ValuesItem("31","OO Text Document"),
			new ValuesItem("32","OO Spreadsheet"),
			new ValuesItem("33","OO Presentation"),
			new ValuesItem("41","Star Writer"),
			new ValuesItem("42","Star Calc"),
			new ValuesItem("43","Star Impress"),
			new ValuesItem("60","Image GIF"),
			new ValuesItem("61","Image JPEG"),
			new ValuesItem("62","Image BMP"),
			new ValuesItem("50","Text"),
			new ValuesItem("51","XML"),
			new ValuesItem("70","Zip File"),
			new ValuesItem("71","XPZ File"),
			new ValuesItem("100","Other"),
		};

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both lookup directions go through ResolverBase helpers over this same table, so adding
        /// one entry to m_values covers both.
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
        /// Returns false for every bag.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        #endregion // IValuesResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFDocBasedOnTpl resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFDocBasedOnTplResolver : DocumentResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The default false matches the definition loader's default for PWFDocBasedOnTpl.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IVisibleResolver Members

        /// <summary>
        /// Returns false whatever the bag holds, so the property stays hidden even though it has a
        /// default.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion // IVisibleResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFDocTpl resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFDocTplResolver : DocumentResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Adds no default, values or visibility rule. Its visibility is not tied to
        /// PWFDocBasedOnTpl in this code.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFDocFullTextSearch resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFDocFullTextSearchResolver : DocumentResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Returns the boxed bool false, matching the loader's default for full text search.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFDocDigSigReq resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFDocDigSigReqResolver : DocumentResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Returns the boxed bool false, matching the loader's default for the signature flag.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // Document: PWFOnActionPerformed resolver
    //---------------------------------------------------------------------
    internal sealed class DocumentPWFOnActionPerformedResolver : DocumentResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Only reports no dependencies. The event handler list gets no default, values or
        /// visibility rule here.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }
}
