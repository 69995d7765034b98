/*
 * Runs brivotor from a COM+ serviced component that declares no transaction support, passing the
 * directory path and app name straight through.
 */
using System;
using System.EnterpriseServices;
using GeneXus.Utils;

namespace GAM.API {
   [Transaction( TransactionOption.NotSupported )]public class brivotorQC : ServicedComponent, IbrivotorQC
   {
      public void execute( string aP0_TargetDirPath ,
                           string aP1_AppName )
      {
         // Exceptions are caught rather than rethrown, so callers see no failure; the error goes
         // only to the event log and console.
         try
         {
            new brivotor().execute(aP0_TargetDirPath, aP1_AppName);
         }
         catch (Exception e)
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
            Console.WriteLine(e.ToString() );
         }
      }
   }
}
