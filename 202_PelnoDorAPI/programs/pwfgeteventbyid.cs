/*
 * Reads one event by id from wfevent. The selected columns come from WFData.EventColumns and
 * WFData.Event builds the result, so the two must stay in step. A missing id returns the empty
 * event from initialize with NotFound.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Reads an event.</summary>
   public class pwfgeteventbyid : GXProcedure
   {
      public pwfgeteventbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_EvntId ,
                           out SdtWFSDTEvents_WFSDTEvent aP2_Event ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVEvntId = aP1_EvntId;
         initialize();
         executePrivate();
         aP2_Event=this.AVEvent;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The column list is joined into the SQL text, while the event id travels only as the
         // parameter @p0.
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.EventColumns + " FROM wfevent WHERE eventid = @p0", AVEvntId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         AVEvent = WFData.Event(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVEvent = new SdtWFSDTEvents_WFSDTEvent(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVEvntId ;
      private SdtWFSDTEvents_WFSDTEvent AVEvent ;
      private short AVErrCode ;
   }

}
