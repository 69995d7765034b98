using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Reads a relevant datum of a process instance as a text (stored as text: numbers invariant, dates yyyy-MM-dd, date-times yyyy-MM-dd HH:mm:ss).</summary>
   public class pwfgetchar : GXProcedure
   {
      public pwfgetchar( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref long aP0_ProcessInstanceId ,
                           ref string aP1_Name ,
                           ref string aP2_Value ,
                           ref short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVName = aP1_Name;
         this.AVValue = aP2_Value;
         this.AVErrCode = aP3_ErrCode;
         initialize();
         executePrivate();
         aP0_ProcessInstanceId=this.AVProcessInstanceId;
         aP1_Name=this.AVName;
         aP2_Value=this.AVValue;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object value = WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 ORDER BY appdataindex LIMIT 1", AVProcessInstanceId, AVName);
         if ( value == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         string text = WFData.Str(value).Trim();
         AVValue = text;
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private string AVValue ;
      private short AVErrCode ;
   }

}
