/*
 * Holds the SINGLEIMAGE resolvers for scalable images and fill areas. The scalable image flag is
 * always read-only, while the scalable area, its four edges and the fill area are always hidden.
 * The two area resolvers name the area and its edge properties as dependencies; the edge resolvers
 * declare none.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Returns true regardless of the bag, so the scalable image flag is never editable; no
	/// dependencies.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableImageResolver : SINGLEIMAGEResourceResolverBase, IReadOnlyResolver
	{
		#region Implementation of IReadOnlyResolver

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion Implementation of IReadOnlyResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Hidden in every case; its dependency list covers ScalableArea itself and the four edge
	/// values, tying the area to each of them.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableAreaResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		/// <summary>
		/// Order is area, top, left, right, bottom; the fill area list follows the same order.
		/// </summary>
		private static string[] m_dependencies = new string[]
			{
				"ScalableArea",
				"ScalableAreaTop",
				"ScalableAreaLeft",
				"ScalableAreaRight",
				"ScalableAreaBottom",
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Top edge, hidden whatever the bag holds; unlike the parent area it lists no dependencies.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableAreaTopResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Left edge, hidden in every case and free of dependencies, like the top edge.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableAreaLeftResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Right edge, hidden in every case with no dependencies.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableAreaRightResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Bottom edge, hidden in every case with no dependencies.
	/// </summary>
	internal sealed class SINGLEIMAGEScalableAreaBottomResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}

	/// <summary>
	/// Mirrors the scalable area resolver for FillArea: always hidden and dependent on the fill
	/// area and its four edges.
	/// </summary>
	internal sealed class SINGLEIMAGEFillAreaResolver : SINGLEIMAGEResourceResolverBase, IVisibleResolver
	{
		#region Implementation of IVisibleResolver

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion Implementation of IVisibleResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[]
			{
				"FillArea",
				"FillAreaTop",
				"FillAreaLeft",
				"FillAreaRight",
				"FillAreaBottom",
			};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
