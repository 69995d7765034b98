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
   /// <summary>Sets the session's autorebuild flag.</summary>
   public class pwfdtsersetrblwrklst : GXProcedure
   {
      public pwfdtsersetrblwrklst( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtsersetrblwrklst( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           short aP1_Autorebuild )
      {
         this.AVSession = aP0_Session;
         this.AVAutorebuild = aP1_Autorebuild;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfsession SET autorebuild = @p0 WHERE sessionid = @p1", AVAutorebuild, AVSession);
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

      private string AVSession ;
      private short AVAutorebuild ;
   }

}
