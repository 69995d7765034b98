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
   /// <summary>Gives the password of a user.</summary>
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
         AVPassword = WFData.Str(WFData.Scalar(context, "SELECT password FROM wfuser WHERE userid = @p0", AVUserId));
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
