/*
 * Reads one extended attribute of a process instance by name. WFData.Attribute receives the kind
 * "I", the id as text and the name. It writes the error code straight into AVErrCode through its
 * out parameter, and its return value replaces the empty attribute made by initialize.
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
   /// <summary>Reads an extended attribute of a process instance.</summary>
   public class pwfprocessinstancegetattributebyname : GXProcedure
   {
      public pwfprocessinstancegetattributebyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Name ,
                           out SdtWFSDTAttributes_WFSDTAttribute aP2_Att ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_Att=this.AVAtt;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Only the instance id and the name select the attribute. Unlike the add and remove
         // procedures for instances, this one takes no session parameter.
         AVAtt = WFData.Attribute(context, "I", AVProcessInstanceId.ToString(), AVName, out AVErrCode);
      }

      public override void initialize( )
      {
         AVAtt = new SdtWFSDTAttributes_WFSDTAttribute(context);
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
