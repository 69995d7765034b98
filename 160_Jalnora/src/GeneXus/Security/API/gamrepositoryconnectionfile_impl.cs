/*
 * Returns the XML text for a named connection of a repository, first creating and storing a system
 * connection configuration when none exists. executePrivate looks up gam.SysConnectionConfig by
 * name and repository GUID. On a hit, it passes the trimmed key to generateconnectiongamxml. On a
 * miss, S111 reads the matching gam.RepositoryConnection row, re-encrypts its user and password,
 * and fills a config object and its JSON description. executePrivate then gives that config a new
 * GUID key, saves it, clears the connection cache, commits and generates the XML. Results leave
 * through out parameters: the XML, an OK flag and an error collection.
 */
namespace GeneXus.Security.API {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus;
   using GeneXus.Encryption;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Security;
   public class gamrepositoryconnectionfile : GXProcedure
   {
      private short AV37GXLvl19 ;
      private short AV39GXLvl53 ;
      private int A1RepId ;
      private string AV27RepositoryGUID ;
      private string AV12ConnectionName ;
      private string AV29RepConName ;
      private string scmdbuf ;
      private string A1145SysConnCfgRep ;
      private string A1144SysConnCfgKey ;
      private string AV31SysConnCfgKey ;
      private string GXt_char1 ;
      private string AV38Pgmname ;
      private string A261RepConName ;
      private string A285RepGUID ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string A307RepConUser ;
      private string A264RepConKey ;
      private string A290RepConPwd ;
      private string A777RepConType ;
      private string A776RepConLng ;
      private string AV25Repkey ;
      private string AV30TextToCrypt ;
      private bool AV28isOK ;
      private bool returnInSub ;
      private String AV21TextXML ;
      private String A1146SysConnCfgName ;
      private IDataStoreProvider pr_gam ;
      private IGxDataStore dsGAM;
      private IDataStoreProvider pr_default ;
      private IGxDataStore dsDefault;
      private string[] P007Q2_A1145SysConnCfgRep ;
      private string[] P007Q2_A1146SysConnCfgName ;
      private string[] P007Q2_A1144SysConnCfgKey ;
      private int[] P007Q3_A1RepId ;
      private string[] P007Q3_A261RepConName ;
      private string[] P007Q3_A285RepGUID ;
      private string[] P007Q3_A200RepVer ;
      private string[] P007Q3_A201RepUpg ;
      private string[] P007Q3_A307RepConUser ;
      private string[] P007Q3_A264RepConKey ;
      private string[] P007Q3_A290RepConPwd ;
      private string[] P007Q3_A777RepConType ;
      private string[] P007Q3_A776RepConLng ;
      private String aP2_TextXML ;
      private bool aP3_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
      private GXBaseCollection<SdtConnection> AV14Connections ;
      private GXBaseCollection<SdtErrorSDT> AV19Errors ;
      private SdtErrorSDT AV18Error ;
      private SdtSysConnCfgJsonStructureSDT AV32SysConnCfgJsonStructureSDT ;
      private SdtSysConnCfgJsonStructureSDT_Property AV33SysConnCfgJsonStructureSDTProperty ;
      private SdtSysConnectionConfigSDT AV34SysConnectionConfigSDT ;

      /// <summary>
      /// Owns a new context and sets IsMain, so cleanup closes its connections when the run ends.
      /// </summary>
      public gamrepositoryconnectionfile( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context. IsMain is false, so connections stay open for the caller.
      /// </summary>
      public gamrepositoryconnectionfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The out values start as empty text, false and an empty error collection, and keep those
      /// values unless executePrivate changes them.
      /// </summary>
      public void execute( string aP0_RepositoryGUID ,
                           string aP1_ConnectionName ,
                           out String aP2_TextXML ,
                           out bool aP3_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV27RepositoryGUID = aP0_RepositoryGUID;
         this.AV12ConnectionName = aP1_ConnectionName;
         this.AV21TextXML = "" ;
         this.AV28isOK = false ;
         this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_TextXML=this.AV21TextXML;
         aP3_isOK=this.AV28isOK;
         aP4_Errors=this.AV19Errors;
      }

      /// <summary>
      /// Same as execute, but the error collection is also returned as the result. The fifth out
      /// value lands in the aP4_Errors field.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_RepositoryGUID ,
                                                       string aP1_ConnectionName ,
                                                       out String aP2_TextXML ,
                                                       out bool aP3_isOK )
      {
         execute(aP0_RepositoryGUID, aP1_ConnectionName, out aP2_TextXML, out aP3_isOK, out aP4_Errors);
         return AV19Errors ;
      }

      /// <summary>
      /// Queues a configured copy on the thread pool and returns at once. The out values are read
      /// from this instance's fields, so they do not carry the results of the queued run.
      /// </summary>
      public void executeSubmit( string aP0_RepositoryGUID ,
                                 string aP1_ConnectionName ,
                                 out String aP2_TextXML ,
                                 out bool aP3_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         gamrepositoryconnectionfile objgamrepositoryconnectionfile;
         objgamrepositoryconnectionfile = new gamrepositoryconnectionfile();
         objgamrepositoryconnectionfile.AV27RepositoryGUID = aP0_RepositoryGUID;
         objgamrepositoryconnectionfile.AV12ConnectionName = aP1_ConnectionName;
         objgamrepositoryconnectionfile.AV21TextXML = "" ;
         objgamrepositoryconnectionfile.AV28isOK = false ;
         objgamrepositoryconnectionfile.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamrepositoryconnectionfile.context.SetSubmitInitialConfig(context);
         objgamrepositoryconnectionfile.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamrepositoryconnectionfile);
         aP2_TextXML=this.AV21TextXML;
         aP3_isOK=this.AV28isOK;
         aP4_Errors=this.AV19Errors;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamrepositoryconnectionfile)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and not rethrown. On a thread-pool thread an unhandled
            // exception would end the process.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      private void executePrivate( )
      {
         // Resets the outputs, so a run that finds nothing ends with empty XML and false.
         AV28isOK = false;
         AV21TextXML = "";
         AV14Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV29RepConName = AV12ConnectionName;
         // Stays 0 unless the config lookup below returns a row, and selects the create path after
         // the loop.
         AV37GXLvl19 = 0;
         /* Using cursor P007Q2 */
         pr_default.execute(0, new Object[] {AV29RepConName, AV27RepositoryGUID});
         // The loop stops when the cursor reports status 101, which it treats as no more rows. The
         // break means at most one row is used. Because rows are ordered by SysConnCfgKey, the
         // lowest key wins among duplicates: with keys "A1" and "B2", "A1" is used.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1145SysConnCfgRep = P007Q2_A1145SysConnCfgRep[0];
            A1146SysConnCfgName = P007Q2_A1146SysConnCfgName[0];
            A1144SysConnCfgKey = P007Q2_A1144SysConnCfgKey[0];
            AV37GXLvl19 = 1;
            // The key is read as a fixed-width 40-character value, so it is trimmed before it is
            // passed on and kept.
            AV31SysConnCfgKey = StringUtil.Trim( A1144SysConnCfgKey);
            GXt_char1 = AV21TextXML;
            new generateconnectiongamxml(context ).execute(  AV31SysConnCfgKey, out  GXt_char1) ;
            AV21TextXML = GXt_char1;
            AV28isOK = true;
            break;
         }
         pr_default.close(0);
         if ( AV37GXLvl19 == 0 )
         {
            // A fresh config object, so S111 fills values that no earlier run has touched.
            AV34SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
            /* Execute user subroutine: S111 */
            S111 ();
            // S111 sets this flag to false on entry. When it is true, the procedure cleans up and
            // stops here.
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            // True only when S111 found a repository connection row. Otherwise the errors already
            // hold code 30, and the XML stays empty.
            if ( AV28isOK )
            {
               GXt_char1 = AV31SysConnCfgKey;
               // The new config gets a newly generated GUID as its key, replacing the empty key
               // value.
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               AV31SysConnCfgKey = GXt_char1;
               AV34SysConnectionConfigSDT.gxTpr_Sysconncfgkey = AV31SysConnCfgKey;
               // Overwrites AV28isOK with the save outcome and replaces AV19Errors with the errors
               // it reports.
               new savesysconnectionconfig(context ).execute(  AV34SysConnectionConfigSDT, out  AV28isOK, out  AV19Errors) ;
               // Runs whether or not the save succeeded, before the result is checked.
               new clearconnectioncache(context ).execute( ) ;
               if ( AV28isOK )
               {
                  // Commits only after a successful save. The XML is then built from the key just
                  // stored, the same way the hit path builds it.
                  context.CommitDataStores("gamrepositoryconnectionfile",pr_default);
                  GXt_char1 = AV21TextXML;
                  new generateconnectiongamxml(context ).execute(  AV31SysConnCfgKey, out  GXt_char1) ;
                  AV21TextXML = GXt_char1;
               }
               else
               {
                  // On a failed save, logs the program name and the error list as JSON, then ends
                  // without committing.
                  new gamgenerategenerallog(context ).execute(  AV38Pgmname,  "generate xml to create connection.gam - Errors:" + AV19Errors.ToJSonString(false)) ;
                  cleanup();
                  if (true) return;
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Copies one repository connection into AV34SysConnectionConfigSDT, setting its repository
      /// GUID, name, encrypted user, re-encrypted password and JSON description. It sets AV28isOK
      /// to true when a row is found. When no row matches, it adds error code 30 instead.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         AV39GXLvl53 = 0;
         /* Using cursor P007Q3 */
         pr_default.execute(1, new Object[] {AV27RepositoryGUID, AV29RepConName});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A1RepId = P007Q3_A1RepId[0];
            A261RepConName = P007Q3_A261RepConName[0];
            A285RepGUID = P007Q3_A285RepGUID[0];
            A200RepVer = P007Q3_A200RepVer[0];
            A201RepUpg = P007Q3_A201RepUpg[0];
            A307RepConUser = P007Q3_A307RepConUser[0];
            A264RepConKey = P007Q3_A264RepConKey[0];
            A290RepConPwd = P007Q3_A290RepConPwd[0];
            A777RepConType = P007Q3_A777RepConType[0];
            A776RepConLng = P007Q3_A776RepConLng[0];
            A285RepGUID = P007Q3_A285RepGUID[0];
            A200RepVer = P007Q3_A200RepVer[0];
            A201RepUpg = P007Q3_A201RepUpg[0];
            AV39GXLvl53 = 1;
            // Derives the repository key from the repository's version and upgrade values, passing
            // empty strings for the other two inputs. Both the user and the password steps below
            // depend on this key.
            new gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  AV25Repkey) ;
            AV34SysConnectionConfigSDT.gxTpr_Sysconncfgrep = StringUtil.Trim( A285RepGUID);
            AV34SysConnectionConfigSDT.gxTpr_Sysconncfgname = StringUtil.Trim( AV29RepConName);
            AV30TextToCrypt = StringUtil.Trim( A307RepConUser);
            // Appends a 6-character checksum to the trimmed user before encryption. For example,
            // user "abc" becomes "abc" followed by its checksum, and that combined text is
            // encrypted with the repository key.
            AV30TextToCrypt = StringUtil.Trim( AV30TextToCrypt) + Crypto.CheckSum( AV30TextToCrypt, 6);
            AV34SysConnectionConfigSDT.gxTpr_Sysconncfguser = StringUtil.Trim( Encrypt64( AV30TextToCrypt, AV25Repkey));
            // Decrypts the stored password with the repository key, then re-encrypts it with the
            // connection's own key A264RepConKey. As a result, user and password end up under
            // different keys.
            AV34SysConnectionConfigSDT.gxTpr_Sysconncfgpwd = StringUtil.Trim( Encrypt64( Decrypt64( A290RepConPwd, AV25Repkey), A264RepConKey));
            AV32SysConnCfgJsonStructureSDT.gxTpr_Type = A777RepConType;
            AV32SysConnCfgJsonStructureSDT.gxTpr_Language = StringUtil.Trim( A776RepConLng);
            // Only connections of type "WebService" get extra properties: six fixed id/value pairs
            // for platform, timeout, host name, port, base URL and secure flag.
            if ( StringUtil.StrCmp(A777RepConType, "WebService") == 0 )
            {
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServicePlatform";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "Net";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServiceTimeout";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "10";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServiceHostName";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "server_name";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServiceHostPort";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "server_port";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServiceHostBaseURL";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "virtual_directory";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
               AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Id = "WebServiceHostSecure";
               AV33SysConnCfgJsonStructureSDTProperty.gxTpr_Value = "False";
               AV32SysConnCfgJsonStructureSDT.gxTpr_Properties.Add(AV33SysConnCfgJsonStructureSDTProperty, 0);
            }
            // The JSON object is a field created in initialize. Each execute call runs initialize,
            // so the properties added above start from an empty list on every run.
            AV34SysConnectionConfigSDT.gxTpr_Sysconncfgjson = AV32SysConnCfgJsonStructureSDT.ToJSonString(false, true);
            // The break keeps only the first row in RepId, RepConName order.
            AV28isOK = true;
            break;
         }
         pr_default.close(1);
         // No matching repository connection: records error 30 with its message looked up from the
         // GAM error domain. AV28isOK stays false.
         if ( AV39GXLvl53 == 0 )
         {
            AV18Error = new SdtErrorSDT(context);
            AV18Error.gxTpr_Code = 30;
            AV18Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV18Error.gxTpr_Code);
            AV19Errors.Add(AV18Error, 0);
         }
      }

      /// <summary>
      /// Closes connections only when this instance owns its context, then calls ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Each P007Q2_ and P007Q3_ field is a one-element array. It is registered with pr_default in
      /// the same order that getResults fills buf indexes, so a change to one list must be matched
      /// in the other.
      /// </summary>
      public override void initialize( )
      {
         AV21TextXML = "";
         AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV14Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV29RepConName = "";
         scmdbuf = "";
         P007Q2_A1145SysConnCfgRep = new string[] {""} ;
         P007Q2_A1146SysConnCfgName = new string[] {""} ;
         P007Q2_A1144SysConnCfgKey = new string[] {""} ;
         A1145SysConnCfgRep = "";
         A1146SysConnCfgName = "";
         A1144SysConnCfgKey = "";
         AV31SysConnCfgKey = "";
         AV34SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
         GXt_char1 = "";
         AV38Pgmname = "";
         P007Q3_A1RepId = new int[1] ;
         P007Q3_A261RepConName = new string[] {""} ;
         P007Q3_A285RepGUID = new string[] {""} ;
         P007Q3_A200RepVer = new string[] {""} ;
         P007Q3_A201RepUpg = new string[] {""} ;
         P007Q3_A307RepConUser = new string[] {""} ;
         P007Q3_A264RepConKey = new string[] {""} ;
         P007Q3_A290RepConPwd = new string[] {""} ;
         P007Q3_A777RepConType = new string[] {""} ;
         P007Q3_A776RepConLng = new string[] {""} ;
         A261RepConName = "";
         A285RepGUID = "";
         A200RepVer = "";
         A201RepUpg = "";
         A307RepConUser = "";
         A264RepConKey = "";
         A290RepConPwd = "";
         A777RepConType = "";
         A776RepConLng = "";
         AV25Repkey = "";
         AV30TextToCrypt = "";
         AV32SysConnCfgJsonStructureSDT = new SdtSysConnCfgJsonStructureSDT(context);
         AV33SysConnCfgJsonStructureSDTProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
         AV18Error = new SdtErrorSDT(context);
         // Holds no cursors; both queries run through pr_default.
         pr_gam = new DataStoreProvider(context, new gamrepositoryconnectionfile__gam(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new gamrepositoryconnectionfile__default(),
            new Object[][] {
                new Object[] {
               P007Q2_A1145SysConnCfgRep, P007Q2_A1146SysConnCfgName, P007Q2_A1144SysConnCfgKey
               }
               , new Object[] {
               P007Q3_A1RepId, P007Q3_A261RepConName, P007Q3_A285RepGUID, P007Q3_A200RepVer, P007Q3_A201RepUpg, P007Q3_A307RepConUser, P007Q3_A264RepConKey, P007Q3_A290RepConPwd, P007Q3_A777RepConType, P007Q3_A776RepConLng
               }
            }
         );
         // The program name is used as the source when a failed save is logged.
         AV38Pgmname = "GAMRepositoryConnectionFile";
         /* GeneXus formulas. */
         AV38Pgmname = "GAMRepositoryConnectionFile";
         context.Gx_err = 0;
      }
   }

   public class gamrepositoryconnectionfile__gam : DataStoreHelperBase, IDataStoreHelper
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

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

   public class gamrepositoryconnectionfile__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         };
      }

      /// <summary>
      /// Built lazily on the first getCursors call and shared by all instances through the static
      /// field.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP007Q2;
            prmP007Q2 = new Object[] {
            new ParDef("AV29RepConName",GXType.NVarChar,120,0) ,
            new ParDef("AV27RepositoryGUID",GXType.NVarChar,40,0)
            };
            Object[] prmP007Q3;
            prmP007Q3 = new Object[] {
            new ParDef("AV27RepositoryGUID",GXType.NVarChar,40,0) ,
            new ParDef("AV29RepConName",GXType.NVarChar,120,0)
            };
            def= new CursorDef[] {
                new CursorDef("P007Q2", "SELECT SysConnCfgRep, SysConnCfgName, SysConnCfgKey FROM gam.SysConnectionConfig WHERE (SysConnCfgName = ( :AV29RepConName)) AND (SysConnCfgRep = ( :AV27RepositoryGUID)) ORDER BY SysConnCfgKey, SysConnCfgRep, SysConnCfgName ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007Q2,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P007Q3", "SELECT T1.RepId, T1.RepConName, T2.RepGUID, T2.RepVer, T2.RepUpg, T1.RepConUser, T1.RepConKey, T1.RepConPwd, T1.RepConType, T1.RepConLng FROM (gam.RepositoryConnection T1 INNER JOIN gam.Repository T2 ON T2.RepId = T1.RepId) WHERE (T2.RepGUID = ( :AV27RepositoryGUID)) AND (T1.RepConName = ( :AV29RepConName)) ORDER BY T1.RepId, T1.RepConName ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007Q3,1, GxCacheFrequency.OFF ,true,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The cursor number is the index passed to pr_default.execute: 0 is the config lookup and
         // 1 is the repository connection read. Fixed-width reads can return padded text, which is
         // why callers trim.
         switch ( cursor )
         {
               // The config name is read as varchar. The repository and key are read at a fixed
               // width of 40.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  return;
               // Ten columns, filled in the SELECT's column order into the ten P007Q3_ buffers.
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 120);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 60);
                  ((string[]) buf[5])[0] = rslt.getString(6, 100);
                  ((string[]) buf[6])[0] = rslt.getString(7, 32);
                  ((string[]) buf[7])[0] = rslt.getString(8, 254);
                  ((string[]) buf[8])[0] = rslt.getString(9, 30);
                  ((string[]) buf[9])[0] = rslt.getString(10, 3);
                  return;
         }
      }

      /// <summary>
      /// Reports GAM as the data store name, and both SQL texts qualify their tables with the gam
      /// schema.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
