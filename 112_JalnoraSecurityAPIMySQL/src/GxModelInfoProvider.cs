/*
 * Returns this namespace's name as a fixed string through a static method.
 */
namespace Jalnora.Security.API.MySQL
{
   public  class GxModelInfoProvider
   {
      public static string GetNamespaceName( )
      {
         return "Jalnora.Security.API.MySQL";
      }

   }

}
