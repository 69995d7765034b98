/*
 * Links an existing organizational unit, given as definition@name, to a process instance in
 * wfinstancerestriction. No session is needed. The unit string is split on '@' and checked against
 * wfrestriction before the link is written.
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
   /// <summary>Assigns an organizational unit ("definition@name") to a process instance (the worklists are read when asked, so there is nothing to rebuild).</summary>
   public class pwfdtpiaddrst : GXProcedure
   {
      public pwfdtpiaddrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Rst ,
                           short aP2_Rebuild ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVRst = aP1_Rst;
         this.AVRebuild = aP2_Rebuild;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Split breaks on every '@'. For example, "Sales@North" gives ["Sales","North"]; any text
         // after a second '@' is ignored, because only the first two parts are used.
         string[] unit = AVRst.Split('@');
         // Without an '@' there is only one part, and the length test stops unit[1] from being
         // read. A well-formed unit that does not exist also gives NotFound.
         if ( unit.Length < 2 || ! WFData.Exists(context, "SELECT 1 FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", unit[0], unit[1]) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // REPLACE INTO replaces any row that clashes on a unique key instead of failing, so
         // assigning the same unit twice still ends in Ok.
         WFData.Execute(context, "REPLACE INTO wfinstancerestriction (prcinstid, rstdefname, rstvalue) VALUES (@p0, @p1, @p2)", AVProcessInstanceId, unit[0], unit[1]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVRst ;
      private short AVRebuild ;
      private short AVErrCode ;
   }

}
