/*
 * Exposes two language identifiers as mutable static integer fields.
 */
namespace Jalnora.Aldanix.Utils
{
   public static class LanguageTypes
   {
      public static int JAVA = 12;
      public static int CSHARP = 15;
   }
}
