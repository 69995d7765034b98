/*
 * Replaces the rstdefdsc description of the organizational unit definition whose rstdefname
 * matches the given name, in one parameterized update on wfrestrictiondef. There is no error code,
 * so the caller cannot tell whether any definition matched.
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
   /// <summary>Sets the description of an organizational unit definition.</summary>
   public class pwfdtrstdefsetdsc : GXProcedure
   {
      public pwfdtrstdefsetdsc( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_OuName ,
                           string aP1_Dsc )
      {
         this.AVOuName = aP0_OuName;
         this.AVDsc = aP1_Dsc;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfrestrictiondef SET rstdefdsc = @p0 WHERE rstdefname = @p1", AVDsc, AVOuName);
      }

      public override void initialize( )
      {
      }

      private string AVOuName ;
      private string AVDsc ;
   }

}
