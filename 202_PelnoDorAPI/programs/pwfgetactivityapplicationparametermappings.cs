/*
 * Lists, in parameter order, which relevant-data item feeds each parameter of one application of
 * an activity. Each row of wftaskapplicationparameter becomes an
 * SdtWFSDTActivityApplication_Parameter, added to a collection created by WFData.NewCollection.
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
   /// <summary>Lists the relevant data that an activity passes to its application's parameters.</summary>
   public class pwfgetactivityapplicationparametermappings : GXProcedure
   {
      public pwfgetactivityapplicationparametermappings( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           string aP3_ApplicationGuid ,
                           out IGxCollection aP4_Maps ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVApplicationGuid = aP3_ApplicationGuid;
         initialize();
         executePrivate();
         aP4_Maps=this.AVMaps;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // This replaces the collection made in initialize with one typed by the item name
         // "WFSDTActivityApplication.Parameter".
         AVMaps = WFData.NewCollection(context, "WFSDTActivityApplication.Parameter");
         // ORDER BY paramindex keeps the collection in parameter order: indexes 2, 1 and 3, stored
         // in any order, come out as 1, 2, 3.
         foreach ( object[] r in WFData.Rows(context, "SELECT paramindex, appdataname FROM wftaskapplicationparameter WHERE prcdefid = @p0 AND taskid = @p1 AND appguid = @p2 ORDER BY paramindex", AVProcessDefinitionId, AVActivityId, AVApplicationGuid) )
         {
            SdtWFSDTActivityApplication_Parameter map = new SdtWFSDTActivityApplication_Parameter(context);
            // Column 0 is paramindex, and column 1 is appdataname, which goes into Attributeid.
            map.gxTpr_Index = WFData.Short(r[0]);
            map.gxTpr_Attributeid = WFData.Str(r[1]);
            AVMaps.Add(map);
         }
         // An application with no mappings gives an empty collection and still returns WFData.Ok,
         // so NotFound never comes from this procedure.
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
      private IGxCollection AVMaps ;
      private short AVErrCode ;
   }

}
