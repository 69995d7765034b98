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
   public class pwfdtadgettype : GXProcedure
   {
      public pwfdtadgettype( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtadgettype( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DataId ,
                           out string aP1_Type )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Type=this.AVType;
      }

      public string executeUdp( string aP0_DataId )
      {
         string aP1_Type;
         execute(aP0_DataId,  out aP1_Type);
         return aP1_Type ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtadgettype is not in the workflow engine's programs of this build." );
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
         AVType = "";
      }

      private string AVDataId ;
      private string AVType ;
   }

}
