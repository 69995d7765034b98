/*
 * Reads one restriction row, matched by definition name and value, into a restriction structure
 * and reports Ok or NotFound. The structure is created empty in initialize, so the out parameter
 * is never null.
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
   /// <summary>Reads an organizational unit.</summary>
   public class pwfgetrestriction : GXProcedure
   {
      public pwfgetrestriction( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_OuOrganizationalUnitDefinitionName ,
                           string aP2_OuName ,
                           out SdtWFSDTRestrictions_WFSDTRestriction aP3_Rst ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVOuOrganizationalUnitDefinitionName = aP1_OuOrganizationalUnitDefinitionName;
         this.AVOuName = aP2_OuName;
         initialize();
         executePrivate();
         aP3_Rst=this.AVRst;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Both the definition name (@p0) and the value (@p1) must match. For example, the pair
         // "Region" and "North" returns only that unit, never other values of "Region" or "North"
         // under another definition. The three selected columns are the row passed to
         // WFData.Restriction.
         List<object[]> rows = WFData.Rows(context, "SELECT rstdefname, rstvalue, rstdsc FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVOuOrganizationalUnitDefinitionName, AVOuName);
         // No matching pair: error code NotFound, and the out structure stays empty.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only rows[0] is mapped, and any further rows are ignored.
         AVRst = WFData.Restriction(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRst = new SdtWFSDTRestrictions_WFSDTRestriction(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVOuOrganizationalUnitDefinitionName ;
      private string AVOuName ;
      private SdtWFSDTRestrictions_WFSDTRestriction AVRst ;
      private short AVErrCode ;
   }

}
