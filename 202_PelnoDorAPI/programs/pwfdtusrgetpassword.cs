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
   public class pwfdtusrgetpassword : GXProcedure
   {
      public pwfdtusrgetpassword( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrgetpassword( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           out string aP1_Password )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Password=this.AVPassword;
      }

      public string executeUdp( string aP0_UserId )
      {
         string aP1_Password;
         execute(aP0_UserId,  out aP1_Password);
         return aP1_Password ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtusrgetpassword is not in the workflow engine's programs of this build." );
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
         AVPassword = "";
      }

      private string AVUserId ;
      private string AVPassword ;
   }

}
