/*
 * Exports one GAM repository as line-delimited JSON files. Main chooses between two command forms:
 * the positional form runs the procedure directly, while the packager form first logs in as
 * administrator and turns a single application GUID into a name. execute stores the folder,
 * repository id and application name, and initialize builds one typed row buffer per cursor.
 * executePrivate then runs each helper cursor in turn and writes one file per cursor. The helper's
 * Files, Fields and Kinds arrays share the cursor number and together drive the SQL, the row
 * reading and the JSON keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// The GAM export (prirorio_exportgamdata.exe, the program that 036's InteropServices and 179's
   /// GAMManager start by name and that dp_exportgamdata loads): writes a repository's data into
   /// the package folder that brivotor imports, one JSON object per line in each of the 13 files
   /// (Repository, Applications, Role, Users, UserRepositories, RoleMemRoles, UserMemRoles,
   /// AppTypeAction, AppTypePermission, ApplicationRole, UserMemAppRoles, RoleAppTypePrm and
   /// RoleAppPrm .json). A non-blank application name exports that application only, with its
   /// roles, members and permissions.
   /// </summary>
   public class prirorio_exportgamdata : GXProcedure
   {
      public static int Main( string[] args )
      {
         bool flag;
         // Six or more arguments whose fourth parses as a boolean (true or false) select the
         // packager form; anything else is read positionally.
         if ( args.Length >= 6 && bool.TryParse( args[3], out flag) )
         {
            return ExportPackage( args);
         }
         try
         {
            List<string> argsList = new List<string>();
            foreach ( string arg in args )
            {
               // A \config: argument names the configuration file, with its eight-character prefix
               // and any quotes removed. It is left out of the positional list, so it may appear
               // anywhere.
               if ( arg.StartsWith("\\config:") )
               {
                  GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8).Trim('"');
               }
               else
               {
                  argsList.Add(arg);
               }
            }
            // Target folder, repository id and application name; a missing one is blank (id 0).
            string targetDir = ( 0 < argsList.Count ) ? argsList[0] : "";
            // NumberUtil.Val reads the text with a dot as decimal separator, and the cast
            // truncates, so "3.9" gives repository 3.
            int repId = ( 1 < argsList.Count ) ? (int)(NumberUtil.Val( argsList[1], ".")) : 0;
            string appName = ( 2 < argsList.Count ) ? argsList[2] : "";
            new prirorio_exportgamdata().execute(targetDir, repId, appName);
            return 0 ;
         }
         catch ( Exception e )
         {
            // Any failure is written to the event log and printed, and the exit code becomes 1.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            Console.WriteLine( e.ToString() );
            return 1 ;
         }
      }

      /// <summary>
      /// The packager's form (037's PackageServices, from the GAM platform's folder with the model's
      /// client.exe.config and connection.gam in the working folder): the administrator's user and
      /// password, the target folder, whether users and all roles go, the repository id, the chosen
      /// applications' GUIDs (comma separated, none for all) and the chosen roles (JSON). Once
      /// connected as the administrator it exports the repository (the one application chosen, or
      /// all) and says ">>> Success"; a failure is a ">>> Error" line.
      /// </summary>
      static int ExportPackage( string[] args )
      {
         // This form owns its context. The procedure built below shares the context and does not
         // close it, so the finally block closes the connections.
         var context = new GxContext( ) ;
         try
         {
            string[] a = GamPlatform.Connect( context, args);
            SdtCacheRepository repository;
            SdtErrorSDT error = GamPlatform.ConnectAsAdministrator( context, a[0], a[1], out repository);
            if ( error.gxTpr_Code != 0 )
            {
               Console.WriteLine( ">>> Error: " + error.gxTpr_Message + " (GAM" + error.gxTpr_Code + ")");
               return 1 ;
            }
            // A seventh argument starting with [ is the roles JSON rather than a GUID list, so no
            // application is chosen. Empty pieces are dropped, so "g1," counts as one GUID.
            string[] apps = ( a.Length > 6 && !a[6].StartsWith("[") ) ? a[6].Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            string appName = "";
            // Only exactly one GUID narrows the export. With none, several, or an unknown GUID,
            // the name stays blank and every application is exported.
            if ( apps.Length == 1 )
            {
               foreach ( object[] row in GamPlatform.Rows( context, "SELECT appname FROM application WHERE repid = @p0 AND appguid = @p1", int.Parse( a[5]), apps[0]) )
               {
                  appName = Convert.ToString( row[0]).Trim();
               }
            }
            // int.Parse throws on a non-numeric repository id, and the catch below turns that into
            // a >>> Error line.
            new prirorio_exportgamdata( context).execute( a[2], int.Parse( a[5]), appName);
            Console.WriteLine( ">>> Success");
            return 0 ;
         }
         catch ( Exception e )
         {
            Console.WriteLine( ">>> Error: " + e.Message);
            return 1 ;
         }
         finally
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Standalone form: creates and owns a context, loads the data stores, and sets IsMain so
      /// that cleanup closes the connections.
      /// </summary>
      public prirorio_exportgamdata( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Shared form: uses the caller's context, which cleanup leaves open.
      /// </summary>
      public prirorio_exportgamdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate, because it creates the row buffers and the data
      /// store provider that the cursors read into.
      /// </summary>
      public void execute( string aP0_TargetDir ,
                           int aP1_RepId ,
                           string aP2_AppNameToExport )
      {
         this.AV2TargetDir = aP0_TargetDir;
         this.AV3RepId = aP1_RepId;
         this.AV4AppNameToExport = aP2_AppNameToExport;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Creates the folder and any missing parents. An existing folder is kept, and files in it
         // with the same names are overwritten.
         Directory.CreateDirectory( AV2TargetDir);
         string appName = StringUtil.Trim( AV4AppNameToExport);
         for ( int cursor = 0 ; cursor < prirorio_exportgamdata__default.Files.Length ; cursor++ )
         {
            string[] fields = prirorio_exportgamdata__default.Fields[cursor];
            StringBuilder lines = new StringBuilder();
            int count = 0;
            // Every cursor takes the repository id; those of an application's data also take the
            // application name (blank for all), once for the test and once for the lookup.
            pr_default.execute(cursor, new Object[] {AV3RepId, appName, appName});
            // Status 101 ends the loop when the cursor has no more rows. A cursor with no rows
            // still writes an empty file and reports 0 exported.
            while ( pr_default.getStatus(cursor) != 101 )
            {
               Object[] row = ((Object[])Buffers[cursor]);
               lines.Append('{');
               for ( int i = 0 ; i < fields.Length ; i++ )
               {
                  // Each column is a one-element typed array that the provider refills on every
                  // readNext; its single value is taken out here.
                  object value = ((Array)row[i]).GetValue(0);
                  // Keys are the Fields names, so a Role.json line reads like
                  // {"RepId":1,"RoleId":5,...}.
                  lines.Append( i == 0 ? "" : ",").Append( JsonText( fields[i])).Append(':');
                  // Strings lose trailing blanks and are quoted and escaped, bools become true or
                  // false, and ints and longs are written in the invariant culture.
                  if ( value is string )
                  {
                     lines.Append( JsonText( StringUtil.RTrim( (string)value)));
                  }
                  else if ( value is bool )
                  {
                     lines.Append( (bool)value ? "true" : "false");
                  }
                  else
                  {
                     lines.Append( Convert.ToString( value, System.Globalization.CultureInfo.InvariantCulture));
                  }
               }
               // Every object ends with a newline, the last one included, so each file holds one
               // JSON object per line.
               lines.Append("}\n");
               count++;
               pr_default.readNext(cursor);
            }
            pr_default.close(cursor);
            File.WriteAllText( Path.Combine( AV2TargetDir, prirorio_exportgamdata__default.Files[cursor]), lines.ToString(), new UTF8Encoding(false));
            // The file is UTF-8 without a byte order mark. The status line then reads, for
            // example, Users.json: 12 exported.
            context.StatusMessage( prirorio_exportgamdata__default.Files[cursor] + ": " + count.ToString() + " exported");
         }
         cleanup();
      }

      /// <summary>
      /// Returns the value escaped for JavaScript and wrapped in double quotes, so a name
      /// containing a quote or a newline stays one JSON string.
      /// </summary>
      static string JsonText( string value )
      {
         return System.Web.HttpUtility.JavaScriptStringEncode( value, true);
      }

      public override void cleanup( )
      {
         // Only the standalone form closes its connections; exitApplication runs in both forms.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         Buffers = new Object[prirorio_exportgamdata__default.Files.Length];
         for ( int cursor = 0 ; cursor < Buffers.Length ; cursor++ )
         {
            string[] kinds = prirorio_exportgamdata__default.Kinds[cursor];
            Object[] row = new Object[kinds.Length];
            for ( int i = 0 ; i < kinds.Length ; i++ )
            {
               // Each column gets a one-element array of its kind (s string, b bool, i int, any
               // other letter long), which matches the casts getResults makes.
               row[i] = ( kinds[i] == "s" ) ? (Object)(new string[] {""}) : ( kinds[i] == "b" ) ? (Object)(new bool[] {false}) : ( kinds[i] == "i" ) ? (Object)(new int[1]) : (Object)(new long[1]);
            }
            Buffers[cursor] = row;
         }
         // The provider receives the same row arrays, not copies, in a jagged array. This is how
         // executePrivate sees each fetched row through Buffers.
         Object[][] buffers = new Object[Buffers.Length][];
         for ( int cursor = 0 ; cursor < Buffers.Length ; cursor++ )
         {
            buffers[cursor] = (Object[])Buffers[cursor];
         }
         pr_default = new DataStoreProvider(context, new prirorio_exportgamdata__default(), buffers);
         context.Gx_err = 0;
      }

      private int AV3RepId ;
      private string AV2TargetDir ;
      private string AV4AppNameToExport ;
      private Object[] Buffers ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// SQL helper of prirorio_exportgamdata: one cursor per package file, selecting the fields that
   /// brivotor reads back, in the order of Files. Kinds gives each field's type (s string, b
   /// boolean, i int, l long).
   /// </summary>
   public class prirorio_exportgamdata__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Files, Fields and Kinds are parallel: entry c of each belongs to cursor c. Fields[c] and
      /// Kinds[c] must have equal length and the same order, because Select, getResults and the
      /// JSON writer all walk them by position.
      /// </summary>
      internal static readonly string[] Files = {"Repository.json", "Applications.json", "Role.json", "Users.json", "UserRepositories.json", "RoleMemRoles.json", "UserMemRoles.json", "AppTypeAction.json", "AppTypePermission.json", "ApplicationRole.json", "UserMemAppRoles.json", "RoleAppTypePrm.json", "RoleAppPrm.json"};

      internal static readonly string[][] Fields = {
         new string[] {"RepId", "RepGUID", "RepVer", "RepUpg", "RepNameSpace", "RepDsc"},
         new string[] {"RepId", "AppId", "AppGUID", "AppName", "AppVer", "AppDsc", "AppTypeId"},
         new string[] {"RepId", "RoleId", "RoleGUID", "RoleExtId", "RoleDsc", "RoleSecPolId"},
         new string[] {"UserId", "UserNameSpace", "UserAutTypeName", "UserName", "UserEMail", "UserPwd", "UserFirstName", "UserLastName", "UserGen", "UserIsAct"},
         new string[] {"UserId", "RepId", "UserRoleId", "UserSecPolId"},
         new string[] {"RepId", "RoleMemRoleParRoleId", "RoleMemRoleChlRoleId"},
         new string[] {"UserId", "RepId", "UserMemRoleRoleId"},
         new string[] {"RepId", "AppTypeId", "AppTypeActId", "AppTypeActGUID", "AppTypeActName", "AppTypeActDsc"},
         new string[] {"RepId", "AppTypeId", "AppTypePrmId", "AppTypePrmGUID", "AppTypePrmName", "AppTypeResId", "AppTypeActId"},
         new string[] {"RepId", "AppRoleAppId", "AppRoleRoleId"},
         new string[] {"UserId", "RepId", "UserMemAppRoleAppId", "UserMemAppRoleRoleId"},
         new string[] {"RepId", "RoleId", "AppTypeId", "AppTypePrmId", "RoleAppTypePrmType", "RoleAppTypePrmInh", "RoleAppTypePrmAllItems"},
         new string[] {"RepId", "RoleId", "AppId", "AppTypePrmId", "RoleAppPrmType", "RoleAppPrmInh", "RoleAppPrmAllItems"}
      };

      internal static readonly string[][] Kinds = {
         new string[] {"i", "s", "s", "s", "s", "s"},
         new string[] {"i", "l", "s", "s", "s", "s", "l"},
         new string[] {"i", "l", "s", "s", "s", "i"},
         new string[] {"l", "s", "s", "s", "s", "s", "s", "s", "s", "b"},
         new string[] {"l", "i", "l", "i"},
         new string[] {"i", "i", "i"},
         new string[] {"l", "i", "i"},
         new string[] {"i", "l", "l", "s", "s", "s"},
         new string[] {"i", "l", "l", "s", "s", "l", "l"},
         new string[] {"i", "l", "l"},
         new string[] {"l", "i", "l", "l"},
         new string[] {"i", "l", "l", "l", "s", "b", "b"},
         new string[] {"i", "l", "l", "l", "s", "b", "b"}
      };

      // The application filter of the files that belong to an application: a blank name keeps all.
      const string AppFilter = " and (? = '' or [{0}] IN (SELECT [AppId] FROM [Application] WHERE [RepId] = {1} and [AppName] = ?))";

      /// <summary>
      /// The array index is the cursor number executePrivate passes, so the def order must follow
      /// Files.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         ICursor[] cursors = new ICursor[def.Length];
         for ( int i = 0 ; i < def.Length ; i++ )
         {
            cursors[i] = new ForEachCursor(def[i]);
         }
         return cursors ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definitions are built once and kept in a static field for every later instance.
         if ( def == null )
         {
            // For cursor 1, AppFilter adds and (? = '' or [AppId] IN (SELECT [AppId] FROM
            // [Application] WHERE [RepId] = T1.[RepId] and [AppName] = ?)). A blank name makes the
            // first test true, so every row stays.
            def= new CursorDef[] {
                Select(0, "EXP01", "[Repository] T1", "", "")
               ,Select(1, "EXP02", "[Application] T1", "", String.Format(AppFilter, "AppId", "T1.[RepId]"))
               ,Select(2, "EXP03", "[Role] T1", "", "")
               ,Select(3, "EXP04", "[User] T1 INNER JOIN [UserRepository] T2 ON T2.[UserId] = T1.[UserId]", "T2.", "")
               ,Select(4, "EXP05", "[UserRepository] T1", "", "")
               ,Select(5, "EXP06", "[RoleMemRole] T1", "", "")
               ,Select(6, "EXP07", "[UserMemRole] T1", "", "")
               ,Select(7, "EXP08", "[AppTypeAction] T1", "", "")
               ,Select(8, "EXP09", "[AppTypePermission] T1", "", "")
               ,Select(9, "EXP10", "[ApplicationRole] T1", "", String.Format(AppFilter, "AppRoleAppId", "T1.[RepId]"))
               ,Select(10, "EXP11", "[UserMemAppRole] T1", "", String.Format(AppFilter, "UserMemAppRoleAppId", "T1.[RepId]"))
               ,Select(11, "EXP12", "[RoleAppTypePrm] T1", "", "")
               ,Select(12, "EXP13", "[RoleAppPrm] T1", "", String.Format(AppFilter, "AppId", "T1.[RepId]"))
            };
         }
      }

      /// <summary>The cursor of one file: its fields from the table, for one repository.</summary>
      CursorDef Select( int cursor, string name, string from, string repIdTable, string filter )
      {
         // For cursor 5 this builds SELECT T1.[RepId], T1.[RoleMemRoleParRoleId],
         // T1.[RoleMemRoleChlRoleId] FROM [RoleMemRole] T1 WHERE T1.[RepId] = ? ORDER BY
         // T1.[RepId].
         string[] fields = Fields[cursor];
         StringBuilder sql = new StringBuilder("SELECT ");
         for ( int i = 0 ; i < fields.Length ; i++ )
         {
            sql.Append( i == 0 ? "" : ", ").Append("T1.[").Append(fields[i]).Append(']');
         }
         // Only the Users cursor passes T2., so it filters on the joined UserRepository's RepId
         // while all its selected fields come from T1.
         string repId = ( repIdTable.Length > 0 ? repIdTable : "T1.") + "[RepId]";
         sql.Append(" FROM ").Append(from).Append(" WHERE ").Append(repId).Append(" = ?").Append(filter);
         sql.Append(" ORDER BY ").Append("T1.[").Append(fields[0]).Append(']');
         return new CursorDef(name, sql.ToString(), true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false);
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Columns are read in SELECT order, one-based, into the buffer slot with the matching
         // zero-based index.
         string[] kinds = Kinds[cursor];
         for ( int i = 0 ; i < kinds.Length ; i++ )
         {
            switch ( kinds[i] )
            {
               case "s" : ((string[]) buf[i])[0] = rslt.getVarchar(i + 1); break;
               case "b" : ((bool[]) buf[i])[0] = rslt.getBool(i + 1); break;
               case "i" : ((int[]) buf[i])[0] = rslt.getInt(i + 1); break;
               // Any kind other than s, b or i is read as a long, the same assumption initialize
               // makes.
               default : ((long[]) buf[i])[0] = rslt.getLong(i + 1); break;
            }
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Parameter 1 is always the repository id. Only cursors 1, 9, 10 and 12 carry AppFilter's
         // two extra markers, so this list must change along with the cursors that use it.
         stmt.SetParameter(1, (int)parms[0]);
         if ( cursor == 1 || cursor == 9 || cursor == 10 || cursor == 12 )
         {
            stmt.SetParameter(2, (string)parms[1]);
            stmt.SetParameter(3, (string)parms[2]);
         }
      }
   }

}
