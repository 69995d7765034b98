/*
 * Finds the application entry of one activity by the application name stored in
 * wfapplication.appname. It maps the first matching row to an SdtWFSDTActivityApplication with
 * WFData.ActivityApplication. It differs from pwfgetactivityapplication only in its WHERE clause,
 * where the name takes the place of platform and type.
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
   /// <summary>Reads the application of an activity by the application's name.</summary>
   public class pwfgetactivityapplicationbyname : GXProcedure
   {
      public pwfgetactivityapplicationbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           string aP3_Name ,
                           out SdtWFSDTActivityApplication aP4_App ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVName = aP3_Name;
         initialize();
         executePrivate();
         aP4_App=this.AVApp;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The join is needed because the name is held in wfapplication, not in wftaskapplication.
         // If one application has entries for several platforms or types, all of them match; the
         // query has no ORDER BY, so which one becomes rows[0] is left to the database.
         List<object[]> rows = WFData.Rows(context, "SELECT a.prcdefid, a.taskid, a.appguid, a.platform, a.apptype, a.appversion FROM wftaskapplication a JOIN wfapplication p ON p.appguid = a.appguid WHERE a.prcdefid = @p0 AND a.taskid = @p1 AND p.appname = @p2", AVProcessDefinitionId, AVActivityId, AVName);
         if ( rows.Count == 0 )
         {
            // The output stays the empty object made in initialize.
            AVErrCode = WFData.NotFound;
            return;
         }
         AVApp = WFData.ActivityApplication(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVApp = new SdtWFSDTActivityApplication(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private string AVName ;
      private SdtWFSDTActivityApplication AVApp ;
      private short AVErrCode ;
   }

}
