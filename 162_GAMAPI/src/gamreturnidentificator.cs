/*
 * Hands out the next number in one of five counters, chosen by an exact match on the key string,
 * and returns it through aP2_Id. The "Repository" counter is text in a SysPar row read by cursor
 * 0. The other four keys keep a long plus a last-change timestamp in a RepositoryNum row for the
 * given repository id. Each branch reads the first row its cursor returns, adds one and writes it
 * back, or inserts a row holding 1 if there is none. initialize must run before executePrivate,
 * because it builds the cursor provider and the result buffers the loops read. cleanup then
 * commits the work.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
   public class gamreturnidentificator : GXProcedure
   {
      /// <summary>
      /// Standalone constructor that creates its own context and data stores. IsMain true lets
      /// cleanup close the connections, and DisconnectAtCleanup is set in both constructors.
      /// </summary>
      public gamreturnidentificator( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// The parameter is replaced by context.UtlClone() before it is stored, so this instance
      /// keeps the returned object rather than the one passed in. IsMain false leaves closing
      /// connections to the owner.
      /// </summary>
      public gamreturnidentificator( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP2_Id gets the new counter value, or 0 when the key matches none of the five names.
      /// </summary>
      public void execute( int aP0_RepId ,
                           string aP1_GAMIdentificatorKey ,
                           out long aP2_Id )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
         this.AV10Id = 0 ;
         initialize();
         executePrivate();
         aP2_Id = this.AV10Id;
      }

      /// <summary>
      /// Same steps as execute, but the new value is returned instead of written to an out
      /// parameter.
      /// </summary>
      public long executeUdp( int aP0_RepId ,
                              string aP1_GAMIdentificatorKey )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
         this.AV10Id = 0 ;
         initialize();
         executePrivate();
         aP2_Id = this.AV10Id;
         return AV10Id ;
      }

      /// <summary>
      /// Builds a separate instance, copies the inputs into it and configures its context from this
      /// one. It then queues that instance's executePrivate on a thread-pool thread and returns
      /// without waiting. aP2_Id is read from this instance's own AV10Id.
      /// </summary>
      public void executeSubmit( int aP0_RepId ,
                                 string aP1_GAMIdentificatorKey ,
                                 out long aP2_Id )
      {
         gamreturnidentificator objgamreturnidentificator;
         objgamreturnidentificator = new gamreturnidentificator();
         objgamreturnidentificator.AV8RepId = aP0_RepId;
         objgamreturnidentificator.AV9GAMIdentificatorKey = aP1_GAMIdentificatorKey;
         objgamreturnidentificator.AV10Id = 0 ;
         objgamreturnidentificator.context.SetSubmitInitialConfig(context);
         objgamreturnidentificator.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamreturnidentificator);
         aP2_Id=this.AV10Id;
      }

      /// <summary>
      /// Entry point on the pool thread. An exception is written to the event log instead of being
      /// thrown, since nothing on that thread would catch it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturnidentificator)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // StrCmp returning 0 means an exact match. Any other key skips every branch, so AV10Id
         // stays 0 and nothing is written.
         if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Repository") == 0 )
         {
            // Flag set to 1 only when cursor 0 produces a row. If it is still 0 after the loop,
            // the insert path runs. The other four branches use their own flags in the same way.
            AV14GXLvl3 = 0;
            /* Using cursor P00092 */
            pr_default.execute(0);
            // Status 101 means no more rows. The break limits the body to the first row, so the
            // loop works as an "if a row exists".
            while ( (pr_default.getStatus(0) != 101) )
            {
               A36SysParId = P00092_A36SysParId[0];
               A37SysParVal = P00092_A37SysParVal[0];
               AV14GXLvl3 = 1;
               // The stored counter is text. For example, "41" parses to 41 and plus one gives 42,
               // which Str at width 12 with no decimals and then Trim turn back into "42".
               AV10Id = (long)(NumberUtil.Val( A37SysParVal, ".")+1);
               A37SysParVal = StringUtil.Trim( StringUtil.Str( (decimal)(AV10Id), 12, 0));
               /* Using cursor P00093 */
               pr_default.execute(1, new Object[] {A37SysParVal, A36SysParId});
               pr_default.close(1);
               // Marks SysPar as changed in the smart cache provider after the write.
               dsDefault.SmartCacheProvider.SetUpdated("SysPar");
               break;
            }
            pr_default.close(0);
            if ( AV14GXLvl3 == 0 )
            {
               /*
                  INSERT RECORD ON TABLE SysPar

               */
               AV10Id = 1;
               // First-time case: a SysPar row named "LastRepId" is created with the text "1", and
               // the caller also gets 1.
               A36SysParId = "LastRepId";
               A37SysParVal = StringUtil.Trim( StringUtil.Str( (decimal)(AV10Id), 12, 0));
               /* Using cursor P00094 */
               pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
               pr_default.close(2);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar");
               // After an insert, status 1 is treated as a failed write: Gx_err becomes 1 with the
               // GXM_noupdate message. Any other status clears the error. AV10Id is 1 either way.
               if ( (pr_default.getStatus(2) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         else if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "SecurityPolicy") == 0 )
         {
            // The four RepositoryNum branches differ only in cursor numbers and the RepNumId name.
            // Each passes AV8RepId to its read cursor, adds one to RepNumLast and stamps
            // RepNumDate with the server time.
            AV15GXLvl17 = 0;
            /* Using cursor P00095 */
            pr_default.execute(3, new Object[] {AV8RepId});
            while ( (pr_default.getStatus(3) != 101) )
            {
               A363RepNumId = P00095_A363RepNumId[0];
               A1RepId = P00095_A1RepId[0];
               A364RepNumLast = P00095_A364RepNumLast[0];
               A365RepNumDate = P00095_A365RepNumDate[0];
               AV15GXLvl17 = 1;
               // Example: a stored RepNumLast of 7 gives AV10Id 8, which is also written back as
               // the new RepNumLast.
               AV10Id = A364RepNumLast+1;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               A364RepNumLast = AV10Id;
               /* Using cursor P00096 */
               pr_default.execute(4, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
               pr_default.close(4);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               break;
            }
            pr_default.close(3);
            if ( AV15GXLvl17 == 0 )
            {
               /*
                  INSERT RECORD ON TABLE RepositoryNum

               */
               AV10Id = 1;
               // The new row is keyed by the requested repository id and the name
               // "SecurityPolicy", with RepNumLast 1 and the current server time.
               A1RepId = AV8RepId;
               A363RepNumId = "SecurityPolicy";
               A364RepNumLast = AV10Id;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               /* Using cursor P00097 */
               pr_default.execute(5, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
               pr_default.close(5);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               // Same status-1 check as the other inserts: Gx_err and Gx_emsg report the result,
               // and AV10Id stays 1.
               if ( (pr_default.getStatus(5) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         else if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Role") == 0 )
         {
            AV16GXLvl34 = 0;
            /* Using cursor P00098 */
            pr_default.execute(6, new Object[] {AV8RepId});
            while ( (pr_default.getStatus(6) != 101) )
            {
               A363RepNumId = P00098_A363RepNumId[0];
               A1RepId = P00098_A1RepId[0];
               A364RepNumLast = P00098_A364RepNumLast[0];
               A365RepNumDate = P00098_A365RepNumDate[0];
               AV16GXLvl34 = 1;
               // Same increment as the SecurityPolicy branch, applied to the row cursor 6
               // returned.
               AV10Id = A364RepNumLast+1;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               A364RepNumLast = AV10Id;
               /* Using cursor P00099 */
               pr_default.execute(7, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
               pr_default.close(7);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               break;
            }
            pr_default.close(6);
            if ( AV16GXLvl34 == 0 )
            {
               /*
                  INSERT RECORD ON TABLE RepositoryNum

               */
               AV10Id = 1;
               A1RepId = AV8RepId;
               A363RepNumId = "Role";
               A364RepNumLast = AV10Id;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               /* Using cursor P000910 */
               pr_default.execute(8, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
               pr_default.close(8);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               if ( (pr_default.getStatus(8) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         else if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "AppType") == 0 )
         {
            AV17GXLvl51 = 0;
            /* Using cursor P000911 */
            pr_default.execute(9, new Object[] {AV8RepId});
            while ( (pr_default.getStatus(9) != 101) )
            {
               A363RepNumId = P000911_A363RepNumId[0];
               A1RepId = P000911_A1RepId[0];
               A364RepNumLast = P000911_A364RepNumLast[0];
               A365RepNumDate = P000911_A365RepNumDate[0];
               AV17GXLvl51 = 1;
               // Same increment, applied to the row cursor 9 returned.
               AV10Id = A364RepNumLast+1;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               A364RepNumLast = AV10Id;
               /* Using cursor P000912 */
               pr_default.execute(10, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
               pr_default.close(10);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               break;
            }
            pr_default.close(9);
            if ( AV17GXLvl51 == 0 )
            {
               /*
                  INSERT RECORD ON TABLE RepositoryNum

               */
               AV10Id = 1;
               A1RepId = AV8RepId;
               A363RepNumId = "AppType";
               A364RepNumLast = AV10Id;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               /* Using cursor P000913 */
               pr_default.execute(11, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
               pr_default.close(11);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               if ( (pr_default.getStatus(11) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         else if ( StringUtil.StrCmp(AV9GAMIdentificatorKey, "Application") == 0 )
         {
            AV18GXLvl68 = 0;
            /* Using cursor P000914 */
            pr_default.execute(12, new Object[] {AV8RepId});
            while ( (pr_default.getStatus(12) != 101) )
            {
               A363RepNumId = P000914_A363RepNumId[0];
               A1RepId = P000914_A1RepId[0];
               A364RepNumLast = P000914_A364RepNumLast[0];
               A365RepNumDate = P000914_A365RepNumDate[0];
               AV18GXLvl68 = 1;
               // Same increment, applied to the row cursor 12 returned.
               AV10Id = A364RepNumLast+1;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               A364RepNumLast = AV10Id;
               /* Using cursor P000915 */
               pr_default.execute(13, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
               pr_default.close(13);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               break;
            }
            pr_default.close(12);
            if ( AV18GXLvl68 == 0 )
            {
               /*
                  INSERT RECORD ON TABLE RepositoryNum

               */
               AV10Id = 1;
               A1RepId = AV8RepId;
               A363RepNumId = "Application";
               A364RepNumLast = AV10Id;
               A365RepNumDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               /* Using cursor P000916 */
               pr_default.execute(14, new Object[] {A1RepId, A363RepNumId, A364RepNumLast, A365RepNumDate});
               pr_default.close(14);
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
               if ( (pr_default.getStatus(14) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
         }
         // cleanup runs inside executePrivate, so the commit happens on whichever thread did the
         // work, including the pool thread for executeSubmit.
         this.cleanup();
      }

      /// <summary>
      /// Commits the data stores before closing connections, so the counter writes are sent while
      /// the connection is still open. Connections are closed only for a standalone instance, then
      /// exitApplication is called.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("GAMReturnIdentificator");
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working fields and builds the cursor provider. Each output buffer is a
      /// one-element array that the helper fills on every fetch. The position of each inner array
      /// must match the cursor index used in executePrivate: indexes 0, 3, 6, 9 and 12 are reads
      /// with outputs, and the empty arrays belong to the updates and inserts.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00092_A36SysParId = new string[] {""} ;
         P00092_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         Gx_emsg = "";
         P00095_A363RepNumId = new string[] {""} ;
         P00095_A1RepId = new int[1] ;
         P00095_A364RepNumLast = new long[1] ;
         P00095_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         A363RepNumId = "";
         A365RepNumDate = (DateTime)(DateTime.MinValue);
         P00098_A363RepNumId = new string[] {""} ;
         P00098_A1RepId = new int[1] ;
         P00098_A364RepNumLast = new long[1] ;
         P00098_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         P000911_A363RepNumId = new string[] {""} ;
         P000911_A1RepId = new int[1] ;
         P000911_A364RepNumLast = new long[1] ;
         P000911_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         P000914_A363RepNumId = new string[] {""} ;
         P000914_A1RepId = new int[1] ;
         P000914_A364RepNumLast = new long[1] ;
         P000914_A365RepNumDate = new DateTime[] {DateTime.MinValue} ;
         pr_default = new DataStoreProvider(context, new gamreturnidentificator__default(),
            new Object[][] {
                new Object[] {
               P00092_A36SysParId, P00092_A37SysParVal
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00095_A363RepNumId, P00095_A1RepId, P00095_A364RepNumLast, P00095_A365RepNumDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00098_A363RepNumId, P00098_A1RepId, P00098_A364RepNumLast, P00098_A365RepNumDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000911_A363RepNumId, P000911_A1RepId, P000911_A364RepNumLast, P000911_A365RepNumDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P000914_A363RepNumId, P000914_A1RepId, P000914_A364RepNumLast, P000914_A365RepNumDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// One flag per branch, set to 1 when that branch's read cursor returned a row.
      /// </summary>
      private short AV14GXLvl3 ;
      private short AV15GXLvl17 ;
      private short AV16GXLvl34 ;
      private short AV17GXLvl51 ;
      private short AV18GXLvl68 ;
      private int AV8RepId ;
      private int GX_INS6 ;
      private int A1RepId ;
      private int GX_INS76 ;
      /// <summary>
      /// The value handed back to the caller; it is 0 until a branch sets it.
      /// </summary>
      private long AV10Id ;
      private long A364RepNumLast ;
      private string AV9GAMIdentificatorKey ;
      private string scmdbuf ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private string Gx_emsg ;
      private string A363RepNumId ;
      private DateTime A365RepNumDate ;
      private IDataStoreProvider pr_default ;
      private string[] P00092_A36SysParId ;
      private string[] P00092_A37SysParVal ;
      private string[] P00095_A363RepNumId ;
      private int[] P00095_A1RepId ;
      private long[] P00095_A364RepNumLast ;
      private DateTime[] P00095_A365RepNumDate ;
      private string[] P00098_A363RepNumId ;
      private int[] P00098_A1RepId ;
      private long[] P00098_A364RepNumLast ;
      private DateTime[] P00098_A365RepNumDate ;
      private string[] P000911_A363RepNumId ;
      private int[] P000911_A1RepId ;
      private long[] P000911_A364RepNumLast ;
      private DateTime[] P000911_A365RepNumDate ;
      private string[] P000914_A363RepNumId ;
      private int[] P000914_A1RepId ;
      private long[] P000914_A364RepNumLast ;
      private DateTime[] P000914_A365RepNumDate ;
      private IGxDataStore dsDefault ;
      private long aP2_Id ;
   }

}
