/*
 * Returns the extended attributes of one activity by calling WFData.Attributes with the kind "A"
 * and a key built from the definition and activity ids. The result code is always WFData.Ok.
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
   /// <summary>Lists the extended attributes of an activity.</summary>
   public class pwfgetactivityattributes : GXProcedure
   {
      public pwfgetactivityattributes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           out IGxCollection aP3_Atts ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         initialize();
         executePrivate();
         aP3_Atts=this.AVAtts;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The key has the form "definition@activity": definition 12 and activity 3 give "12@3",
         // the same form pwfdtwiselopt reads as a route target.
         AVAtts = WFData.Attributes(context, "A", AVProcessDefinitionId.ToString() + "@" + AVActivityId.ToString());
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
