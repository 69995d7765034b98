/*
 * Returns the parameters of an application in their declared order. executePrivate maps each
 * wfapplicationparameter row to a parameter item, field by field, and appends it. execute then
 * hands out the collection and the code.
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
   /// <summary>Lists the parameters of an application.</summary>
   public class pwfgetapplicationparameters : GXProcedure
   {
      public pwfgetapplicationparameters( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_ApplicationGuid ,
                           out IGxCollection aP2_Parms ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVApplicationGuid = aP1_ApplicationGuid;
         initialize();
         executePrivate();
         aP2_Parms=this.AVParms;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVParms = WFData.NewCollection(context, "WFSDTApplication.Parameter");
         // ORDER BY paramindex keeps the list in parameter position order: rows stored with
         // indexes 2, 0, 1 come out as 0, 1, 2. r[0] to r[3] below follow the SELECT column order.
         foreach ( object[] r in WFData.Rows(context, "SELECT paramindex, paramname, paramtype, paraminout FROM wfapplicationparameter WHERE appguid = @p0 ORDER BY paramindex", AVApplicationGuid) )
         {
            SdtWFSDTApplication_Parameter parameter = new SdtWFSDTApplication_Parameter(context);
            parameter.gxTpr_Index = WFData.Short(r[0]);
            parameter.gxTpr_Name = WFData.Str(r[1]);
            parameter.gxTpr_Type = WFData.Str(r[2]);
            parameter.gxTpr_Inout = WFData.Str(r[3]);
            // An unknown GUID gives an empty list with code Ok, not NotFound.
            AVParms.Add(parameter);
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVParms = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVApplicationGuid ;
      private IGxCollection AVParms ;
      private short AVErrCode ;
   }

}
