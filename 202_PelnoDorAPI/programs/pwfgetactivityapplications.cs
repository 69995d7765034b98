/*
 * Lists every application entry of one activity as WFSDTActivityApplication items.
 * WFData.Collection runs the query and maps each row with WFData.ActivityApplication, which is
 * passed in as the mapper. The single-entry lookups use the same mapper.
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
   /// <summary>Lists the applications of an activity.</summary>
   public class pwfgetactivityapplications : GXProcedure
   {
      public pwfgetactivityapplications( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           out IGxCollection aP3_Apps ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         initialize();
         executePrivate();
         aP3_Apps=this.AVApps;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // There is no join with wfapplication here, so entries are listed even when their appguid
         // has no row there. They come ordered by platform, then by application type.
         AVApps = WFData.Collection(context, "WFSDTActivityApplication", WFData.ActivityApplication, "SELECT a.prcdefid, a.taskid, a.appguid, a.platform, a.apptype, a.appversion FROM wftaskapplication a WHERE a.prcdefid = @p0 AND a.taskid = @p1 ORDER BY a.platform, a.apptype", AVProcessDefinitionId, AVActivityId);
         // An empty list still returns WFData.Ok.
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVApps = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private IGxCollection AVApps ;
      private short AVErrCode ;
   }

}
