using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Lists the users that have a session open.</summary>
   public class pwflistconnectedusers : GXProcedure
   {
      public pwflistconnectedusers( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Users ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Users=this.AVUsers;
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
         StringBuilder where = new StringBuilder(" WHERE u.userid IN (SELECT userid FROM wfsession)");
         List<object> values = new List<object>();
         WFData.Condition(where, values, "u.userid", "=", AVFilter.gxTpr_Userid);
         WFData.Condition(where, values, "u.username", "LIKE", AVFilter.gxTpr_Name);
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfuser u" + where, values.ToArray()));
         AVUsers = WFData.NewCollection(context, "WFSDTUsers.WFSDTUser");
         foreach ( object[] r in WFData.Rows(context, "SELECT " + WFData.UserColumns + " FROM wfuser u" + where + WFData.OrderBy(AVOrder, "u.userid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray()) )
         {
            AVUsers.Add(WFData.User(context, r));
         }
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "u.userid" }, { "NAME", "u.username" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVUsers ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
