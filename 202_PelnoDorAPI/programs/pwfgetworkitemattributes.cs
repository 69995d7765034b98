/*
 * Returns the extended attributes of one work item and always reports Ok, through the same
 * WFData.Attributes helper the definition and instance procedures use.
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
   /// <summary>Lists the extended attributes of a work item.</summary>
   public class pwfgetworkitemattributes : GXProcedure
   {
      public pwfgetworkitemattributes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out IGxCollection aP2_Atts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         initialize();
         executePrivate();
         aP2_Atts=this.AVAtts;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The marker here is "W", and the long work item id goes in as text, so 77 becomes "77".
         // Missing attributes give whatever the helper returns, still with Ok.
         AVAtts = WFData.Attributes(context, "W", AVWorkitemId.ToString());
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVWorkitemId ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
