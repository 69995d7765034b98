using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.GXplorer.Common.UserTypes
{
	/// <summary>
	/// Wrapper para soportar multivalor o multicondición de todos los gxuserertypes internos, por ejemplo gxui_tableelement, gxui_globalstyle, gxuilayout
	/// </summary>
	public class GenericGxUserType : GxUserType
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GenericGxUserType():base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="context">Contexto de genexus</param>
		public GenericGxUserType(IGxContext context)
		{
		}
	}
}
