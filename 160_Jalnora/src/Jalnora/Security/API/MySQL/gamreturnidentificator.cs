/*
 * Hands out sequential ids from database counters. execute copies its arguments into fields,
 * initialize builds the provider whose buffers the statements fill, and executePrivate picks the
 * statements by key. It then reads the counter and writes it back one higher, or creates it at 1,
 * and marks the changed table in the smart cache. Statement 0, with its update 1 and insert 2,
 * serves the system-wide counter; every other key uses a block of three statements starting at 3.
 * The id comes back through aP3_Id and stays 0 when the key is not one the code knows.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The next id of a key: "Repository" the system's next repository id (the SysPar counter LastRepId), "SecurityPolicy",
   /// "Role", "AppType" and "Application" the repository's next one (its RepositoryNum counter), through the statements of
   /// gamreturnidentificator__default (three per key: the locked counter, its update, a new counter). The counter keeps the
   /// date handed in as its date.
   /// </summary>
   public class gamreturnidentificator : GXProcedure
   {
      public gamreturnidentificator( )
      {
         // Standalone use: its own context and data stores, and IsMain makes cleanup close the
         // connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamreturnidentificator( IGxContext context )
      {
         // Called from another object: it runs on the caller's context, and cleanup leaves those
         // connections open.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( int aP0_RepId ,
                           string aP1_GAMIdentificatorKey ,
                           ref DateTime aP2_Now ,
                           out long aP3_Id )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
         // Nothing here changes the date, so aP2_Now returns as it came in.
         this.AV10Now = aP2_Now;
         // Stays 0 for an unknown key, since executePrivate then returns without touching it.
         this.AV11Id = 0 ;
         initialize();
         executePrivate();
         aP2_Now=this.AV10Now;
         aP3_Id=this.AV11Id;
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Repository") == 0 )
         {
            bool found = false;
            pr_default.execute(0);
            // Status 101 means no more rows; the loop scans every system parameter for LastRepId,
            // comparing trimmed ids.
            while ( (pr_default.getStatus(0) != 101) )
            {
               if ( StringUtil.StrCmp(StringUtil.Trim( P00092_A36SysParId[0]), "LastRepId") == 0 )
               {
                  found = true;
                  // The stored value is text: "41" parses to 41, with "." as the decimal point,
                  // and the new id is 42.
                  AV11Id = (long)(NumberUtil.Val( P00092_A37SysParVal[0], ".")+1);
                  // Written back as trimmed text of width 12, so id 42 is stored as "42"; break
                  // then ends the scan.
                  pr_default.execute(1, new Object[] {StringUtil.Trim( StringUtil.Str( (decimal)(AV11Id), 12, 0)), P00092_A36SysParId[0]});
                  pr_default.close(1);
                  break;
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // No LastRepId row: the first repository gets 1, and the counter row is created with
            // that value.
            if ( ! found )
            {
               AV11Id = 1;
               pr_default.execute(2, new Object[] {"LastRepId", StringUtil.Trim( StringUtil.Str( (decimal)(AV11Id), 12, 0))});
               pr_default.close(2);
            }
            dsDefault.SmartCacheProvider.SetUpdated("SysPar");
         }
         else
         {
            // Array.IndexOf compares strings exactly, so anything but these four trimmed spellings
            // gives -1.
            int first = Array.IndexOf(new string[] {"SecurityPolicy", "Role", "AppType", "Application"}, StringUtil.Trim( AV9GAMIdentificatorKey));
            if ( first < 0 )
            {
               cleanup();
               return;
            }
            // Each key owns three statements: lock-read, update, insert. "Role" is at 1, so it
            // uses 6, 7 and 8; "Application" is at 3 and uses 12, 13 and 14.
            first = 3 + 3 * first;
            // This read is closed only after the update or insert, so the counter row it read
            // stays held while the next value is stored.
            pr_default.execute(first, new Object[] {AV8RepId});
            if ( pr_default.getStatus(first) != 101 )
            {
               // Every key's read fills the same counter buffers, so the current value is always
               // at P00095_A364RepNumLast[0].
               AV11Id = P00095_A364RepNumLast[0]+1;
               pr_default.execute(first+1, new Object[] {AV11Id, AV10Now, AV8RepId, StringUtil.Trim( AV9GAMIdentificatorKey)});
               pr_default.close(first+1);
            }
            else
            {
               AV11Id = 1;
               // First id of this key in the repository: the counter row is created holding 1 and
               // the date handed in.
               pr_default.execute(first+2, new Object[] {AV8RepId, StringUtil.Trim( AV9GAMIdentificatorKey), AV11Id, AV10Now});
               pr_default.close(first+2);
            }
            pr_default.close(first);
            dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         P00092_A36SysParId = new string[] {""} ;
         P00092_A37SysParVal = new string[] {""} ;
         P00095_A363RepNumId = new string[] {""} ;
         P00095_A1RepId = new int[1] ;
         P00095_A364RepNumLast = new long[1] ;
         P00095_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         Object[] counter = new Object[] {P00095_A363RepNumId, P00095_A1RepId, P00095_A364RepNumLast, P00095_A365RepNumDate};
         // One buffer set per statement index: 0 gets the system parameter buffers, 3, 6, 9 and 12
         // share counter, and the writes get none. This runs before executePrivate on every
         // execute.
         pr_default = new DataStoreProvider(context, new gamreturnidentificator__default(),
            new Object[][] {
                new Object[] {P00092_A36SysParId, P00092_A37SysParVal}, new Object[] {}, new Object[] {},
                counter, new Object[] {}, new Object[] {},
                counter, new Object[] {}, new Object[] {},
                counter, new Object[] {}, new Object[] {},
                counter, new Object[] {}, new Object[] {}
            }
         );
         context.Gx_err = 0;
      }

      IGxDataStore dsDefault => context.GetDataStore("Default");
      private int AV8RepId ;
      private string AV9GAMIdentificatorKey ;
      private DateTime AV10Now ;
      private long AV11Id ;
      private IDataStoreProvider pr_default ;
      private string[] P00092_A36SysParId ;
      private string[] P00092_A37SysParVal ;
      private string[] P00095_A363RepNumId ;
      private int[] P00095_A1RepId ;
      private long[] P00095_A364RepNumLast ;
      private DateTime[] P00095_A365RepNumDate ;
   }
}
