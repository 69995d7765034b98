using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Not in this engine stand-in (see the README): throws NotSupportedException.</summary>
   public class pwfgeterrmsg : GXProcedure
   {
      public pwfgeterrmsg( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgeterrmsg( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_Code ,
                           string aP1_Language ,
                           out string aP2_Msg )
      {
         this.AVCode = aP0_Code;
         this.AVLanguage = aP1_Language;
         initialize();
         executePrivate();
         cleanup();
         aP2_Msg=this.AVMsg;
      }

      public string executeUdp( short aP0_Code ,
                           string aP1_Language )
      {
         string aP2_Msg;
         execute(aP0_Code, aP1_Language,  out aP2_Msg);
         return aP2_Msg ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfgeterrmsg is not in the workflow engine's programs of this build." );
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVMsg = "";
      }

      private short AVCode ;
      private string AVLanguage ;
      private string AVMsg ;
   }

}
