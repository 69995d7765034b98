/*
 * Three helpers share this namespace. The first defines two SQL cursors: one reads a user row by
 * id under an update lock, and one rewrites that row's password, change-on-next-login flag and
 * last-change date. The second is a procedure that takes two generated encryption keys and weaves
 * them into two strings. The third is a procedure that runs insert, update, delete or display on a
 * role/application-type/permission record through a business component, then reports failures as
 * error codes. The last is that procedure's data-store helper, which defines no cursors.
 */
namespace GAM.API
{
   using System ;
   using System.Data ;
   using GeneXus.Data ;
   using GeneXus.Data.NTier ;
   using GeneXus.Data.NTier.ADO ;
   public class userchangepassword__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the cursor list in the same order as def, so a cursor index here matches the case
      /// numbers in getResults and setParameters (0 = select, 1 = update).
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         Cursor[] cursors = new Cursor[2];
         cursors[0] = new ForEachCursor(def[0]);
         cursors[1] = new UpdateCursor(def[1]);
         return cursors ;
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Lazy initialization: the definitions are created on the first call only, and later
         // calls reuse them.
         if ( def == null )
         {
            Object[] prmP000P2;
            // The decimal with precision 12 and scale 0 arrives as a long (see setParameters case
            // 0).
            prmP000P2 = new Object[] {
            new Object[] {"@AV29UserId",SqlDbType.Decimal,12,0}
            } ;
            Object[] prmP000P3;
            // Parameter order must match the @ placeholders in the UPDATE text, because
            // setParameters binds them by position 1 to 4.
            prmP000P3 = new Object[] {
            new Object[] {"@UserPwd",SqlDbType.NChar,254,0} ,
            new Object[] {"@UserChgPwdNexLog",SqlDbType.Bit,4,0} ,
            new Object[] {"@UserDateLastChgPwd",SqlDbType.DateTime,10,5} ,
            new Object[] {"@UserId",SqlDbType.Decimal,12,0}
            } ;
            // UPDLOCK makes SQL Server hold an update lock on the selected row until the
            // transaction ends, which guards the row between this read and an update made through
            // cursor 1.
            def= new CursorDef[] {
                new CursorDef("P000P2", "SELECT [UserId], [UserIsBlk], [UserIsAct], [UserPwd], [UserChgPwdNexLog], [UserDateLastChgPwd] FROM [User] WITH (UPDLOCK) WHERE [UserId] = @AV29UserId ORDER BY [UserId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000P2,1,0,true,true )
               ,new CursorDef("P000P3", "UPDATE [User] SET [UserPwd]=@UserPwd, [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserDateLastChgPwd]=@UserDateLastChgPwd  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000P3)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The buffer layout is fixed: [0] id, [1] and [2] the two bool columns, [3]
               // password up to 254 chars, [4] whether the password was NULL, [5] the flag, [6]
               // the date, and [7] whether the date was NULL. Each wasNull call checks the column
               // read just before it.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  ((bool[]) buf[1])[0] = rslt.getBool(2) ;
                  ((bool[]) buf[2])[0] = rslt.getBool(3) ;
                  ((string[]) buf[3])[0] = rslt.getString(4, 254) ;
                  ((bool[]) buf[4])[0] = rslt.wasNull(4) ;
                  ((bool[]) buf[5])[0] = rslt.getBool(5) ;
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6) ;
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  return;
      }
   }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // The only parameter is the user id, bound to @AV29UserId.
               case 0 :
                  stmt.SetParameter(1, (long)parms[0]);
                  return;
               // parms come in pairs of a null flag and a value. For example, {true, "x", false,
               // false, d, 7} binds param 1 to NULL (the "x" is ignored), param 2 to false, param
               // 3 to d and param 4 to 7.
               case 1 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , SqlDbType.NChar );
                  }
                  else
                  {
                     stmt.SetParameter(1, (string)parms[1]);
                  }
                  stmt.SetParameter(2, (bool)parms[2]);
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( 3 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameterDatetime(3, (DateTime)parms[4]);
                  }
                  stmt.SetParameter(4, (long)parms[5]);
                  return;
      }
   }

   }
}

namespace GAM.API
{
   using System ;
   using System.Threading ;
   using GeneXus.Application ;
   using GeneXus.Data.NTier ;
   using GeneXus.Encryption ;
   using GeneXus.Utils ;
   using GeneXus.Procedure ;
   /// <summary>
   /// Produces two strings, each 32 characters long when the keys are at least that long, by
   /// alternating 8-character slices of two freshly generated encryption keys.
   /// </summary>
   public class gamgeneraterepositoryversion : GXProcedure
   {
      /// <summary>
      /// Standalone use: the procedure builds its own context and sets IsMain, so cleanup also
      /// closes database connections.
      /// </summary>
      public gamgeneraterepositoryversion( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: the procedure shares the caller's context, and IsMain stays false so cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public gamgeneraterepositoryversion( IGxContext context )
      {
         this.context = context ;
         IsMain = false;
      }
      public void release( )
      {
      }

      /// <summary>
      /// Outputs are cleared and state is reset before the run, so values from a previous call
      /// never leak into the out parameters.
      /// </summary>
      public void execute( out string aP0_Ver ,
                           out string aP1_Upg )
      {
         this.AV8Ver = "" ;
         this.AV9Upg = "" ;
         initialize();
         executePrivate();
         aP0_Ver=this.AV8Ver;
         aP1_Upg=this.AV9Upg;
      }

      /// <summary>
      /// Same as execute, but returns the second string and passes the first back through aP0_Ver.
      /// </summary>
      public string executeUdp( out string aP0_Ver )
      {
         this.AV8Ver = "" ;
         this.AV9Upg = "" ;
         initialize();
         executePrivate();
         aP0_Ver=this.AV8Ver;
         aP1_Upg=this.AV9Upg;
         return AV9Upg ;
      }

      /// <summary>
      /// Runs the work on a separate instance queued to the thread pool, with the caller's culture
      /// carried over. The method returns without waiting, and errors from the queued run reach
      /// executePrivateCatch.
      /// </summary>
      public void executeSubmit( out string aP0_Ver ,
                                 out string aP1_Upg )
      {
         gamgeneraterepositoryversion objgamgeneraterepositoryversion;
         objgamgeneraterepositoryversion = new gamgeneraterepositoryversion();
         objgamgeneraterepositoryversion.AV8Ver = "" ;
         objgamgeneraterepositoryversion.AV9Upg = "" ;
         objgamgeneraterepositoryversion.context.SetSubmitInitialConfig(context);
         objgamgeneraterepositoryversion.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objgamgeneraterepositoryversion));
         aP0_Ver=this.AV8Ver;
         aP1_Upg=this.AV9Upg;
      }

      /// <summary>
      /// Exceptions from the background run are written to the event log.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         // stateInfo is the instance queued by executeSubmit, so the work runs on that object's
         // fields.
         try
         {
            ((gamgeneraterepositoryversion)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         AV10KeyGen1 = Crypto.GetEncryptionKey( );
         AV11KeyGen2 = Crypto.GetEncryptionKey( );
         // StringUtil.Substring is 1-based with a length argument. Ver takes chars 1–8 of key 1,
         // 9–16 of key 2, 17–24 of key 1 and 25–32 of key 2.
         AV8Ver = StringUtil.Substring( AV10KeyGen1, 1, 8) + StringUtil.Substring( AV11KeyGen2, 9, 8) + StringUtil.Substring( AV10KeyGen1, 17, 8) + StringUtil.Substring( AV11KeyGen2, 25, 8);
         // Upg takes the complementary slices (1–8 of key 2, 9–16 of key 1, and so on), so both
         // keys contribute to each string in alternating order.
         AV9Upg = StringUtil.Substring( AV11KeyGen2, 1, 8) + StringUtil.Substring( AV10KeyGen1, 9, 8) + StringUtil.Substring( AV11KeyGen2, 17, 8) + StringUtil.Substring( AV10KeyGen1, 25, 8);
         // cleanup ends with exitApplication, so nothing should follow it in this method.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only the instance that created its own context closes connections.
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
      /// Called before executePrivate by every entry point. It empties both key holders and clears
      /// the context error code.
      /// </summary>
      public override void initialize( )
      {
         AV10KeyGen1 = "" ;
         AV11KeyGen2 = "" ;
         context.Gx_err = 0 ;
      }

      private string AV9Upg ;
      private string AV10KeyGen1 ;
      private string AV11KeyGen2 ;
      private string AV8Ver ;
      private string aP0_Ver ;
      private string aP1_Upg ;
   }

}

namespace GAM.API
{
   using System ;
   using System.Data ;
   using System.Threading ;
   using GeneXus.Application ;
   using GeneXus.Data.NTier ;
   using GeneXus.Utils ;
   using GeneXus.Procedure ;
   /// <summary>
   /// Maps the API record shape (role id, application type id, permission id, type, inherit flag)
   /// onto the business component and back. It resolves the repository first and reports failures
   /// as error codes.
   /// </summary>
   public class roleapptypeprmapi : GXProcedure
   {
      public roleapptypeprmapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public roleapptypeprmapi( IGxContext context )
      {
         this.context = context ;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }
      public void release( )
      {
      }

      /// <summary>
      /// aP1 is both input (keys and new values) and output (filled in by Display). aP2 always gets
      /// a fresh error object whose code stays 0 unless a step fails.
      /// </summary>
      public void execute( string aP0_APIMode ,
                           ref SdtRoleAppTypePrmSDT aP1_RoleAppTypePrm ,
                           out SdtErrorSDT aP2_Error )
      {
         this.AV8APIMode = aP0_APIMode;
         this.AV15RoleAppTypePrm = aP1_RoleAppTypePrm;
         this.AV11Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_RoleAppTypePrm=this.AV15RoleAppTypePrm;
         aP2_Error=this.AV11Error;
      }

      public SdtErrorSDT executeUdp( string aP0_APIMode ,
                                     ref SdtRoleAppTypePrmSDT aP1_RoleAppTypePrm )
      {
         this.AV8APIMode = aP0_APIMode;
         this.AV15RoleAppTypePrm = aP1_RoleAppTypePrm;
         this.AV11Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_RoleAppTypePrm=this.AV15RoleAppTypePrm;
         aP2_Error=this.AV11Error;
         return AV11Error ;
      }

      /// <summary>
      /// Queues a separate instance on the thread pool and returns without waiting. Exceptions from
      /// that run go to the event log in executePrivateCatch.
      /// </summary>
      public void executeSubmit( string aP0_APIMode ,
                                 ref SdtRoleAppTypePrmSDT aP1_RoleAppTypePrm ,
                                 out SdtErrorSDT aP2_Error )
      {
         roleapptypeprmapi objroleapptypeprmapi;
         objroleapptypeprmapi = new roleapptypeprmapi();
         objroleapptypeprmapi.AV8APIMode = aP0_APIMode;
         objroleapptypeprmapi.AV15RoleAppTypePrm = aP1_RoleAppTypePrm;
         objroleapptypeprmapi.AV11Error = new SdtErrorSDT(context) ;
         objroleapptypeprmapi.context.SetSubmitInitialConfig(context);
         objroleapptypeprmapi.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objroleapptypeprmapi));
         aP1_RoleAppTypePrm=this.AV15RoleAppTypePrm;
         aP2_Error=this.AV11Error;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((roleapptypeprmapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // The out parameter replaces AV11Error, so if the repository lookup fails, the caller
         // receives that call's error unchanged.
         new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV11Error) ;
         if ( AV11Error.gxTpr_Code != 0 )
         {
            cleanup();
            return;
         }
         // The mode must match one of exactly four strings: Insert, Update, Delete or Display. Any
         // other value falls to the code-48 branch.
         if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
         {
            AV14RoleAppTypePrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
            AV14RoleAppTypePrmBC.gxTpr_Roleid = AV15RoleAppTypePrm.gxTpr_Roleid;
            // The API field spelled Applicaiontypeid feeds the component's application type id.
            AV14RoleAppTypePrmBC.gxTpr_Apptypeid = AV15RoleAppTypePrm.gxTpr_Applicaiontypeid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeprmid = AV15RoleAppTypePrm.gxTpr_Permissionid;
            AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmtype = AV15RoleAppTypePrm.gxTpr_Permissiontype;
            AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprminh = AV15RoleAppTypePrm.gxTpr_Permissioninherit;
            // GXt_char1 is reassigned before every call because it is passed by ref and the callee
            // may change it.
            GXt_char1 = "Insert";
            new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
         }
         else if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
         {
            AV14RoleAppTypePrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
            AV14RoleAppTypePrmBC.gxTpr_Roleid = AV15RoleAppTypePrm.gxTpr_Roleid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeid = AV15RoleAppTypePrm.gxTpr_Applicaiontypeid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeprmid = AV15RoleAppTypePrm.gxTpr_Permissionid;
            // The existing row is loaded with Display first, so only type and inherit are
            // overwritten and the other stored fields keep their values. If the load fails, no
            // update is attempted.
            GXt_char1 = "Display";
            new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
            if ( AV13Return )
            {
               AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmtype = AV15RoleAppTypePrm.gxTpr_Permissiontype;
               AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprminh = AV15RoleAppTypePrm.gxTpr_Permissioninherit;
               GXt_char1 = "Update";
               new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
            }
         }
         else if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
         {
            AV14RoleAppTypePrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
            AV14RoleAppTypePrmBC.gxTpr_Roleid = AV15RoleAppTypePrm.gxTpr_Roleid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeid = AV15RoleAppTypePrm.gxTpr_Applicaiontypeid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeprmid = AV15RoleAppTypePrm.gxTpr_Permissionid;
            // Delete runs only after Display finds the row. A missing row leaves AV13Return false,
            // which leads to error 42.
            GXt_char1 = "Display";
            new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
            if ( AV13Return )
            {
               GXt_char1 = "Delete";
               new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
            }
         }
         else if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
         {
            AV14RoleAppTypePrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
            AV14RoleAppTypePrmBC.gxTpr_Roleid = AV15RoleAppTypePrm.gxTpr_Roleid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeid = AV15RoleAppTypePrm.gxTpr_Applicaiontypeid;
            AV14RoleAppTypePrmBC.gxTpr_Apptypeprmid = AV15RoleAppTypePrm.gxTpr_Permissionid;
            GXt_char1 = "Display";
            // On success, the stored values (including audit dates and users and the permission
            // name) are copied back into the caller's record, which returns through the ref
            // parameter.
            new roleapptypeprmbc(context ).execute( ref  AV14RoleAppTypePrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
            if ( AV13Return )
            {
               AV15RoleAppTypePrm.gxTpr_Permissiontype = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmtype;
               AV15RoleAppTypePrm.gxTpr_Permissioninherit = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprminh;
               AV15RoleAppTypePrm.gxTpr_Datecreated = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmcredate;
               AV15RoleAppTypePrm.gxTpr_Usercreated = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmcreuser;
               AV15RoleAppTypePrm.gxTpr_Dateupdated = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmupddate;
               AV15RoleAppTypePrm.gxTpr_Userupdated = AV14RoleAppTypePrmBC.gxTpr_Roleapptypeprmupduser;
               AV15RoleAppTypePrm.gxTpr_Permissionname = AV14RoleAppTypePrmBC.gxTpr_Apptypeprmname;
            }
         }
         else
         {
            // Unknown mode: the error code is set, and the method returns before any commit.
            AV11Error.gxTpr_Code = 48;
            if ( AV12Messages.Count > 0 )
            {
               // Message collections are 1-based, so Item(1) is the first message.
               AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
            }
            cleanup();
            return  ;
         }
         // AV13Return holds the result of the last component call, so in Update and Delete it
         // reflects either the Display or the final action.
         if ( ! AV13Return )
         {
            AV11Error.gxTpr_Code = 42;
            AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
         }
         // The commit runs for every known mode, whether or not the component call succeeded.
         context.CommitDataStores( "RoleAppTypePrmAPI");
         cleanup();
      }

      public override void cleanup( )
      {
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
      /// Fresh objects are created on each run, so messages and component state do not carry over
      /// between calls. The data-store provider is built over a helper with no cursors.
      /// </summary>
      public override void initialize( )
      {
         AV10CacheRepository = new SdtCacheRepository(context);
         AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV14RoleAppTypePrmBC = new SdtRoleAppTypePrm(context);
         AV12Messages = new GxObjectCollection(context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
         GXt_char1 = "";
         pr_default = new DataStoreProvider(context, new roleapptypeprmapi__default(),
            new Object[][] {
            }
         );
         context.Gx_err = 0 ;
      }

      private string AV8APIMode ;
      private string GXt_char1 ;
      /// <summary>
      /// Success flag from the most recent roleapptypeprmbc call.
      /// </summary>
      private bool AV13Return ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private SdtRoleAppTypePrmSDT aP1_RoleAppTypePrm ;
      private SdtErrorSDT aP2_Error ;
      private IDataStoreProvider pr_default ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV12Messages ;
      private SdtCacheConnectionCli AV9CacheConnectionCli ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtErrorSDT AV11Error ;
      private SdtRoleAppTypePrmSDT AV15RoleAppTypePrm ;
      /// <summary>
      /// The business-component record that is loaded, changed and saved. It is separate from the
      /// API record AV15.
      /// </summary>
      private SdtRoleAppTypePrm AV14RoleAppTypePrmBC ;
   }

}

namespace GAM.API
{
   using System ;
   using System.Data ;
   using GeneXus.Data.NTier ;
   using GeneXus.Data.NTier.ADO ;
   /// <summary>
   /// Data-store helper with no cursors, so the provider can be built even though the procedure
   /// reads and writes only through the business component.
   /// </summary>
   public class roleapptypeprmapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Returns an empty array, which matches the empty def.
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[0];
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // There are no cursors, so no case exists and any index does nothing.
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // There are no cursors, so no parameters are ever bound.
         switch ( cursor )
         {
         }
      }

   }
}
