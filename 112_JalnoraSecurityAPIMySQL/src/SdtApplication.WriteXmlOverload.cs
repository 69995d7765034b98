/*
 * Gives the application data type a three-argument XML write that hands off to its four-argument
 * overload, always passing true.
 */
using System;
using System.Xml.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Encryption;
namespace Jalnora.Security.API.MySQL
{
   public partial class SdtApplication : GxSilentTrnSdt, IRequiresSessionState
   {
   public override void writexml(GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
}
}
