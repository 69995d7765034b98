/*
 * Updates the rstdsc description of one organizational unit in wfrestriction. A unit is found by
 * two keys together, the definition name in rstdefname and the unit name in rstvalue, so a unit
 * with the same name under another definition is not touched. No result is returned, and a pair
 * that matches nothing changes no rows.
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
   /// <summary>Sets the description of an organizational unit.</summary>
   public class pwfdtrstsetdsc : GXProcedure
   {
      public pwfdtrstsetdsc( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_OuOrganizationalUnitDefinitionName ,
                           string aP1_OuName ,
                           string aP2_Dsc )
      {
         this.AVOuOrganizationalUnitDefinitionName = aP0_OuOrganizationalUnitDefinitionName;
         this.AVOuName = aP1_OuName;
         this.AVDsc = aP2_Dsc;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfrestriction SET rstdsc = @p0 WHERE rstdefname = @p1 AND rstvalue = @p2", AVDsc, AVOuOrganizationalUnitDefinitionName, AVOuName);
      }

      public override void initialize( )
      {
      }

      private string AVOuOrganizationalUnitDefinitionName ;
      private string AVOuName ;
      private string AVDsc ;
   }

}
