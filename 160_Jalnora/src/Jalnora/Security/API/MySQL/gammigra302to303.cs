/*
 * Migrates the repository tables to 3.0.3. executePrivate walks every Repository row in RepId
 * order under FOR UPDATE locks and gets new version and upgrade values from
 * gamgeneraterepositoryversion. It derives a repository key from them and writes the argument's
 * connection user and encrypted password into each RepositoryConnection row of that repository; a
 * repository with no such row gets one only when its GUID equals the argument's GUID. It then
 * stores the new version values, and finally updates or inserts the SysPar row GAMVersion with
 * "3.0.3". Cursor indexes 0 to 6 link the helper's SQL, the initialize buffers and the binding
 * order.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier;
using gamgeneraterepositoryversion = GAM.API.gamgeneraterepositoryversion;
using gamreturnrepositorykey = GAM.API.gamreturnrepositorykey;

// ---------------------------------------------------------------------
// -                        Procedure GAMMigra302to303
// ---------------------------------------------------------------------
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Class gammigra302to303.
   /// </summary>
   public class gammigra302to303 : GeneXus.Procedure.GXProcedure
   {

      /// <summary>
      /// Standalone use: owns a new context and marks itself main, so cleanup closes its
      /// connections; the GAM and Default data stores are looked up on that context.
      /// </summary>
      public gammigra302to303( )
      {
         DisconnectAtCleanup = true;
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// The caller's context is cloned, and the parameter is reassigned to the clone before it is
      /// stored. The data store lookups below and all later commits therefore run on the clone, not
      /// on the caller's context object.
      /// </summary>
      public gammigra302to303( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone() ;
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The SDT is passed by ref and handed back at the end; the migration reads its connection
      /// user name, password, name and GUID.
      /// </summary>
      public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
      {
         AV14RepositoryCreate = aP0_RepositoryCreate;
         initialize();
         executePrivate();
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
      }

      public SdtRepositoryCreateSDT executeUdp( )
      {
         AV14RepositoryCreate = aP0_RepositoryCreate;
         initialize();
         executePrivate();
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
         return AV14RepositoryCreate ;
      }

      /// <summary>
      /// Runs a fresh instance on the thread pool. That instance gets its own context with the
      /// caller's submit settings, and exceptions from the background run go to the event log
      /// through executePrivateCatch.
      /// </summary>
      public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
      {
         gammigra302to303 objgammigra302to303;
         objgammigra302to303 = new gammigra302to303();
         objgammigra302to303.AV14RepositoryCreate = aP0_RepositoryCreate;
         objgammigra302to303.context.SetSubmitInitialConfig(context);
         objgammigra302to303.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgammigra302to303);
         aP0_RepositoryCreate=this.AV14RepositoryCreate;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gammigra302to303)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         /* Using cursors, execute statements and copy cursors attributes to program variables as necessary */
         AV9IsOk = true;
         context.StatusMessage( context.GetMessage( "Data migration from 3.0.2 to 3.0.3", ""));
         /* Using cursor P00992 */
         pr_default.execute(0);
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00992_A1RepId[0];
            A288RepCanRegUser = P00992_A288RepCanRegUser[0];
            A200RepVer = P00992_A200RepVer[0];
            A201RepUpg = P00992_A201RepUpg[0];
            A285RepGUID = P00992_A285RepGUID[0];
            // Each repository gets freshly generated version and upgrade values. They are held in
            // A200RepVer and A201RepUpg, and only written to the row by cursor 3 at the end of
            // this iteration.
            new gamgeneraterepositoryversion(context ).execute( out  AV16Ver, out  AV15Upg) ;
            A200RepVer = AV16Ver;
            A201RepUpg = AV15Upg;
            // The key comes from the new version and upgrade values, so the passwords encrypted
            // below use a key tied to the values written for this repository.
            new gamreturnrepositorykey(context ).execute( "", AV16Ver, "", AV15Upg, out  AV13RepKey) ;
            // Stays 0 unless cursor 1 returns at least one connection row for this repository; it
            // decides whether a connection is created after the inner loop.
            AV22GXLvl10 = 0;
            /* Using cursor P00993 */
            pr_default.execute(1, new Object[] {A1RepId});
            // Cursor 1 reads the connection rows of the current RepId, also with FOR UPDATE.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A307RepConUser = P00993_A307RepConUser[0];
               A290RepConPwd = P00993_A290RepConPwd[0];
               A261RepConName = P00993_A261RepConName[0];
               AV22GXLvl10 = 1;
               // Every connection row of the repository gets the same user name and the same
               // trimmed password from the argument, encrypted with this repository's key. The
               // stored values are overwritten, not read.
               AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword);
               AV8ConPwd = Crypto.Encrypt64( AV11RepConPwd, AV13RepKey);
               A307RepConUser = AV14RepositoryCreate.gxTpr_Connectionusername;
               A290RepConPwd = AV8ConPwd;
               context.Gx_err = 0;
               /* Using cursor P00994 */
               pr_default.execute(2, new Object[] {A307RepConUser, A290RepConPwd, A1RepId, A261RepConName});
               // A status of 1 from the update becomes Gx_err = 1, which selects the GXM_noupdate
               // message below.
               if ( (pr_default.getStatus(2) == 1) )
               {
                  context.Gx_err = 1;
               }
               pr_default.close(2);
               // Marks the table as changed so the smart cache does not serve the old rows.
               dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection") ;
               if ( context.Gx_err == 1 )
               {
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword);
                  AV8ConPwd = Crypto.Encrypt64( AV11RepConPwd, AV13RepKey);
                  A290RepConPwd = AV8ConPwd;
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // No connection row was found. A new one is saved only for the repository whose GUID
            // equals the argument's GUID; other repositories without connections stay without one.
            if ( AV22GXLvl10 == 0 )
            {
               if ( StringUtil.StrCmp(A285RepGUID, AV14RepositoryCreate.gxTpr_Guid) == 0 )
               {
                  // The connection is built through the SdtRepositoryConnection business component
                  // and stored with Save, with server-specify off and change-expire set to 0.
                  AV18RepositoryConnectionBC = new SdtRepositoryConnection(context);
                  AV18RepositoryConnectionBC.gxTpr_Repid = A1RepId;
                  AV18RepositoryConnectionBC.gxTpr_Repconuser = AV14RepositoryCreate.gxTpr_Connectionusername;
                  AV18RepositoryConnectionBC.gxTpr_Repconkey = GeneXus.Encryption.Crypto.GetEncryptionKey( );
                  // Here the argument's password is encrypted as given, without the Trim used for
                  // existing rows.
                  AV18RepositoryConnectionBC.gxTpr_Repconpwd = GeneXus.Encryption.Crypto.Encrypt64( AV14RepositoryCreate.gxTpr_Connectionuserpassword, AV13RepKey);
                  AV18RepositoryConnectionBC.gxTpr_Repconname = AV14RepositoryCreate.gxTpr_Name;
                  AV18RepositoryConnectionBC.gxTpr_Repconsrvspecify = false;
                  AV18RepositoryConnectionBC.gxTpr_Repconchaexpire = 0;
                  AV18RepositoryConnectionBC.Save();
               }
            }
            /* Using cursor P00995 */
            pr_default.execute(3, new Object[] {A200RepVer, A201RepUpg, A1RepId});
            pr_default.close(3);
            dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
            // Advances to the next repository; the while condition sees status 101 after the last
            // row.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Committing both stores here makes the repository changes final before the version
         // parameter is touched, so a failure in the SysPar step leaves them in place.
         pr_gam.commit( "GAMMigra302to303");
         pr_default.commit( "GAMMigra302to303");
         if ( AV9IsOk )
         {
            // Records whether a GAMVersion row already exists.
            AV23GXLvl40 = 0;
            /* Using cursor P00996 */
            pr_default.execute(4);
            while ( (pr_default.getStatus(4) != 101) )
            {
               A36SysParId = P00996_A36SysParId[0];
               A37SysParVal = P00996_A37SysParVal[0];
               AV23GXLvl40 = 1;
               A37SysParVal = "3.0.3";
               /* Using cursor P00997 */
               pr_default.execute(5, new Object[] {A37SysParVal, A36SysParId});
               pr_default.close(5);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               break;
            }
            pr_default.close(4);
            // No GAMVersion row was found, so one is inserted. A status of 1 from the insert sets
            // Gx_err and the GXM_noupdate message; otherwise both are cleared.
            if ( AV23GXLvl40 == 0 )
            {
               A36SysParId = "GAMVersion";
               A37SysParVal = "3.0.3";
               /* Using cursor P00998 */
               pr_default.execute(6, new Object[] {A36SysParId, A37SysParVal});
               pr_default.close(6);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               if ( (pr_default.getStatus(6) == 1) )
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
         // Commits the SysPar step; cleanup commits both stores again before closing.
         pr_gam.commit( "GAMMigra302to303");
         pr_default.commit( "GAMMigra302to303");
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits both stores again before the cursors and connections are closed. Connections
         // are closed only when this instance created its own context.
         pr_gam.commit( "GAMMigra302to303");
         pr_default.commit( "GAMMigra302to303");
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

      public override void initialize( )
      {
         scmdbuf = "";
         // Each P0099x array has one element. The data store provider keeps these arrays,
         // getResults writes the current row into element 0, and executePrivate copies that
         // element into the A fields after each execute or readNext.
         P00992_A1RepId = new int[1] ;
         P00992_A288RepCanRegUser = new bool[] {false} ;
         P00992_A200RepVer = new string[] {""} ;
         P00992_A201RepUpg = new string[] {""} ;
         P00992_A285RepGUID = new string[] {""} ;
         A200RepVer = "";
         A201RepUpg = "";
         A285RepGUID = "";
         AV16Ver = "";
         AV15Upg = "";
         AV13RepKey = "";
         P00993_A1RepId = new int[1] ;
         P00993_A307RepConUser = new string[] {""} ;
         P00993_A290RepConPwd = new string[] {""} ;
         P00993_A261RepConName = new string[] {""} ;
         A307RepConUser = "";
         A290RepConPwd = "";
         A261RepConName = "";
         AV11RepConPwd = "";
         AV8ConPwd = "";
         Gx_emsg = "";
         AV18RepositoryConnectionBC = new SdtRepositoryConnection(context);
         P00996_A36SysParId = new string[] {""} ;
         P00996_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         // The GAM helper declares no cursors, so pr_gam is used here only for commits.
         pr_gam = new DataStoreProvider(context, new gammigra302to303__gam(),
            new Object[][] {
            }
         );
         // The buffer groups follow cursor order 0 to 6; cursors that return no rows get empty
         // groups.
         pr_default = new DataStoreProvider(context, new gammigra302to303__default(),
            new Object[][] {
                new Object[] {
               P00992_A1RepId, P00992_A288RepCanRegUser, P00992_A200RepVer, P00992_A201RepUpg, P00992_A285RepGUID
               }
               , new Object[] {
               P00993_A1RepId, P00993_A307RepConUser, P00993_A290RepConPwd, P00993_A261RepConName
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00996_A36SysParId, P00996_A37SysParVal
               }
               , new Object[] {
               }
               , new Object[] {
               }
               }
            );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Flag that is 1 once a connection row is found for the current repository.
      /// </summary>
      private short AV22GXLvl10 ;
      /// <summary>
      /// Flag that is 1 once a GAMVersion row is found.
      /// </summary>
      private short AV23GXLvl40 ;
      private int A1RepId ;
      private int GX_INS6 ;
      private string scmdbuf ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string A285RepGUID ;
      private string AV16Ver ;
      private string AV15Upg ;
      private string AV13RepKey ;
      private string A307RepConUser ;
      private string A290RepConPwd ;
      private string A261RepConName ;
      private string AV11RepConPwd ;
      private string AV8ConPwd ;
      private string Gx_emsg ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private bool AV9IsOk ;
      private bool A288RepCanRegUser ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
      private IDataStoreProvider pr_default ;
      private int[] P00992_A1RepId ;
      private bool[] P00992_A288RepCanRegUser ;
      private string[] P00992_A200RepVer ;
      private string[] P00992_A201RepUpg ;
      private string[] P00992_A285RepGUID ;
      private int[] P00993_A1RepId ;
      private string[] P00993_A307RepConUser ;
      private string[] P00993_A290RepConPwd ;
      private string[] P00993_A261RepConName ;
      private IDataStoreProvider pr_gam ;
      private string[] P00996_A36SysParId ;
      private string[] P00996_A37SysParVal ;
      private SdtRepositoryCreateSDT AV14RepositoryCreate ;
      private SdtRepositoryConnection AV18RepositoryConnectionBC ;
   }

   /// <summary>
   /// Helper for the GAM data store. It declares no cursors, so its result and parameter methods do
   /// nothing.
   /// </summary>
   public class gammigra302to303__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

   /// <summary>
   /// Helper for the default-store cursors. getCursors returns them in index order 0 to 6, which
   /// must match the indexes executePrivate passes to execute and the buffer groups in initialize.
   /// ForEachCursor entries read rows; UpdateCursor entries run the UPDATE and INSERT statements.
   /// </summary>
   public class gammigra302to303__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on the first call and shared by every later instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Each parameter entry gives a name, a DbType and a size, and the sizes match the
            // string lengths in getResults; for example RepConPwd is 254 in both.
            Object[] prmP00992;
            prmP00992 = new Object[] {
            } ;
            Object[] prmP00993;
            prmP00993 = new Object[] {
            new Object[] {"RepId",DbType.Int32,9,0}
            } ;
            Object[] prmP00994;
            prmP00994 = new Object[] {
            new Object[] {"RepConUser",DbType.String,100,0} ,
            new Object[] {"RepConPwd",DbType.String,254,0} ,
            new Object[] {"RepId",DbType.Int32,9,0} ,
            new Object[] {"RepConName",DbType.String,120,0}
            } ;
            Object[] prmP00995;
            prmP00995 = new Object[] {
            new Object[] {"RepVer",DbType.String,60,0} ,
            new Object[] {"RepUpg",DbType.String,60,0} ,
            new Object[] {"RepId",DbType.Int32,9,0}
            } ;
            Object[] prmP00996;
            prmP00996 = new Object[] {
            } ;
            Object[] prmP00997;
            prmP00997 = new Object[] {
            new Object[] {"SysParVal",DbType.String,254,0} ,
            new Object[] {"SysParId",DbType.String,30,0}
            } ;
            Object[] prmP00998;
            prmP00998 = new Object[] {
            new Object[] {"SysParId",DbType.String,30,0} ,
            new Object[] {"SysParVal",DbType.String,254,0}
            } ;
            def = new CursorDef[] {
                new CursorDef("P00992", "SELECT `RepId`, `RepCanRegUser`, `RepVer`, `RepUpg`, `RepGUID` FROM `Repository` ORDER BY `RepId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00992,1, 2,true,false )
             ,new CursorDef("P00993", "SELECT `RepId`, `RepConUser`, `RepConPwd`, `RepConName` FROM `RepositoryConnection` WHERE `RepId` = ? ORDER BY `RepId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00993,1, 0,true,false )
             ,new CursorDef("P00994", "UPDATE `RepositoryConnection` SET `RepConUser`=?, `RepConPwd`=?  WHERE `RepId` = ? AND `RepConName` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00994)
             ,new CursorDef("P00995", "UPDATE `Repository` SET `RepVer`=?, `RepUpg`=?  WHERE `RepId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00995)
             ,new CursorDef("P00996", "SELECT `SysParId`, `SysParVal` FROM `SysPar` WHERE `SysParId` = 'GAMVersion' ORDER BY `SysParId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00996,1, 0,true,true )
             ,new CursorDef("P00997", "UPDATE `SysPar` SET `SysParVal`=?  WHERE `SysParId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00997)
             ,new CursorDef("P00998", "INSERT INTO `SysPar`(`SysParId`, `SysParVal`) VALUES(?, ?)", GxErrorMask.GX_NOMASK, prmP00998)
             };
         }
      }

      /// <summary>
      /// Copies the current row of a select cursor into the buffers registered in initialize.
      /// Column numbers are 1-based in SELECT order, and the string lengths match the column sizes.
      /// Only the select cursors 0, 1 and 4 have cases.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  break;
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 100);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((string[]) buf[3])[0] = rslt.getString(4, 120);
                  break;
               case 4 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  break;
         }
      }

      /// <summary>
      /// Binds by 1-based position in the order of the placeholders, taking values from the
      /// Object[] passed to execute, so that array's order must match the SQL. Cursors 0 and 4 have
      /// no placeholders and so have no case.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 1 :
                  stmt.SetParameter(1, (int)parms[0]);
                  break;
               case 2 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 3 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  break;
               case 5 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  break;
               case 6 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  break;
         }
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
