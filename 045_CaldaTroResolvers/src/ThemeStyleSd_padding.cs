/*
 * Basic resolvers for the composite sd_padding property and its four sides. The composite names
 * its dependencies in a static array, while each side names none. As with margins, validity,
 * visibility and after-set handling for the sides come from the factory.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylesd_paddingResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Five entries: sd_padding itself first, then the sides in top, left, right, bottom order.
		/// This differs from the order used for sd_margin.
		/// </summary>
		static string[] m_dependencies = new string[] { "sd_padding", "sd_padding_top", "sd_padding_left", "sd_padding_right", "sd_padding_bottom" };

		#region IResolver members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Each side class only reports a null dependency list and relies on the shared length
	/// resolvers registered for it.
	/// </summary>
	internal sealed class GroupSDClassThemeStylesd_padding_bottomResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_padding_leftResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_padding_rightResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_padding_topResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}
}
