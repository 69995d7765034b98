/*
 * Runs drarevex as a COM+ serviced component outside any transaction, logging each exception to
 * the event log and then rethrowing it.
 */
using GeneXus.Utils;
using System;
using System.EnterpriseServices;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace GeneXus.Security.API
{
   #pragma warning disable 0618


   [Transaction(TransactionOption.NotSupported)]

   public class drarevexQC : ServicedComponent, IdrarevexQC
   {
      public void execute( )
      {
         try
         {
            new drarevex().execute();
         }
         catch(Exception e)
         {
            GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
            // A bare throw keeps the original stack trace for the caller after logging.
            throw;
         }
      }

   }

}
