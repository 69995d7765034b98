/*
 * Declares the four margin sides as dependencies of the composite margin, in the order top, left,
 * bottom, right, through one static array shared by every call.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_marginResolver : TableSDClassThemeStyleResourceResolverBase
	{
		#region Dependencies

        private static string[] m_dependencies = new string[] { 
              "sd_margin_top"
            , "sd_margin_left"
            , "sd_margin_bottom"
            , "sd_margin_right"
            , };

        #endregion

       #region IResolver Members

       public string[] GetDependencies()
		{
			return m_dependencies;
		}

       #endregion
  }
}
