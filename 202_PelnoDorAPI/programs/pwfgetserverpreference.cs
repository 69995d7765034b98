/*
 * Returns the value of one server setting, chosen by its numeric id. There is no error code, so
 * the caller cannot tell a missing setting apart from any value that WFData.Str produces for it.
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
   /// <summary>Gives the value of a server setting.</summary>
   public class pwfgetserverpreference : GXProcedure
   {
      public pwfgetserverpreference( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           short aP1_Id ,
                           out string aP2_Setting )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         aP2_Setting=this.AVSetting;
      }

      void executePrivate( )
      {
         // The prefid is passed as @p0, and the single scalar is converted by WFData.Str. This
         // overwrites the "" from initialize on every call.
         AVSetting = WFData.Str(WFData.Scalar(context, "SELECT prefvalue FROM wfpreference WHERE prefid = @p0", AVId));
      }

      public override void initialize( )
      {
         AVSetting = "";
      }

      private string AVSession ;
      private short AVId ;
      private string AVSetting ;
   }

}
