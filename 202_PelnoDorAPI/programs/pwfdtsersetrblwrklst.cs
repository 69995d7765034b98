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
         throw new NotSupportedException( "pwfdtsersetrblwrklst is not in the workflow engine's programs of this build." );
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
