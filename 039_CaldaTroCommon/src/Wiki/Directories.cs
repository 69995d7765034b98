/*
 * Gives the two wiki folders under the common application data path, each with a trailing
 * backslash: WikiPages for rendered pages and its Resources subfolder for images and files.
 */
namespace CaldaTro.Common.Wiki
{
    /// <summary>
    /// Clase encargada de resolver la ruta de tabs y recursos de pagina
    /// </summary>
    public class Directories 
    {
		public static string BrowseDirectory
		{
			get
			{
                return Jalnora.Common.Helpers.IO.PathHelper.CommonAppDataPath + @"\WikiPages\";
			}
		}

		public static string ResourcesDirectory
		{
			get
			{
                return Jalnora.Common.Helpers.IO.PathHelper.CommonAppDataPath + @"\WikiPages\Resources\";
			}
		}
    }
}
