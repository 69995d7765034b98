/*
 * Reads one restriction definition by name into a definition structure and reports Ok or NotFound.
 * initialize supplies an empty structure, so even a miss returns a non-null object alongside the
 * error code.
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
   /// <summary>Reads an organizational unit definition.</summary>
   public class pwfgetrestrictiondefinition : GXProcedure
   {
      public pwfgetrestrictiondefinition( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_RstName ,
                           out SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition aP2_Rstdl ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRstName = aP1_RstName;
         initialize();
         executePrivate();
         aP2_Rstdl=this.AVRstdl;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The name goes in as @p0. The columns rstdefname, rstdefdsc and rstdeftype form the row
         // given to WFData.RestrictionDefinition, so changing this list also changes what that
         // helper receives.
         List<object[]> rows = WFData.Rows(context, "SELECT rstdefname, rstdefdsc, rstdeftype FROM wfrestrictiondef WHERE rstdefname = @p0", AVRstName);
         // No definition has the name: return NotFound with the empty structure from initialize.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the first row is mapped.
         AVRstdl = WFData.RestrictionDefinition(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRstdl = new SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVRstName ;
      private SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition AVRstdl ;
      private short AVErrCode ;
   }

}
