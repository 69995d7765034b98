/*
 * Returns one page of organizational unit definitions whose name matches the filter, plus the
 * total match count, once the session is checked. executePrivate builds the WHERE clause from the
 * filter name with a LIKE condition and counts all matches over that clause. It then selects the
 * same rows with ordering and paging through the generic WFData.Collection builder.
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
   /// <summary>Lists the organizational unit definitions that the filter selects.</summary>
   public class pwflistrestrictiondefinitions : GXProcedure
   {
      public pwflistrestrictiondefinitions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Rs ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Rs=this.AVRs;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // On a failed check the method returns before querying, leaving the empty collection and
         // zero count set by initialize.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "rstdefname", "LIKE", AVFilter.gxTpr_Name);
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfrestrictiondef" + where, values.ToArray()));
         // The rows of this SELECT become items through WFData.RestrictionDefinition, so this
         // column list and that mapper must change together. The count above ignores paging and
         // covers all matching definitions.
         AVRs = WFData.Collection(context, "WFSDTRestrictionDefinitions.WFSDTRestrictionDefinition", WFData.RestrictionDefinition, "SELECT " + "rstdefname, rstdefdsc, rstdeftype" + " FROM wfrestrictiondef" + where + WFData.OrderBy(AVOrder, "rstdefname", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVRs = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Only NAME and TYPE are accepted as order names, sorting on the definition name and type
      /// columns.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "NAME", "rstdefname" }, { "TYPE", "rstdeftype" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVRs ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
