/*
 * Resolvers for a form image element's properties, sharing a resource-manager base with the form
 * group resolvers. Most of them hide a property, give it a fixed default, or gate it on UserMode
 * read from the context. LockAspectRatio instead reads AutoResize through TypedCompare and lists
 * it as a dependency. ImageWidth and ImageHeight list Image as their dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Gives every FORMIMG resolver access to the same ResourceManager.
	/// </summary>
	internal class FORMIMGResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all subclasses share one instance, built lazily in GetResourceManager.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}
	
	sealed internal class FORMIMGHelpKeywordResolver : FORMIMGResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// HelpKeyword defaults to 72 and is always hidden.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 72;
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
	
	sealed internal class FORMIMGFormTypeResolver : FORMIMGResourceResolverBase, IVisibleResolver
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
	sealed internal class FORMIMGNameResolver : FORMIMGResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	sealed internal class FORMIMGTagResolver : FORMIMGResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	
	sealed internal class FORMIMGImageResolver : FORMIMGResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}
	/// <summary>
	/// Always hidden. Its one dependency is Image, and ImageHeight below has the same setup.
	/// </summary>
	sealed internal class FORMIMGImageWidthResolver : FORMIMGResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "Image" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed internal class FORMIMGImageHeightResolver : FORMIMGResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "Image" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed internal class FORMIMGLockAspectRatioResolver : FORMIMGResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "AutoResize" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only while AutoResize compares equal to true, the property listed in
			// m_dependencies. The default value of true applies in both cases.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	sealed internal class FORMIMGStretchResolver : FORMIMGResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	/// <summary>
	/// FromDefault and FromStyle both default to false and are always hidden.
	/// </summary>
	sealed internal class FORMIMGFromDefaultResolver : FORMIMGResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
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
	sealed internal class FORMIMGFromStyleResolver : FORMIMGResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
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
	sealed internal class FORMIMGvisibleResolver : FORMIMGResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Uses the same rule as FORMGRPvisibleResolver: UserMode 0, or idIsSDControl true
			// together with UserMode 1.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || (TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
