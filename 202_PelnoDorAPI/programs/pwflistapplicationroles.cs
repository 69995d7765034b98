/*
 * Answers every call with NotSupported, returning an empty role collection and a zero count. The
 * session, filter and order are stored, but no query runs.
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
   public class pwflistapplicationroles : GXProcedure
   {
      public pwflistapplicationroles( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Roles ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Roles=this.AVRoles;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // No session check comes first, so the code is the same whether or not the session is
         // open.
         AVErrCode = WFData.NotSupported;
      }

      public override void initialize( )
      {
         // These defaults are what the caller receives, since executePrivate sets only the error
         // code.
         AVRoles = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVRoles ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
