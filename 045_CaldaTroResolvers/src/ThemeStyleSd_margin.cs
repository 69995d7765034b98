/*
 * Basic resolvers for the composite sd_margin property and its four sides. The composite names the
 * sides as dependencies, while each side names none. Side validity, visibility and after-set
 * handling are attached in the factory.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylesd_marginResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Lists the sides in top, left, bottom, right order. Any side resolvers added later would
		/// need to be named here too if the composite should depend on them.
		/// </summary>
		static string[] m_dependencies = new string[] {"sd_margin_top", "sd_margin_left", "sd_margin_bottom", "sd_margin_right"};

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
	internal sealed class GroupSDClassThemeStylesd_margin_bottomResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_margin_leftResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_margin_rightResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}

	internal sealed class GroupSDClassThemeStylesd_margin_topResolver : GroupSDClassThemeStyleResourceResolverBase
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
