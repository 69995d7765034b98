using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The hash of a text (a user's GUID and password) by the named password encryption: "sh5" is SHA-512 (the hash the
   /// other variants' gamhash take); another name is taken as the hash algorithm's own name. The text form has no line breaks.
   /// </summary>
   public class gamhash : GXProcedure
   {
      public gamhash( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamhash( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Encryption ,
                           string aP1_String ,
                           out string aP2_StringHash )
      {
         this.AV8Encryption = aP0_Encryption;
         this.AV9String = aP1_String;
         this.AV10StringHash = "" ;
         initialize();
         executePrivate();
         aP2_StringHash=this.AV10StringHash;
      }

      void executePrivate( )
      {
         AV11HashAlg = new SdtCryptographicHash(context);
         AV11HashAlg = AV11HashAlg.create((StringUtil.StrCmp(StringUtil.Trim( AV8Encryption), "sh5") == 0) ? "SHA512" : StringUtil.Trim( AV8Encryption));
         AV10StringHash = AV11HashAlg.computehash(AV9String);
         AV10StringHash = StringUtil.StringReplace( AV10StringHash, StringUtil.Chr( 13), "");
         AV10StringHash = StringUtil.StringReplace( AV10StringHash, StringUtil.Chr( 10), "");
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV8Encryption ;
      private string AV9String ;
      private string AV10StringHash ;
      private SdtCryptographicHash AV11HashAlg ;
   }
}
