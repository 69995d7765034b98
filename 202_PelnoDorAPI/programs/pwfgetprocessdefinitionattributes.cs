/*
 * Returns the extended attributes of one process definition, with an error code. execute stores
 * the inputs, and initialize resets the outputs to an empty collection and 0. executePrivate then
 * fills the outputs, and execute copies both fields to the out parameters. Because the outputs are
 * reset on every call, a reused instance never hands back an earlier result.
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
   /// <summary>Lists the extended attributes of a process definition.</summary>
   public class pwfgetprocessdefinitionattributes : GXProcedure
   {
      public pwfgetprocessdefinitionattributes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_Atts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         aP2_Atts=this.AVAtts;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The instance and work item attribute procedures call the same WFData.Attributes helper
         // with "I" and "W". Here the marker is "P" and the definition id is passed as text, so an
         // int such as 42 goes in as "42".
         AVAtts = WFData.Attributes(context, "P", AVProcessId.ToString());
         // The error code is Ok whatever the helper returns, so a definition without attributes is
         // not reported as NotFound.
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
