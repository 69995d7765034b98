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
   public class pwfgetserverpreferences : GXProcedure
   {
      public pwfgetserverpreferences( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetserverpreferences( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out IGxCollection aP0_Settings )
      {
         initialize();
         executePrivate();
         cleanup();
         aP0_Settings=this.AVSettings;
      }

      public IGxCollection executeUdp(  )
      {
         IGxCollection aP0_Settings;
         execute( out aP0_Settings);
         return aP0_Settings ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfgetserverpreferences is not in the workflow engine's programs of this build." );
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
         AVSettings = new GxObjectCollection();
      }

      private IGxCollection AVSettings ;
   }

}
