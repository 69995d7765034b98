/*
 * Finds the application entry of one activity for a given platform and application type. It maps
 * the first matching row to an SdtWFSDTActivityApplication with WFData.ActivityApplication. The
 * six columns read match those in pwfgetactivityapplicationbyname and pwfgetactivityapplications,
 * which use the same mapper.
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
   /// <summary>Reads the application of an activity for a platform and type.</summary>
   public class pwfgetactivityapplication : GXProcedure
   {
      public pwfgetactivityapplication( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           string aP3_Platform ,
                           string aP4_Type ,
                           out SdtWFSDTActivityApplication aP5_App ,
                           out short aP6_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVPlatform = aP3_Platform;
         this.AVType = aP4_Type;
         initialize();
         executePrivate();
         aP5_App=this.AVApp;
         aP6_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Because of the join with wfapplication, an entry whose appguid has no row there is not
         // found here, even though pwfgetactivityapplications, which has no join, lists it.
         // Platform and type must both match the given values.
         List<object[]> rows = WFData.Rows(context, "SELECT a.prcdefid, a.taskid, a.appguid, a.platform, a.apptype, a.appversion FROM wftaskapplication a JOIN wfapplication p ON p.appguid = a.appguid WHERE a.prcdefid = @p0 AND a.taskid = @p1 AND a.platform = @p2 AND a.apptype = @p3", AVProcessDefinitionId, AVActivityId, AVPlatform, AVType);
         if ( rows.Count == 0 )
         {
            // The output stays the empty object made in initialize.
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the first row is used if several match.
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
      private string AVPlatform ;
      private string AVType ;
      private SdtWFSDTActivityApplication AVApp ;
      private short AVErrCode ;
   }

}
