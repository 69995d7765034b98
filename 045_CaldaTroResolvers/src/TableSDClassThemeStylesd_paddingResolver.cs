/*
 * Declares sd_padding and its four sides as dependencies, with the sides in the order top, left,
 * right, bottom, through one static array shared by every call.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_paddingResolver : TableSDClassThemeStyleResourceResolverBase
	{
		#region Dependencies

        private static string[] m_dependencies = new string[] { 
              "sd_padding"
            , "sd_padding_top"
            , "sd_padding_left"
            , "sd_padding_right"
            , "sd_padding_bottom"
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
