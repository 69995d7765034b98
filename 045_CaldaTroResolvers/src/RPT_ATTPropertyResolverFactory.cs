/*
 * Resolvers for RPT_ATT properties, all deriving from a base that lazily creates a shared
 * ResourceManager. Most of them only fix a default value and hide their property. ControlName
 * becomes read-only depending on AttNumDim and BaseAttType, and is applicable only in UserMode 1.
 * AttID is applicable in any UserMode except 0.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	internal class RPT_ATTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		public System.Resources.ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		/// <summary>
		/// Static in this base class, so it is separate from the HTMLWEBCOMP base's field but
		/// shared by every RPT_ATT resolver.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	}

	internal sealed class RPT_ATTRPT_TEXT_MODEResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTRPT_INTERNAL_NAMEResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTRPT_IDResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A constant default of 1, returned without reading the property bag.
			value = 1;
			return true;
		}

		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTRPT_VISIBLEResolver : RPT_ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTControlNameResolver : RPT_ATTResourceResolverBase, IReadOnlyResolver, IApplyResolver
	{
		/// <summary>
		/// Names the two property-bag values that IsReadOnly compares.
		/// </summary>
		private static string[] m_dependencies = {"AttNumDim", "BaseAttType", };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only when AttNumDim equals the string "0" and BaseAttType is none of 254, 252
			// or 251. For example, AttNumDim "0" with BaseAttType 10 is read-only, while
			// BaseAttType 252, or AttNumDim "1", leaves it editable. AttNumDim is compared with a
			// string, but BaseAttType is compared with integers.
			if((TypedCompare(propertyBag, "AttNumDim", "0") == 0
				&& TypedCompare(propertyBag, "BaseAttType", 254) != 0) 
				&& TypedCompare(propertyBag, "BaseAttType", 252) != 0
				&& TypedCompare(propertyBag, "BaseAttType", 251) != 0)
			{
				return true;
			}
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when the context UserMode compares equal to 1.
			if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
			return false;
		}

		public new string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class RPT_ATTAttIDResolver : RPT_ATTResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The inverse test: applicable for every UserMode other than 0.
			if(TypedCompareFromContext(propertyBag, "UserMode", 0) != 0)
			{
				return true;
			}
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTAttTypeResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Hidden unconditionally; like the other resolvers that only implement IVisibleResolver,
		/// it sets no default or read-only rule.
		/// </summary>
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTBaseAttTypeResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTPROP_EXT_BASE_ATT_COLLECTIONResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class RPT_ATTAttNameResolver : RPT_ATTResourceResolverBase, IVisibleResolver
	{
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
}
