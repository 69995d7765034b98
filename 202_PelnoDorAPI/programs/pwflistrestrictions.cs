/*
 * Returns one page of organizational units, optionally limited to one definition and a name
 * pattern, with the total match count, after the session is checked. The filter's Restrictionname
 * becomes an equality test on rstdefname and its Name a LIKE test on rstvalue. The count and the
 * paged SELECT share that clause and parameter list.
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
   /// <summary>Lists the organizational units that the filter selects (Restrictionname: of that definition).</summary>
   public class pwflistrestrictions : GXProcedure
   {
      public pwflistrestrictions( IGxContext context )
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
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "rstdefname", "=", AVFilter.gxTpr_Restrictionname);
         WFData.Condition(where, values, "rstvalue", "LIKE", AVFilter.gxTpr_Name);
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfrestriction" + where, values.ToArray()));
         // The count and the page run over the same clause. With 30 matching units and a limit of
         // 10, the count is 30 and the collection holds at most 10.
         AVRs = WFData.Restrictions(context, "SELECT " + "rstdefname, rstvalue, rstdsc" + " FROM wfrestriction" + where + WFData.OrderBy(AVOrder, "rstdefname, rstvalue", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVRs = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// NAME is the only order name, and it sorts on the unit value rather than on the definition
      /// name.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "NAME", "rstvalue" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVRs ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
