/*
 * Returns every server setting as a collection of preference structures sorted by prefid. It takes
 * no session and reports no error code, so an empty table simply yields an empty collection.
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
   /// <summary>Lists the server's settings (wfpreference).</summary>
   public class pwfgetserverpreferences : GXProcedure
   {
      public pwfgetserverpreferences( IGxContext context )
      {
         this.context = context;
      }

      public void execute( out IGxCollection aP0_Settings )
      {
         initialize();
         executePrivate();
         aP0_Settings=this.AVSettings;
      }

      void executePrivate( )
      {
         AVSettings = WFData.NewCollection(context, "WFSDTPreferences.WFSDTPreference");
         // The loop reads columns by position. r[0], r[1] and r[2] follow the SELECT order prefid,
         // prefname, prefvalue, so reordering the SELECT would put values in the wrong fields.
         foreach ( object[] r in WFData.Rows(context, "SELECT prefid, prefname, prefvalue FROM wfpreference ORDER BY prefid") )
         {
            SdtWFSDTPreferences_WFSDTPreference preference = new SdtWFSDTPreferences_WFSDTPreference(context);
            // prefid is converted with WFData.Short to fit the short Id field of the structure.
            preference.gxTpr_Id = WFData.Short(r[0]);
            preference.gxTpr_Name = WFData.Str(r[1]);
            preference.gxTpr_Value = WFData.Str(r[2]);
            AVSettings.Add(preference);
         }
      }

      public override void initialize( )
      {
         AVSettings = new GxObjectCollection();
      }

      private IGxCollection AVSettings ;
   }

}
