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
   public class pwfdtadgetvaluebyindex : GXProcedure
   {
      public pwfdtadgetvaluebyindex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtadgetvaluebyindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DataId ,
                           short aP1_Index ,
                           out string aP2_Value )
      {
         this.AVDataId = aP0_DataId;
         this.AVIndex = aP1_Index;
         initialize();
         executePrivate();
         cleanup();
         aP2_Value=this.AVValue;
      }

      public string executeUdp( string aP0_DataId ,
                           short aP1_Index )
      {
         string aP2_Value;
         execute(aP0_DataId, aP1_Index,  out aP2_Value);
         return aP2_Value ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtadgetvaluebyindex is not in the workflow engine's programs of this build." );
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
         AVValue = "";
      }

      private string AVDataId ;
      private short AVIndex ;
      private string AVValue ;
   }

}
