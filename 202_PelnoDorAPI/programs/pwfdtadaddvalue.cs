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
   public class pwfdtadaddvalue : GXProcedure
   {
      public pwfdtadaddvalue( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtadaddvalue( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DataId ,
                           string aP1_Value )
      {
         this.AVDataId = aP0_DataId;
         this.AVValue = aP1_Value;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtadaddvalue is not in the workflow engine's programs of this build." );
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

      private string AVDataId ;
      private string AVValue ;
   }

}
