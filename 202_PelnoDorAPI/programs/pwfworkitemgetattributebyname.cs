/*
 * Reads one extended attribute of a work item by name. WFData.Attribute receives "W", the id as
 * text and the name, and sets AVErrCode through its out parameter. Its result replaces the empty
 * attribute created in initialize.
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
   /// <summary>Reads an extended attribute of a work item.</summary>
   public class pwfworkitemgetattributebyname : GXProcedure
   {
      public pwfworkitemgetattributebyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_Name ,
                           out SdtWFSDTAttributes_WFSDTAttribute aP2_Att ,
                           out short aP3_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_Att=this.AVAtt;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Only the work item id and the name select the attribute. This procedure takes no
         // session parameter.
         AVAtt = WFData.Attribute(context, "W", AVWorkitemId.ToString(), AVName, out AVErrCode);
      }

      public override void initialize( )
      {
         AVAtt = new SdtWFSDTAttributes_WFSDTAttribute(context);
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVName ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
