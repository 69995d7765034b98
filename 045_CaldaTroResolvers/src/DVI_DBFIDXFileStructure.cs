/*
 * Holds the resolvers for the DBF/IDX dataview index. A base class lazily creates one static
 * ResourceManager that all the resolvers share. HelpKeyword is a hidden property with a fixed
 * default. NAME and LOC add nothing to the base behaviour.
 */
using System.Reflection;
using System.Resources;
using System.Drawing.Design;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    [CategoryOrder("General", 0)]
    [CategoryOrder("Package", 1)]
    [CategoryOrder("Design", 2)]
    [CategoryOrder("Lock", 90)]
    [CategoryOrder("Events", 90)]
    [CategoryOrder("WebParts", 90)]
    [CategoryOrder("Associations", 90)]
    [CategoryOrder("", 100)]
    [CategoryOrder("\\Dataview index", 101)]
    [CategoryOrder("\\Dataview index\\Common properties", 102)]
    [CategoryOrder("Deploy", 103)]
    [CategoryOrder("Misc", 200)]
    internal class DVI_DBFIDXResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        /// <summary>
        /// Static, so it is shared by every subclass. It is null until first requested.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        /// <summary>
        /// Builds the "CaldaTro.Resolvers.Resources" manager once, from the runtime type's
        /// assembly, and caches it.
        /// </summary>
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
            }
            return m_ResourceManager;
        }
	}

	#region Datavw_Property_DVI_DBFIDX_HelpKeyword

	/// <summary>
	/// The help interceptor is attached by type-name string.
	/// </summary>
	[ResolverClass(typeof(DVI_DBFIDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	[Interceptor("CaldaTro.Interceptors.HelpInterceptor")]
	internal sealed class DVI_DBFIDXHelpKeywordResolver : DVI_DBFIDXResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		/// <summary>
		/// Returns true with the fixed default 47. This number is distinct from the other index
		/// types in this document.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 47;
			return true;
		}

		/// <summary>
		/// Hides HelpKeyword for any property bag.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DBFIDX_NAME

	[ResolverClass(typeof(DVI_DBFIDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DBFIDXNAMEResolver : DVI_DBFIDXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_DBFIDX_LOC

	/// <summary>
	/// LOC declares no dependencies and otherwise relies entirely on the shared base.
	/// </summary>
	[ResolverClass(typeof(DVI_DBFIDXResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_DBFIDXLOCResolver : DVI_DBFIDXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion

}
