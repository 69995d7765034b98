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
   public class pwfdtusrgetwload : GXProcedure
   {
      public pwfdtusrgetwload( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrgetwload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           out long aP1_Load )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Load=this.AVLoad;
      }

      public long executeUdp( string aP0_UserId )
      {
         long aP1_Load;
         execute(aP0_UserId,  out aP1_Load);
         return aP1_Load ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtusrgetwload is not in the workflow engine's programs of this build." );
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
         AVLoad = 0;
      }

      private string AVUserId ;
      private long AVLoad ;
   }

}
