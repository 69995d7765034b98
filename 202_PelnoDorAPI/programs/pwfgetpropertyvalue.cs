/*
 * Accepts a definition id, an activity id and a property name, and answers Value as an empty
 * string with error code WFData.NotSupported on every call. There is no session parameter.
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
   public class pwfgetpropertyvalue : GXProcedure
   {
      public pwfgetpropertyvalue( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           string aP2_PropertyName ,
                           out string aP3_Value ,
                           out short aP4_ErrCode )
      {
         this.AVProcessDefinitionId = aP0_ProcessDefinitionId;
         this.AVActivityId = aP1_ActivityId;
         this.AVPropertyName = aP2_PropertyName;
         initialize();
         executePrivate();
         aP3_Value=this.AVValue;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Value keeps the "" assigned in initialize, so callers must check the error code before
         // using it.
         AVErrCode = WFData.NotSupported;
      }

      public override void initialize( )
      {
         AVValue = "";
         AVErrCode = 0;
      }

      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private string AVPropertyName ;
      private string AVValue ;
      private short AVErrCode ;
   }

}
