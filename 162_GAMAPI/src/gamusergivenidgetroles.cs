/*
 * Collects the roles a user holds in one repository into a collection of role objects, keeping ids
 * unique. Each entry point resets the output collection and error and runs initialize to bind the
 * cursor buffers. executePrivate then reads every UserMemRole row for the user, joined to its Role
 * row. Each row becomes a role object that S111 adds only if its id is not already present, and
 * then rolegetallroles is called with that role's id and the same collection by reference. The
 * helper class at the end holds the join query and moves parameters in and columns and null flags
 * out.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Search;
using System;
using System.Threading;
using System.Data;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// Each entry point creates a new RoleSDT collection, so roles never carry over from an earlier
   /// call on the same instance.
   /// </summary>
   public class gamusergivenidgetroles : GXProcedure
   {
      public gamusergivenidgetroles( )
      {
         // With no caller context the procedure owns a new one, loads the data stores and marks
         // itself main, which makes cleanup close the connections.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamusergivenidgetroles( IGxContext context )
      {
         // Reuses the caller's context; because IsMain is false, cleanup does not close
         // connections the caller still needs.
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           long aP2_UserId ,
                           out IGxCollection aP3_Roles ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV18CacheConnectionCli = aP1_CacheConnectionCli;
         this.AV15UserId = aP2_UserId;
         // The collection is typed for RoleSDT items, which S111 relies on when it casts each item
         // back.
         this.AV14Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Roles=this.AV14Roles;
         aP4_Error=this.AV8Error;
      }

      /// <summary>
      /// Same as execute, except that the error is also returned, so callers can test it directly
      /// while the roles come back through the out parameter.
      /// </summary>
      public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                     SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                     long aP2_UserId ,
                                     out IGxCollection aP3_Roles )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV18CacheConnectionCli = aP1_CacheConnectionCli;
         this.AV15UserId = aP2_UserId;
         this.AV14Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Roles=this.AV14Roles;
         aP4_Error=this.AV8Error;
         return AV8Error ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                 long aP2_UserId ,
                                 out IGxCollection aP3_Roles ,
                                 out SdtErrorSDT aP4_Error )
      {
         gamusergivenidgetroles objgamusergivenidgetroles;
         objgamusergivenidgetroles = new gamusergivenidgetroles();
         objgamusergivenidgetroles.AV9CacheRepository = aP0_CacheRepository;
         objgamusergivenidgetroles.AV18CacheConnectionCli = aP1_CacheConnectionCli;
         objgamusergivenidgetroles.AV15UserId = aP2_UserId;
         objgamusergivenidgetroles.AV14Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API") ;
         objgamusergivenidgetroles.AV8Error = new SdtErrorSDT(context) ;
         objgamusergivenidgetroles.context.SetSubmitInitialConfig(context);
         objgamusergivenidgetroles.initialize();
         // The query runs later on a pool thread against the separate instance. The out values
         // assigned next come from this instance's own fields, not from the queued results.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamusergivenidgetroles);
         aP3_Roles=this.AV14Roles;
         aP4_Error=this.AV8Error;
      }

      /// <summary>
      /// Catches anything the background run throws and records it in the event log, since nothing
      /// else would observe it.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamusergivenidgetroles)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A zero user id skips the query entirely: cleanup runs, and the outputs are the empty
         // collection and the fresh, unset error.
         if ( 0 == AV15UserId )
         {
            cleanup();
            if (true) return  ;
         }
         /* Using cursor P00172 */
         pr_default.execute(0, new Object[] {AV15UserId, AV9CacheRepository.gxTpr_Id});
         // Iterates over every matching row, advancing with readNext at the end of the body, while
         // the cursor status is not 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00172_A1RepId[0] ;
            A38UserId = P00172_A38UserId[0] ;
            A78UserMemRoleRoleId = P00172_A78UserMemRoleRoleId[0] ;
            A13RoleGUID = P00172_A13RoleGUID[0] ;
            // Nullable columns arrive as a value plus a was-null flag. The flags are copied, but
            // the role object below takes only the values, so a null column is not marked as such
            // there.
            n13RoleGUID = P00172_n13RoleGUID[0] ;
            A3RoleExtId = P00172_A3RoleExtId[0] ;
            n3RoleExtId = P00172_n3RoleExtId[0] ;
            A15RoleDsc = P00172_A15RoleDsc[0] ;
            n15RoleDsc = P00172_n15RoleDsc[0] ;
            A4RoleSecPolId = P00172_A4RoleSecPolId[0] ;
            n4RoleSecPolId = P00172_n4RoleSecPolId[0] ;
            A372UserMemRoleCreDate = P00172_A372UserMemRoleCreDate[0] ;
            n372UserMemRoleCreDate = P00172_n372UserMemRoleCreDate[0] ;
            A373UserMemRoleCreUser = P00172_A373UserMemRoleCreUser[0] ;
            n373UserMemRoleCreUser = P00172_n373UserMemRoleCreUser[0] ;
            A374UserMemRoleUpdDate = P00172_A374UserMemRoleUpdDate[0] ;
            n374UserMemRoleUpdDate = P00172_n374UserMemRoleUpdDate[0] ;
            A375UserMemRoleUpdUser = P00172_A375UserMemRoleUpdUser[0] ;
            n375UserMemRoleUpdUser = P00172_n375UserMemRoleUpdUser[0] ;
            A13RoleGUID = P00172_A13RoleGUID[0] ;
            n13RoleGUID = P00172_n13RoleGUID[0] ;
            A3RoleExtId = P00172_A3RoleExtId[0] ;
            n3RoleExtId = P00172_n3RoleExtId[0] ;
            A15RoleDsc = P00172_A15RoleDsc[0] ;
            n15RoleDsc = P00172_n15RoleDsc[0] ;
            A4RoleSecPolId = P00172_A4RoleSecPolId[0] ;
            n4RoleSecPolId = P00172_n4RoleSecPolId[0] ;
            // A new object is needed for each row: S111 may store AV10Role in the collection, so
            // reusing one instance would let later rows overwrite roles already added.
            AV10Role = new SdtRoleSDT(context);
            AV10Role.gxTpr_Id = A78UserMemRoleRoleId;
            AV10Role.gxTpr_Guid = A13RoleGUID;
            AV10Role.gxTpr_Externalid = A3RoleExtId;
            AV10Role.gxTpr_Description = A15RoleDsc;
            AV10Role.gxTpr_Securitypolicyid = A4RoleSecPolId;
            AV10Role.gxTpr_Datecreated = A372UserMemRoleCreDate;
            AV10Role.gxTpr_Usercreated = A373UserMemRoleCreUser;
            AV10Role.gxTpr_Dateupdated = A374UserMemRoleUpdDate;
            AV10Role.gxTpr_Userupdated = A375UserMemRoleUpdUser;
            /* Execute user subroutine: 'ISROLEINAROLES' */
            S111 ();
            // An early return from a subroutine closes the open cursor before cleanup, in the same
            // order as the normal exit.
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               if (true) return;
            }
            // Called for every row, even when S111 found the id already present. The collection is
            // passed by ref so the call can change or replace it, and its out error replaces
            // AV8Error, so the error left at the end comes from the last row's call.
            new rolegetallroles(context ).execute( AV10Role.gxTpr_Id, ref  AV14Roles, out  AV8Error) ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Duplicate check: scans the collection with a 1-based index and adds AV10Role only if no
      /// item has the same Id. For example, with items of ids 3 and 7, a row for role 7 matches the
      /// second item, AV13RoleOK becomes false and nothing is added; a row for role 9 scans both
      /// items and is added.
      /// </summary>
      protected void S111( )
      {
         /* 'ISROLEINAROLES' Routine */
         AV13RoleOK = true;
         AV22GXV1 = 1;
         while ( AV22GXV1 <= AV14Roles.Count )
         {
            AV11RoleChk = (SdtRoleSDT)((SdtRoleSDT)AV14Roles.Item(AV22GXV1));
            // Only Id is compared, so two roles with equal ids count as duplicates even if their
            // other fields differ.
            if ( AV11RoleChk.gxTpr_Id == AV10Role.gxTpr_Id )
            {
               AV13RoleOK = false;
               if (true) break;
            }
            AV22GXV1 = (int)(AV22GXV1+1);
         }
         if ( AV13RoleOK )
         {
            AV14Roles.Add(AV10Role, 0);
         }
      }

      /// <summary>
      /// Shared end of every path: cursors first, then connections for a main instance, then
      /// exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Every result buffer is a one-element array that getResults overwrites for each row; the
      /// bool arrays hold the was-null flags of the nullable columns.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "" ;
         P00172_A1RepId = new int[1] ;
         P00172_A38UserId = new long[1] ;
         P00172_A78UserMemRoleRoleId = new int[1] ;
         P00172_A13RoleGUID = new string[] {""} ;
         P00172_n13RoleGUID = new bool[] {false} ;
         P00172_A3RoleExtId = new string[] {""} ;
         P00172_n3RoleExtId = new bool[] {false} ;
         P00172_A15RoleDsc = new string[] {""} ;
         P00172_n15RoleDsc = new bool[] {false} ;
         P00172_A4RoleSecPolId = new int[1] ;
         P00172_n4RoleSecPolId = new bool[] {false} ;
         P00172_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         P00172_n372UserMemRoleCreDate = new bool[] {false} ;
         P00172_A373UserMemRoleCreUser = new string[] {""} ;
         P00172_n373UserMemRoleCreUser = new bool[] {false} ;
         P00172_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00172_n374UserMemRoleUpdDate = new bool[] {false} ;
         P00172_A375UserMemRoleUpdUser = new string[] {""} ;
         P00172_n375UserMemRoleUpdUser = new bool[] {false} ;
         A13RoleGUID = "" ;
         A3RoleExtId = "" ;
         A15RoleDsc = "" ;
         A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue) ;
         A373UserMemRoleCreUser = "" ;
         A374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue) ;
         A375UserMemRoleUpdUser = "" ;
         AV10Role = new SdtRoleSDT(context);
         AV11RoleChk = new SdtRoleSDT(context);
         // The buffer order here must match the buf indexes in getResults: three plain values,
         // then a value and a was-null flag for each column from RoleGUID onward.
         pr_default = new DataStoreProvider(context, new gamusergivenidgetroles__default(),
            new Object[][] {
                new Object[] {
               P00172_A1RepId, P00172_A38UserId, P00172_A78UserMemRoleRoleId, P00172_A13RoleGUID, P00172_n13RoleGUID, P00172_A3RoleExtId, P00172_n3RoleExtId, P00172_A15RoleDsc, P00172_n15RoleDsc, P00172_A4RoleSecPolId,
               P00172_n4RoleSecPolId, P00172_A372UserMemRoleCreDate, P00172_n372UserMemRoleCreDate, P00172_A373UserMemRoleCreUser, P00172_n373UserMemRoleCreUser, P00172_A374UserMemRoleUpdDate, P00172_n374UserMemRoleUpdDate, P00172_A375UserMemRoleUpdUser, P00172_n375UserMemRoleUpdUser
               }
            }
         );
         context.Gx_err = 0 ;
      }

      private int A1RepId ;
      private int A78UserMemRoleRoleId ;
      private int A4RoleSecPolId ;
      private int AV22GXV1 ;
      private long AV15UserId ;
      private long A38UserId ;
      private string scmdbuf ;
      private string A13RoleGUID ;
      private string A15RoleDsc ;
      private DateTime A372UserMemRoleCreDate ;
      private DateTime A374UserMemRoleUpdDate ;
      private bool n13RoleGUID ;
      private bool n3RoleExtId ;
      private bool n15RoleDsc ;
      private bool n4RoleSecPolId ;
      private bool n372UserMemRoleCreDate ;
      private bool n373UserMemRoleCreUser ;
      private bool n374UserMemRoleUpdDate ;
      private bool n375UserMemRoleUpdUser ;
      /// <summary>
      /// returnInSub is the flag executePrivate checks after S111 to leave early; AV13RoleOK holds
      /// S111's verdict for the current row.
      /// </summary>
      private bool returnInSub ;
      private bool AV13RoleOK ;
      private string A3RoleExtId ;
      private string A373UserMemRoleCreUser ;
      private string A375UserMemRoleUpdUser ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00172_A1RepId ;
      private long[] P00172_A38UserId ;
      private int[] P00172_A78UserMemRoleRoleId ;
      private string[] P00172_A13RoleGUID ;
      private bool[] P00172_n13RoleGUID ;
      private string[] P00172_A3RoleExtId ;
      private bool[] P00172_n3RoleExtId ;
      private string[] P00172_A15RoleDsc ;
      private bool[] P00172_n15RoleDsc ;
      private int[] P00172_A4RoleSecPolId ;
      private bool[] P00172_n4RoleSecPolId ;
      private DateTime[] P00172_A372UserMemRoleCreDate ;
      private bool[] P00172_n372UserMemRoleCreDate ;
      private string[] P00172_A373UserMemRoleCreUser ;
      private bool[] P00172_n373UserMemRoleCreUser ;
      private DateTime[] P00172_A374UserMemRoleUpdDate ;
      private bool[] P00172_n374UserMemRoleUpdDate ;
      private string[] P00172_A375UserMemRoleUpdUser ;
      private bool[] P00172_n375UserMemRoleUpdUser ;
      private IGxCollection aP3_Roles ;
      private SdtErrorSDT aP4_Error ;
      /// <summary>
      /// The attribute records that the collection holds SdtRoleSDT items, the type S111 casts to.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
      private IGxCollection AV14Roles ;
      private SdtCacheConnectionCli AV18CacheConnectionCli ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV8Error ;
      private SdtRoleSDT AV10Role ;
      private SdtRoleSDT AV11RoleChk ;
   }

   /// <summary>
   /// Holds the join query for cursor 0 and the positional binding of its two parameters and eleven
   /// columns.
   /// </summary>
   public class gamusergivenidgetroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The static definitions are created on the first getCursors call and reused by all
      /// instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00172 ;
            prmP00172 = new Object[] {
            new Object[] {"@AV15UserId",SqlDbType.BigInt,8,0} ,
            new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0}
            } ;
            // The inner join keeps only memberships whose role exists in the same repository. With
            // the repository and user fixed, rows arrive in role-id order.
            def= new CursorDef[] {
                new CursorDef("P00172", "SELECT T1.[RepId], T1.[UserId], [UserMemRoleRoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserMemRoleUpdDate], [UserMemRoleUpdUser] FROM ([UserMemRole] T1 WITH (NOLOCK) INNER JOIN [Role] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[UserMemRoleRoleId]) WHERE (T1.[RepId] = @AV9CacheRepository__Id) AND (T1.[UserId] = @AV15UserId) ORDER BY T1.[RepId], T1.[UserId], T1.[UserMemRoleRoleId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00172,100, GxCacheFrequency.OFF ,true,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Reads by column position: RepId, UserId and the role id are taken without null
               // checks, while columns 4 to 11 each fill a value and a was-null flag; strings are
               // read with widths 40, 100, 120, 10 and 10.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 100);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((string[]) buf[7])[0] = rslt.getString(6, 120);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((int[]) buf[9])[0] = rslt.getInt(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[12])[0] = rslt.wasNull(8);
                  ((string[]) buf[13])[0] = rslt.getString(9, 10);
                  ((bool[]) buf[14])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[15])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[16])[0] = rslt.wasNull(10);
                  ((string[]) buf[17])[0] = rslt.getString(11, 10);
                  ((bool[]) buf[18])[0] = rslt.wasNull(11);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // Position 1 is the user id as long and position 2 the repository id as int. This
               // matches prmP00172, where the user id comes first even though the query text names
               // the repository parameter first.
               case 0 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  return;
         }
      }

   }

}
