/*
 * Reads one stored value of a named data item of a process instance from wfappdata. When the item
 * holds several indexed values, only the one with the lowest appdataindex is returned.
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
   /// <summary>Gives the (first) value of a relevant datum of a process instance.</summary>
   public class pwfdtpigetappdatabyname : GXProcedure
   {
      public pwfdtpigetappdatabyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Name ,
                           out string aP2_Val ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_Val=this.AVVal;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // ORDER BY appdataindex together with LIMIT 1 picks the lowest index. For example, if
         // there are values at indexes 2 and 0, the value at index 0 is returned.
         object value = WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 ORDER BY appdataindex LIMIT 1", AVProcessInstanceId, AVName);
         // A null result means there is no row for this instance and name, which gives NotFound.
         AVErrCode = value == null ? WFData.NotFound : WFData.Ok;
         // The value is converted even when nothing was found, so callers should check the error
         // code first.
         AVVal = WFData.Str(value);
      }

      public override void initialize( )
      {
         AVVal = "";
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private string AVVal ;
      private short AVErrCode ;
   }

}
