/*
 * Returns the extended attributes of one process instance and always reports Ok. It runs the same
 * store, reset, fill and copy cycle as the definition attribute procedure and differs only in the
 * marker and the id type.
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
   /// <summary>Lists the extended attributes of a process instance.</summary>
   public class pwfgetprocessinstanceattributes : GXProcedure
   {
      public pwfgetprocessinstanceattributes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Atts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Atts=this.AVAtts;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The marker is "I". The long id is turned into text, so instance 1234567890123 is passed
         // as "1234567890123". The error code is set to Ok regardless of how many attributes come
         // back.
         AVAtts = WFData.Attributes(context, "I", AVProcessInstanceId.ToString());
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
