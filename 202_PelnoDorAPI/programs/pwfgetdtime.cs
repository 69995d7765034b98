/*
 * Reads a relevant datum of a process instance and turns its stored text into a DateTime with a
 * time part. It works like pwfgetdate but parses with WFData.DateTimeFormat. The ref parameters
 * are copied in and back, so a failed read leaves the caller's value.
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
   /// <summary>Reads a relevant datum of a process instance as a date-time (its stored text: WFData.GetAppData).</summary>
   public class pwfgetdtime : GXProcedure
   {
      public pwfgetdtime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref long aP0_ProcessInstanceId ,
                           ref string aP1_Name ,
                           ref DateTime aP2_Value ,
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
         string text;
         AVErrCode = WFData.GetAppData(context, AVProcessInstanceId, AVName, out text);
         if ( AVErrCode == WFData.Ok )
         {
            // Empty text gives DateTime.MinValue. Any other text must match WFData.DateTimeFormat
            // exactly under the invariant culture, or ParseExact throws FormatException. execute
            // then ends before copying anything back, so even the code stays as the caller passed
            // it.
            AVValue = text.Length == 0 ? DateTime.MinValue : DateTime.ParseExact(text, WFData.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
         }
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private DateTime AVValue ;
      private short AVErrCode ;
   }

}
