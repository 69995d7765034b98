/*
 * Returns, for one activity of a process definition and one version of an application, the form
 * fields and the relevant datum each field maps to. execute copies its inputs into fields,
 * initialize resets the outputs, and executePrivate fills them from the wftaskapplicationfield
 * table. execute then copies the outputs back, so the three steps must run in that order.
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
   /// <summary>Lists the relevant data that the fields of an activity's dynamic form show.</summary>
   public class pwfgetactivitydynamicapplicationfieldmappings : GXProcedure
   {
      public pwfgetactivitydynamicapplicationfieldmappings( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           string aP3_ApplicationGuid ,
                           short aP4_ApplicationVersion ,
                           out IGxCollection aP5_Maps ,
                           out short aP6_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVApplicationGuid = aP3_ApplicationGuid;
         this.AVApplicationVersion = aP4_ApplicationVersion;
         initialize();
         executePrivate();
         aP5_Maps=this.AVMaps;
         aP6_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Replaces the untyped collection from initialize with one typed by item name, so callers
         // always get the typed collection. When no rows match, the list stays empty and the error
         // code is still Ok, not NotFound.
         AVMaps = WFData.NewCollection(context, "WFSDTActivityApplication.Field");
         // Each row's columns come back in SELECT order, so r[0], r[1] and r[2] below depend on
         // this column list. ORDER BY fieldguid keeps the field order stable between calls.
         foreach ( object[] r in WFData.Rows(context, "SELECT fieldguid, fieldversion, appdataname FROM wftaskapplicationfield WHERE prcdefid = @p0 AND taskid = @p1 AND appguid = @p2 AND appversion = @p3 ORDER BY fieldguid", AVProcessDefinitionId, AVActivityId, AVApplicationGuid, AVApplicationVersion) )
         {
            SdtWFSDTActivityApplication_Field map = new SdtWFSDTActivityApplication_Field(context);
            map.gxTpr_Guid = WFData.Str(r[0]);
            map.gxTpr_Version = WFData.Short(r[1]);
            // The name of the relevant datum is stored in the Attributeid member.
            map.gxTpr_Attributeid = WFData.Str(r[2]);
            AVMaps.Add(map);
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVMaps = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private string AVApplicationGuid ;
      private short AVApplicationVersion ;
      private IGxCollection AVMaps ;
      private short AVErrCode ;
   }

}
