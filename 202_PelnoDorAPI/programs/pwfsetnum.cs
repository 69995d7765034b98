using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Writes a relevant datum of a process instance from a number (stored as text, as the pwfget* programs read it); the datum must be declared by the instance's process definition.</summary>
   public class pwfsetnum : GXProcedure
   {
      public pwfsetnum( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref long aP0_ProcessInstanceId ,
                           ref string aP1_Name ,
                           ref decimal aP2_Value ,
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
         if ( ! WFData.Exists(context, "SELECT 1 FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", AVProcessInstanceId, AVName) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         string old = WFData.Str(WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex = 0", AVProcessInstanceId, AVName));
         string text = AVValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
         WFData.Execute(context, "REPLACE INTO wfappdata (prcinstid, appdataname, appdataindex, appdatavalue) VALUES (@p0, @p1, 0, @p2)", AVProcessInstanceId, AVName, text);
         WFData.LogEvent(context, WFData.EventDataChange, AVProcessInstanceId.ToString(), 1, AVName, "", old, text);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private decimal AVValue ;
      private short AVErrCode ;
   }

}
