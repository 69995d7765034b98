using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The GAM error texts of this variant: the codes 1 to 62 of GAM.API's domain, and the codes this variant's procedures
	/// add (gamrepositorynewinternal: 115, the repository's row not stored; 170, a namespace in use, named by %1).
	/// </summary>
	public class gxdomaingamerrormessages
	{
		public static string getDescription( IGxContext context ,
		                                     long key )
		{
			if ( key == 115 )
			{
				return "Repository could not be inserted." ;
			}
			if ( key == 170 )
			{
				return "Name space %1 is already used by another repository." ;
			}
			return GAM.API.gxdomaingamerrormessages.getDescription(context, key) ;
		}
	}
}
