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
   /// <summary>Sets the password of a user.</summary>
   public class pwfdtusrsetpassword : GXProcedure
   {
      public pwfdtusrsetpassword( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrsetpassword( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Password )
      {
         this.AVUserId = aP0_UserId;
         this.AVPassword = aP1_Password;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfuser SET password = @p0 WHERE userid = @p1", AVPassword, AVUserId);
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
      }

      private string AVUserId ;
      private string AVPassword ;
   }

}
