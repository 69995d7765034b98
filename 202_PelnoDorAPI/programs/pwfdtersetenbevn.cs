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
   public class pwfdtersetenbevn : GXProcedure
   {
      public pwfdtersetenbevn( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtersetenbevn( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           short aP1_Enable )
      {
         this.AVSession = aP0_Session;
         this.AVEnable = aP1_Enable;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtersetenbevn is not in the workflow engine's programs of this build." );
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
      private short AVEnable ;
   }

}
