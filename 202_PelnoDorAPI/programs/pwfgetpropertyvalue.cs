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
   /// <summary>Not in this engine stand-in (see the README): answers NotSupported.</summary>
   public class pwfgetpropertyvalue : GXProcedure
   {
      public pwfgetpropertyvalue( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetpropertyvalue( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           string aP2_PropertyName ,
                           out string aP3_Value ,
                           out short aP4_ErrCode )
      {
         this.AVProcessDefinitionId = aP0_ProcessDefinitionId;
         this.AVActivityId = aP1_ActivityId;
         this.AVPropertyName = aP2_PropertyName;
         initialize();
         executePrivate();
         cleanup();
         aP3_Value=this.AVValue;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           string aP2_PropertyName ,
                           out string aP3_Value )
      {
         short aP4_ErrCode;
         execute(aP0_ProcessDefinitionId, aP1_ActivityId, aP2_PropertyName, out aP3_Value,  out aP4_ErrCode);
         return aP4_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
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
         AVErrCode = 0;
      }

      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private string AVPropertyName ;
      private string AVValue ;
      private short AVErrCode ;
   }

}
