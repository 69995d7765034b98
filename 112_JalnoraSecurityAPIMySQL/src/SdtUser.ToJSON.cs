/*
 * Gives SdtUser a parameterless ToJSON override that delegates to ToJSON(true).
 */
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
		public override void ToJSON( )
		{
			 ToJSON(true) ;
		}

   }
}
