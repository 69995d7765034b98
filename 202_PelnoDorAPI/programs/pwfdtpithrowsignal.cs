/*
 * Answers every call with WFData.NotSupported through the out error code, without reading the
 * instance id or the signal and without touching the database. execute follows the usual pattern:
 * it stores the arguments, lets initialize clear the error code to 0, and then executePrivate
 * overwrites it.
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
   /// <summary>Not written yet (see the README, Left out of the build): answers error 7, NotSupported.</summary>
   public class pwfdtpithrowsignal : GXProcedure
   {
      public pwfdtpithrowsignal( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Signal ,
                           out short aP2_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVSignal = aP1_Signal;
         initialize();
         executePrivate();
         // Callers therefore always receive NotSupported here, never Ok.
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVSignal ;
      private short AVErrCode ;
   }

}
