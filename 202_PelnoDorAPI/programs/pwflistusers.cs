/*
 * Returns one page of users matching a filter, with the total match count, after the session is
 * checked. Unlike the other filtered listings, this one hands the filter and order to
 * WFData.ListUsers in one call. That call writes the count straight into AVCount through its out
 * parameter.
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
   /// <summary>Lists the users that the filter selects.</summary>
   public class pwflistusers : GXProcedure
   {
      public pwflistusers( IGxContext context )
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
         // The empty string is passed as the first text argument. When the session check fails,
         // this call is skipped and AVCount keeps the 0 from initialize.
         AVUsers = WFData.ListUsers(context, "", AVFilter, AVOrder, out AVCount);
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVUsers ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
