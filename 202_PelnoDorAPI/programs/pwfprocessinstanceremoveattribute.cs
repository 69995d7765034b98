/*
 * Removes an extended attribute from a process instance through WFData.RemoveAttribute. The call
 * gets the kind "I" and the instance id as text, the same pair the add and get procedures for
 * instances use. Its return value is the error code handed back.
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
   /// <summary>Removes an extended attribute of a process instance.</summary>
   public class pwfprocessinstanceremoveattribute : GXProcedure
   {
      public pwfprocessinstanceremoveattribute( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           SdtWFSDTAttributes_WFSDTAttribute aP2_Att ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         this.AVAtt = aP2_Att;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The whole attribute object is passed, not just its name. Which of its fields pick the
         // attribute to remove is therefore decided inside WFData.RemoveAttribute.
         AVErrCode = WFData.RemoveAttribute(context, "I", AVProcessInstanceId.ToString(), AVAtt);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
