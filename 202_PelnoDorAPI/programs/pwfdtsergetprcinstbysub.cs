/*
 * Turns a process instance subject into one instance id with WFData.Find, returning the id as a
 * long together with Find's status code.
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
   /// <summary>Finds a process instance by its subject (the latest one).</summary>
   public class pwfdtsergetprcinstbysub : GXProcedure
   {
      public pwfdtsergetprcinstbysub( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Subject ,
                           out long aP2_ProcessInstanceId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVSubject = aP1_Subject;
         initialize();
         executePrivate();
         aP2_ProcessInstanceId=this.AVProcessInstanceId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // Only the id orders the rows, so among instances sharing the subject the one with the
         // largest prcinstid wins: ids 12 and 40 give 40.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT prcinstid FROM wfprocessinstance WHERE subject = @p0 ORDER BY prcinstid DESC LIMIT 1", AVSubject);
         // WFData.Long converts the found value, matching the long output used for instance ids
         // rather than the int used for definitions.
         AVProcessInstanceId = WFData.Long(id);
      }

      public override void initialize( )
      {
         AVProcessInstanceId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVSubject ;
      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
