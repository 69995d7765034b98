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
   /// <summary>Lists the extended attributes of a work item.</summary>
   public class pwfgetworkitemattributes : GXProcedure
   {
      public pwfgetworkitemattributes( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetworkitemattributes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out IGxCollection aP2_Atts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP2_Atts=this.AVAtts;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out IGxCollection aP2_Atts )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_WorkitemId, out aP2_Atts,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVAtts = WFData.Attributes(context, "W", AVWorkitemId.ToString());
         AVErrCode = WFData.Ok;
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
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVWorkitemId ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
