/*
 * Links a stored document to a process instance. AVArg, in the form "id@version", is split and
 * parsed, the named version must exist in wfdocument, and then a row for the instance and document
 * id is written to wfinstancedocument. A missing version returns NotFound; otherwise the result is
 * Ok.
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
   /// <summary>Shares a document instance ("id@version") with another process instance.</summary>
   public class pwfdtdishare : GXProcedure
   {
      public pwfdtdishare( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Arg ,
                           long aP1_ProcessInstanceId ,
                           out short aP2_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // AVArg must have the form "id@version". Without an '@', doc[1] is out of range, and a
         // non-numeric part makes Parse throw FormatException. Malformed input therefore ends in
         // an exception rather than an error code.
         string[] doc = AVArg.Split('@');
         long id = long.Parse(doc[0]);
         int version = int.Parse(doc[1]);
         // The check needs the exact version, even though only the id is stored below.
         if ( ! WFData.Exists(context, "SELECT 1 FROM wfdocument WHERE docid = @p0 AND docversion = @p1", id, version) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the document id is written, so the link covers the document, not one version.
         // REPLACE INTO writes the row again instead of failing when a row with the same key
         // exists, so sharing twice still returns Ok.
         WFData.Execute(context, "REPLACE INTO wfinstancedocument (prcinstid, docid) VALUES (@p0, @p1)", AVProcessInstanceId, id);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVArg ;
      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
