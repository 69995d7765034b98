/*
 * Keeps one security-policy row, keyed by repository id and policy id, in step with a bound
 * SdtSecurityPolicy object, and lets callers load, validate, insert, update or delete that row.
 * The public calls Load, LoadKey, Save and Check work the same way. Each sends messages to a local
 * list, copies the object's members into the A fields through RowToVars86, and looks the key up.
 * It then takes the insert, update or delete path and writes the results back with VarsToRow86.
 * Each path checks that the repository exists and that the description is not blank. It compares
 * the Z fields with the stored row to catch changes made in between, and it stamps the audit user
 * and time. Every database access goes through pr_default, whose cursors fill the BC arrays wired
 * up in initialize, so initialize must run before any other call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;

namespace GAM.API {
/// <summary>
/// All methods read and write the shared instance fields, so an instance works on a single current
/// row at a time, and each step reports failure only by setting AnyError and adding to the message
/// list.
/// </summary>
public class securitypolicy_bc : GXHttpHandler, IGxSilentTrn
{
   /// <summary>
   /// Creates its own context and loads its data stores; IsMain true makes cleanup close this
   /// context's connections.
   /// </summary>
   public securitypolicy_bc( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsDefault = context.GetDataStore( "Default");
      IsMain = true;
      context.SetDefaultTheme("Modern") ;
   }

   /// <summary>
   /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
   /// connections. Neither constructor calls initialize, so pr_default stays unset until initialize
   /// runs.
   /// </summary>
   public securitypolicy_bc( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsDefault = context.GetDataStore( "Default");
   }

   /// <summary>
   /// AnyError becomes 1 at the first failure; each later step checks it before going on, and every
   /// public entry point resets it to 0 first.
   /// </summary>
   protected short IsConfirmed ;
   protected short IsModified ;
   protected short AnyError ;
   protected short nKeyPressed ;
   protected short GX_JID ;
   /// <summary>
   /// Each attribute has an A field holding the current value and a Z field holding the value last
   /// read or taken from the object's _Z members; CheckOptimisticConcurrency0386 compares the Z
   /// values with the stored row.
   /// </summary>
   protected short Z23SecPolSesTimeOut ;
   protected short A23SecPolSesTimeOut ;
   protected short Z20SecPolPerChgPwd ;
   protected short A20SecPolPerChgPwd ;
   protected short Z24SecPolMinLenPwd ;
   protected short A24SecPolMinLenPwd ;
   protected short Z25SecPolAmoCharNumPwd ;
   protected short A25SecPolAmoCharNumPwd ;
   protected short Z26SecPolAmoHisPwd ;
   protected short A26SecPolAmoHisPwd ;
   /// <summary>
   /// Set to 0 by standaloneNotModal; standaloneModal fills insert defaults only while it is 0.
   /// </summary>
   protected short Gx_BScreen ;
   /// <summary>
   /// 1 when the last key lookup, read or scan found a row, 0 otherwise; Save, Check, LoadKey and
   /// Load branch on it.
   /// </summary>
   protected short RcdFound86 ;
   /// <summary>
   /// Defaults set in initialize (90, 3, 0, a GUID, the server time and the login), which
   /// StandaloneModalInsert copies into the A fields.
   /// </summary>
   protected short i25SecPolAmoCharNumPwd ;
   protected short i26SecPolAmoHisPwd ;
   protected short i24SecPolMinLenPwd ;
   protected short i20SecPolPerChgPwd ;
   protected short i23SecPolSesTimeOut ;
   /// <summary>
   /// Set to 1 by EndLevel0386 after an error-free write; AfterTrn acts once on it and clears it.
   /// </summary>
   protected int trnEnded ;
   protected int Z1RepId ;
   protected int A1RepId ;
   protected int Z16SecPolId ;
   protected int A16SecPolId ;
   protected long GXt_int2 ;
   protected string scmdbuf ;
   protected string PreviousTooltip ;
   protected string PreviousCaption ;
   /// <summary>
   /// Holds "INS", "UPD", "DLT" or "DSP"; reads switch to "DSP" for a moment so standaloneModal
   /// does not lay insert defaults over loaded values.
   /// </summary>
   protected string Gx_mode ;
   protected string Z283SecPolGUID ;
   protected string A283SecPolGUID ;
   protected string Z35SecPolDsc ;
   protected string A35SecPolDsc ;
   protected DateTime Z394SecPolUpdDate ;
   protected DateTime A394SecPolUpdDate ;
   protected DateTime Z392SecPolCreDate ;
   protected DateTime A392SecPolCreDate ;
   /// <summary>
   /// Saves Gx_mode while a method switches to "DSP" or "DLT", so that method can put the mode back
   /// afterwards.
   /// </summary>
   protected string sMode86 ;
   protected string GXt_char1 ;
   protected string i283SecPolGUID ;
   protected string E35SecPolDsc ;
   protected DateTime i392SecPolCreDate ;
   /// <summary>
   /// Null indicators for the four audit columns; they are sent to the insert and update cursors
   /// ahead of their values and traded with the object's _N members as 0 or 1.
   /// </summary>
   protected bool n393SecPolCreUser ;
   protected bool n392SecPolCreDate ;
   protected bool n395SecPolUpdUser ;
   protected bool n394SecPolUpdDate ;
   /// <summary>
   /// Collects column mismatches across the three tests in CheckOptimisticConcurrency0386.
   /// </summary>
   protected bool Gx_longc ;
   protected bool Gx_first ;
   protected string Z395SecPolUpdUser ;
   protected string A395SecPolUpdUser ;
   protected string Z393SecPolCreUser ;
   protected string A393SecPolCreUser ;
   protected string Z449SecPolDscLocalized ;
   protected string A449SecPolDscLocalized ;
   protected string i393SecPolCreUser ;
   /// <summary>
   /// Result buffer of GetSecPolDscLocalized0; stays "" when no matching translation row is found.
   /// </summary>
   protected string X444LiteralLocalized ;
   /// <summary>
   /// The object bound by SetSDT; RowToVars86, VarsToRow86, GetMode and SetMode dereference it, so
   /// it must be bound before Load, Save, Check or those calls.
   /// </summary>
   protected SdtSecurityPolicy bcSecurityPolicy ;
   protected IGxDataStore dsDefault ;
   /// <summary>
   /// Cursor provider; execute(n) runs statement n and puts each fetched column into element 0 of
   /// the arrays listed at position n in initialize.
   /// </summary>
   protected IDataStoreProvider pr_default ;
   /// <summary>
   /// Buffers for cursor 3, which Load0386 uses to reread the full row; each fetch overwrites
   /// element 0.
   /// </summary>
   protected int[] BC00035_A16SecPolId ;
   protected string[] BC00035_A395SecPolUpdUser ;
   protected bool[] BC00035_n395SecPolUpdUser ;
   protected DateTime[] BC00035_A394SecPolUpdDate ;
   protected bool[] BC00035_n394SecPolUpdDate ;
   protected string[] BC00035_A283SecPolGUID ;
   protected short[] BC00035_A23SecPolSesTimeOut ;
   protected short[] BC00035_A20SecPolPerChgPwd ;
   protected short[] BC00035_A24SecPolMinLenPwd ;
   protected short[] BC00035_A25SecPolAmoCharNumPwd ;
   protected short[] BC00035_A26SecPolAmoHisPwd ;
   protected string[] BC00035_A35SecPolDsc ;
   protected DateTime[] BC00035_A392SecPolCreDate ;
   protected bool[] BC00035_n392SecPolCreDate ;
   protected string[] BC00035_A393SecPolCreUser ;
   protected bool[] BC00035_n393SecPolCreUser ;
   protected int[] BC00035_A1RepId ;
   /// <summary>
   /// Buffer for cursor 2, the repository existence check in CheckExtendedTable0386; only the found
   /// or not-found status is used.
   /// </summary>
   protected int[] BC00034_A1RepId ;
   protected bool[] BC00033_n35SecPolDsc ;
   /// <summary>
   /// Buffers for cursor 4, the key-only existence check in GetKey0386.
   /// </summary>
   protected int[] BC00036_A1RepId ;
   protected int[] BC00036_A16SecPolId ;
   protected int[] BC00033_A16SecPolId ;
   protected string[] BC00033_A395SecPolUpdUser ;
   protected bool[] BC00033_n395SecPolUpdUser ;
   protected DateTime[] BC00033_A394SecPolUpdDate ;
   protected bool[] BC00033_n394SecPolUpdDate ;
   protected string[] BC00033_A283SecPolGUID ;
   protected short[] BC00033_A23SecPolSesTimeOut ;
   protected short[] BC00033_A20SecPolPerChgPwd ;
   protected short[] BC00033_A24SecPolMinLenPwd ;
   protected short[] BC00033_A25SecPolAmoCharNumPwd ;
   protected short[] BC00033_A26SecPolAmoHisPwd ;
   protected string[] BC00033_A35SecPolDsc ;
   protected DateTime[] BC00033_A392SecPolCreDate ;
   protected bool[] BC00033_n392SecPolCreDate ;
   protected string[] BC00033_A393SecPolCreUser ;
   protected bool[] BC00033_n393SecPolCreUser ;
   protected int[] BC00033_A1RepId ;
   /// <summary>
   /// Buffers for cursor 0, the fresh copy of the stored row that CheckOptimisticConcurrency0386
   /// compares against the Z fields.
   /// </summary>
   protected int[] BC00032_A16SecPolId ;
   protected string[] BC00032_A395SecPolUpdUser ;
   protected bool[] BC00032_n395SecPolUpdUser ;
   protected DateTime[] BC00032_A394SecPolUpdDate ;
   protected bool[] BC00032_n394SecPolUpdDate ;
   protected string[] BC00032_A283SecPolGUID ;
   protected short[] BC00032_A23SecPolSesTimeOut ;
   protected short[] BC00032_A20SecPolPerChgPwd ;
   protected short[] BC00032_A24SecPolMinLenPwd ;
   protected short[] BC00032_A25SecPolAmoCharNumPwd ;
   protected short[] BC00032_A26SecPolAmoHisPwd ;
   protected string[] BC00032_A35SecPolDsc ;
   protected DateTime[] BC00032_A392SecPolCreDate ;
   protected bool[] BC00032_n392SecPolCreDate ;
   protected string[] BC00032_A393SecPolCreUser ;
   protected bool[] BC00032_n393SecPolCreUser ;
   protected int[] BC00032_A1RepId ;
   /// <summary>
   /// Buffers for cursors 8, 9 and 10, the referencing-row checks in OnDeleteControls0386; only
   /// whether a row exists matters.
   /// </summary>
   protected int[] BC000310_A1RepId ;
   protected long[] BC000311_A38UserId ;
   protected int[] BC000311_A1RepId ;
   protected int[] BC000312_A1RepId ;
   protected long[] BC000312_A2RoleId ;
   /// <summary>
   /// Buffers for cursor 11, the key scan opened by ScanKeyStart0386 and read on by
   /// ScanKeyNext0386.
   /// </summary>
   protected int[] BC000313_A16SecPolId ;
   protected string[] BC000313_A395SecPolUpdUser ;
   protected bool[] BC000313_n395SecPolUpdUser ;
   protected DateTime[] BC000313_A394SecPolUpdDate ;
   protected bool[] BC000313_n394SecPolUpdDate ;
   protected string[] BC000313_A283SecPolGUID ;
   protected short[] BC000313_A23SecPolSesTimeOut ;
   protected short[] BC000313_A20SecPolPerChgPwd ;
   protected short[] BC000313_A24SecPolMinLenPwd ;
   protected short[] BC000313_A25SecPolAmoCharNumPwd ;
   protected short[] BC000313_A26SecPolAmoHisPwd ;
   protected string[] BC000313_A35SecPolDsc ;
   protected DateTime[] BC000313_A392SecPolCreDate ;
   protected bool[] BC000313_n392SecPolCreDate ;
   protected string[] BC000313_A393SecPolCreUser ;
   protected bool[] BC000313_n393SecPolCreUser ;
   protected int[] BC000313_A1RepId ;
   /// <summary>
   /// BackMsgLst keeps the caller's message list while a public call sends its messages to
   /// LclMsgLst; GetMessages returns LclMsgLst, and the caller's list is put back before returning.
   /// </summary>
   protected msglist BackMsgLst ;
   protected msglist LclMsgLst ;
   protected int[] BC000314_A1RepId ;
   /// <summary>
   /// Buffers for cursor 13: literal text, language id and translated text, read by
   /// GetSecPolDscLocalized0.
   /// </summary>
   protected string[] BC000315_A443Literal ;
   protected string[] BC000315_A97LanguageId ;
   protected string[] BC000315_A444LiteralLocalized ;

   protected void INITTRN( )
   {
   }

   /// <summary>
   /// Reads the bound object with forceLoad 1, resets every non-key field to the insert defaults,
   /// and writes the result back; the key values taken from the object stay as they were.
   /// </summary>
   public void GetInsDefault( )
   {
      ReadRow0386( ) ;
      standaloneNotModal( ) ;
      InitializeNonKey0386( ) ;
      standaloneModal( ) ;
      AddRow0386( ) ;
      Gx_mode = "INS";
   }

   /// <summary>
   /// Runs once after a completed write: the trnEnded check plus its reset make a second call a
   /// no-op, which matters because Save can call it twice.
   /// </summary>
   protected void AfterTrn( )
   {
      if ( trnEnded == 1 )
      {
         E11032 ();
         trnEnded = 0;
         standaloneNotModal( ) ;
         standaloneModal( ) ;
         // After an insert, copies the key into the Z keys and switches to "UPD" through SetMode,
         // so the object's mode changes too; a second Save on the same object then updates.
         // Example: inserting policy 7 with Z16SecPolId 0 leaves Z16SecPolId 7, and the next Save
         // sees A equal to Z.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
            SetMode( "UPD"); 
         }
      }
   }

   public override string ToString( )
   {
      return "";
   }

   public GeneXus.Utils.GxContentInfo GetContentInfo( )
   {
      return  null ;
   }

   public bool Reindex( )
   {
      return true ;
   }

   /// <summary>
   /// Validates without writing. In "DLT" mode it checks for referencing rows. Otherwise it checks
   /// the repository and the description. IsConfirmed ends as 1 only when no error was raised.
   /// </summary>
   protected void CONFIRM_030( )
   {
      BeforeValidate0386( ) ;
      if ( AnyError == 0 )
      {
         if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            OnDeleteControls0386( ) ;
         }
         else
         {
            CheckExtendedTable0386( ) ;
            if ( AnyError == 0 )
            {
               // Copies only the localized description into its Z field, so the object's _Z member
               // matches the text just looked up.
               ZM0386( 15) ;
            }
            // Closes cursor 2 whether or not the checks passed.
            CloseExtendedTableCursors0386( ) ;
         }
      }
      if ( AnyError == 0 )
      {
         IsConfirmed = 1;
      }
   }

   protected void E12032( )
   {
      /* Start Routine */
   }

   protected void E11032( )
   {
      /* After Trn Routine */
   }

   /// <summary>
   /// Copies A into Z by group. GX_JID 14 copies the non-key columns and the localized text. 15
   /// copies only the localized text, and 0 does both. -14 copies the non-key columns plus both
   /// keys but not the localized text. Example: Load0386 passes -14 after a read, so the Z keys and
   /// columns match the stored row.
   /// </summary>
   protected void ZM0386( short GX_JID )
   {
      if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
      {
         Z395SecPolUpdUser = A395SecPolUpdUser;
         Z394SecPolUpdDate = A394SecPolUpdDate;
         Z283SecPolGUID = A283SecPolGUID;
         Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
         Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
         Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
         Z25SecPolAmoCharNumPwd = A25SecPolAmoCharNumPwd;
         Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
         Z35SecPolDsc = A35SecPolDsc;
         Z392SecPolCreDate = A392SecPolCreDate;
         Z393SecPolCreUser = A393SecPolCreUser;
         Z449SecPolDscLocalized = A449SecPolDscLocalized;
      }
      if ( ( GX_JID == 15 ) || ( GX_JID == 0 ) )
      {
         Z449SecPolDscLocalized = A449SecPolDscLocalized;
      }
      if ( GX_JID == -14 )
      {
         Z16SecPolId = A16SecPolId;
         Z395SecPolUpdUser = A395SecPolUpdUser;
         Z394SecPolUpdDate = A394SecPolUpdDate;
         Z283SecPolGUID = A283SecPolGUID;
         Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
         Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
         Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
         Z25SecPolAmoCharNumPwd = A25SecPolAmoCharNumPwd;
         Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
         Z35SecPolDsc = A35SecPolDsc;
         Z392SecPolCreDate = A392SecPolCreDate;
         Z393SecPolCreUser = A393SecPolCreUser;
         Z1RepId = A1RepId;
      }
   }

   /// <summary>
   /// Resetting Gx_BScreen to 0 turns on the insert defaults in standaloneModal.
   /// </summary>
   protected void standaloneNotModal( )
   {
      Gx_BScreen = 0;
   }

   /// <summary>
   /// Only in "INS" mode, fills values left empty: creator login, creation time, GUID, minimum
   /// password length 3 and change period 90. Example: a minimum length of 0 becomes 3 while 12
   /// stays 12, so an insert cannot store 0 for those two columns.
   /// </summary>
   protected void standaloneModal( )
   {
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         // RTrim makes a user name of blanks count as empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A393SecPolCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A393SecPolCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A393SecPolCreUser = GXt_char1;
            n393SecPolCreUser = false;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         // DateTime.MinValue marks a creation date that was never set.
         if ( (DateTime.MinValue==A392SecPolCreDate) && ( Gx_BScreen == 0 ) )
         {
            A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n392SecPolCreDate = false;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A283SecPolGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A283SecPolGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A283SecPolGUID = GXt_char1;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( ( A25SecPolAmoCharNumPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A25SecPolAmoCharNumPwd = 0;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( ( A26SecPolAmoHisPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A26SecPolAmoHisPwd = 0;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( ( A24SecPolMinLenPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A24SecPolMinLenPwd = 3;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( ( A20SecPolPerChgPwd == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A20SecPolPerChgPwd = 90;
         }
      }
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         if ( ( A23SecPolSesTimeOut == 0 ) && ( Gx_BScreen == 0 ) )
         {
            A23SecPolSesTimeOut = 0;
         }
      }
   }

   /// <summary>
   /// Rereads the whole row through cursor 3. When found, it copies the columns into the A fields
   /// and runs ZM0386(-14) so the Z fields match the stored row. When missing, it leaves the fields
   /// as they were. Either way it recomputes the localized description.
   /// </summary>
   protected void Load0386( )
   {
      /* Using cursor BC00035 */
      pr_default.execute(3, new Object[] {A1RepId, A16SecPolId});
      if ( (pr_default.getStatus(3) != 101) )
      {
         RcdFound86 = 1;
         A395SecPolUpdUser = BC00035_A395SecPolUpdUser[0];
         n395SecPolUpdUser = BC00035_n395SecPolUpdUser[0];
         A394SecPolUpdDate = BC00035_A394SecPolUpdDate[0];
         n394SecPolUpdDate = BC00035_n394SecPolUpdDate[0];
         A283SecPolGUID = BC00035_A283SecPolGUID[0];
         A23SecPolSesTimeOut = BC00035_A23SecPolSesTimeOut[0];
         A20SecPolPerChgPwd = BC00035_A20SecPolPerChgPwd[0];
         A24SecPolMinLenPwd = BC00035_A24SecPolMinLenPwd[0];
         A25SecPolAmoCharNumPwd = BC00035_A25SecPolAmoCharNumPwd[0];
         A26SecPolAmoHisPwd = BC00035_A26SecPolAmoHisPwd[0];
         A35SecPolDsc = BC00035_A35SecPolDsc[0];
         A392SecPolCreDate = BC00035_A392SecPolCreDate[0];
         n392SecPolCreDate = BC00035_n392SecPolCreDate[0];
         A393SecPolCreUser = BC00035_A393SecPolCreUser[0];
         n393SecPolCreUser = BC00035_n393SecPolCreUser[0];
         ZM0386( -14) ;
      }
      pr_default.close(3);
      OnLoadActions0386( ) ;
   }

   /// <summary>
   /// The localized description is never read from the row; it is always looked up from the current
   /// description text.
   /// </summary>
   protected void OnLoadActions0386( )
   {
      A449SecPolDscLocalized = GetSecPolDscLocalized0(A35SecPolDsc) ;
   }

   /// <summary>
   /// Applies the insert defaults again and checks that the repository exists through cursor 2;
   /// status 101 means no row and raises an error tied to REPID. It then recomputes the localized
   /// text and rejects a blank description. Both checks run, so two messages can come back from one
   /// call.
   /// </summary>
   protected void CheckExtendedTable0386( )
   {
      standaloneModal( ) ;
      /* Using cursor BC00034 */
      pr_default.execute(2, new Object[] {A1RepId});
      if ( (pr_default.getStatus(2) == 101) )
      {
         GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
         AnyError = 1;
      }
      pr_default.close(2);
      A449SecPolDscLocalized = GetSecPolDscLocalized0(A35SecPolDsc) ;
      if ( ( String.IsNullOrEmpty(StringUtil.RTrim( A35SecPolDsc)) ) )
      {
         GX_msglist.addItem("Description cannot be null", 1, "");
         AnyError = 1;
      }
   }

   protected void CloseExtendedTableCursors0386( )
   {
      pr_default.close(2);
   }

   protected void enableDisable( )
   {
   }

   /// <summary>
   /// Only sets RcdFound86 from whether the key exists; no field changes.
   /// </summary>
   protected void GetKey0386( )
   {
      /* Using cursor BC00036 */
      pr_default.execute(4, new Object[] {A1RepId, A16SecPolId});
      if ( (pr_default.getStatus(4) != 101) )
      {
         RcdFound86 = 1;
      }
      else
      {
         RcdFound86 = 0;
      }
      pr_default.close(4);
   }

   /// <summary>
   /// Reads the row by key through cursor 1. ZM0386(14) runs before the A fields are overwritten.
   /// Load0386 then reads the row again and resets the Z fields from it. The mode is switched to
   /// "DSP" so standaloneModal keeps its insert defaults off the loaded values, and it is put back
   /// afterwards.
   /// </summary>
   protected void getByPrimaryKey( )
   {
      /* Using cursor BC00033 */
      pr_default.execute(1, new Object[] {A1RepId, A16SecPolId});
      if ( (pr_default.getStatus(1) != 101) )
      {
         ZM0386( 14) ;
         RcdFound86 = 1;
         A16SecPolId = BC00033_A16SecPolId[0];
         A395SecPolUpdUser = BC00033_A395SecPolUpdUser[0];
         n395SecPolUpdUser = BC00033_n395SecPolUpdUser[0];
         A394SecPolUpdDate = BC00033_A394SecPolUpdDate[0];
         n394SecPolUpdDate = BC00033_n394SecPolUpdDate[0];
         A283SecPolGUID = BC00033_A283SecPolGUID[0];
         A23SecPolSesTimeOut = BC00033_A23SecPolSesTimeOut[0];
         A20SecPolPerChgPwd = BC00033_A20SecPolPerChgPwd[0];
         A24SecPolMinLenPwd = BC00033_A24SecPolMinLenPwd[0];
         A25SecPolAmoCharNumPwd = BC00033_A25SecPolAmoCharNumPwd[0];
         A26SecPolAmoHisPwd = BC00033_A26SecPolAmoHisPwd[0];
         A35SecPolDsc = BC00033_A35SecPolDsc[0];
         A392SecPolCreDate = BC00033_A392SecPolCreDate[0];
         n392SecPolCreDate = BC00033_n392SecPolCreDate[0];
         A393SecPolCreUser = BC00033_A393SecPolCreUser[0];
         n393SecPolCreUser = BC00033_n393SecPolCreUser[0];
         A1RepId = BC00033_A1RepId[0];
         Z1RepId = A1RepId;
         Z16SecPolId = A16SecPolId;
         sMode86 = Gx_mode;
         Gx_mode = "DSP";
         standaloneModal( ) ;
         Load0386( ) ;
         // If an error is already pending, the loaded values are dropped: the row counts as not
         // found and the non-key fields go back to defaults.
         if ( AnyError == 1 )
         {
            RcdFound86 = 0;
            InitializeNonKey0386( ) ;
         }
         Gx_mode = sMode86;
      }
      else
      {
         // No row: the non-key fields take the insert defaults, and the keys stay as given.
         RcdFound86 = 0;
         InitializeNonKey0386( ) ;
         sMode86 = Gx_mode;
         Gx_mode = "DSP";
         standaloneModal( ) ;
         Gx_mode = sMode86;
      }
      pr_default.close(1);
   }

   /// <summary>
   /// Picks "INS" or "UPD" by whether the key exists, then loads the row or the defaults.
   /// </summary>
   protected void getEqualNoModal( )
   {
      GetKey0386( ) ;
      if ( RcdFound86 == 0 )
      {
         Gx_mode = "INS";
      }
      else
      {
         Gx_mode = "UPD";
      }
      getByPrimaryKey( ) ;
   }

   /// <summary>
   /// Runs CONFIRM_030 and then clears IsConfirmed, so Check never leaves the component confirmed;
   /// the update and delete checks reuse it because CONFIRM_030 branches on Gx_mode.
   /// </summary>
   protected void insert_Check( )
   {
      CONFIRM_030( ) ;
      IsConfirmed = 0;
   }

   protected void update_Check( )
   {
      insert_Check();
   }

   protected void delete_Check( )
   {
      insert_Check();
   }

   /// <summary>
   /// Skipped in "INS" mode. It reads the stored row through cursor 0, and status 103 reports the
   /// row as locked. If the row is gone (status 101) or any column differs from its Z value, it
   /// raises RecordWasChanged. Example: Z20SecPolPerChgPwd was read as 90 and another session
   /// stored 60, so the write stops. Cursor 0 stays open for EndLevel0386 to close.
   /// </summary>
   protected void CheckOptimisticConcurrency0386( )
   {
      if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
      {
         /* Using cursor BC00032 */
         pr_default.execute(0, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(0) == 103) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[] {"SecurityPolicy"}), "RecordIsLocked", 1, "");
            AnyError = 1;
            return  ;
         }
         Gx_longc = false;
         // The update user and time are part of the comparison, and AfterConfirm0386 stamps them
         // on every write, so any save made through this component in between is caught.
         if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z395SecPolUpdUser, BC00032_A395SecPolUpdUser[0]) != 0 ) || ( Z394SecPolUpdDate != BC00032_A394SecPolUpdDate[0] ) || ( StringUtil.StrCmp(Z283SecPolGUID, BC00032_A283SecPolGUID[0]) != 0 ) || ( Z23SecPolSesTimeOut != BC00032_A23SecPolSesTimeOut[0] ) || ( Z20SecPolPerChgPwd != BC00032_A20SecPolPerChgPwd[0] ) )
         {
            Gx_longc = true;
         }
         if ( Gx_longc || ( Z24SecPolMinLenPwd != BC00032_A24SecPolMinLenPwd[0] ) || ( Z25SecPolAmoCharNumPwd != BC00032_A25SecPolAmoCharNumPwd[0] ) || ( Z26SecPolAmoHisPwd != BC00032_A26SecPolAmoHisPwd[0] ) || ( StringUtil.StrCmp(Z35SecPolDsc, BC00032_A35SecPolDsc[0]) != 0 ) || ( Z392SecPolCreDate != BC00032_A392SecPolCreDate[0] ) )
         {
            Gx_longc = true;
         }
         if ( Gx_longc || ( StringUtil.StrCmp(Z393SecPolCreUser, BC00032_A393SecPolCreUser[0]) != 0 ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[] {"SecurityPolicy"}), "RecordWasChanged", 1, "");
            AnyError = 1;
            return  ;
         }
      }
   }

   /// <summary>
   /// Validates first, then ZM0386(0) sets the Z fields from A; the concurrency check does nothing
   /// in "INS" mode. AfterConfirm0386 sets the new id and audit values. Cursor 5 then inserts with
   /// each null flag just before its value, and status 1 raises DuplicatePrimaryKey. If any check
   /// fails, no row is written.
   /// </summary>
   protected void Insert0386( )
   {
      BeforeValidate0386( ) ;
      if ( AnyError == 0 )
      {
         CheckExtendedTable0386( ) ;
      }
      if ( AnyError == 0 )
      {
         ZM0386( 0) ;
         CheckOptimisticConcurrency0386( ) ;
         if ( AnyError == 0 )
         {
            AfterConfirm0386( ) ;
            if ( AnyError == 0 )
            {
               BeforeInsert0386( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00037 */
                  pr_default.execute(5, new Object[] {A16SecPolId, n395SecPolUpdUser, A395SecPolUpdUser, n394SecPolUpdDate, A394SecPolUpdDate, A283SecPolGUID, A23SecPolSesTimeOut, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumPwd, A26SecPolAmoHisPwd, A35SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, A1RepId});
                  pr_default.close(5);
                  // Marks the SecurityPolicy table as changed in the data store's smart cache.
                  dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                  if ( (pr_default.getStatus(5) == 1) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
                        }
                     }
                  }
               }
               else
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                  AnyError = 1;
               }
            }
         }
         else
         {
            Load0386( ) ;
         }
         // Closes the concurrency cursor when one was used, and marks the transaction as ended
         // when there is no error.
         EndLevel0386( ) ;
      }
      CloseExtendedTableCursors0386( ) ;
   }

   /// <summary>
   /// No ZM0386(0) call here, so the Z fields still hold the values last read or received from the
   /// object, and the concurrency check compares those. Cursor 6 writes every non-key column, with
   /// the key last, and status 103 reports a lock. After success, getByPrimaryKey reloads the row
   /// so A and Z match what was stored, and the next update's comparison starts from there.
   /// </summary>
   protected void Update0386( )
   {
      BeforeValidate0386( ) ;
      if ( AnyError == 0 )
      {
         CheckExtendedTable0386( ) ;
      }
      if ( AnyError == 0 )
      {
         CheckOptimisticConcurrency0386( ) ;
         if ( AnyError == 0 )
         {
            AfterConfirm0386( ) ;
            if ( AnyError == 0 )
            {
               BeforeUpdate0386( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00038 */
                  pr_default.execute(6, new Object[] {n395SecPolUpdUser, A395SecPolUpdUser, n394SecPolUpdDate, A394SecPolUpdDate, A283SecPolGUID, A23SecPolSesTimeOut, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumPwd, A26SecPolAmoHisPwd, A35SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, A1RepId, A16SecPolId});
                  pr_default.close(6);
                  dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                  if ( (pr_default.getStatus(6) == 103) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[] {"SecurityPolicy"}), "RecordIsLocked", 1, "");
                     AnyError = 1;
                  }
                  DeferredUpdate0386( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Start of After( update) rules */
                     /* End of After( update) rules */
                     if ( AnyError == 0 )
                     {
                        getByPrimaryKey( ) ;
                        GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         EndLevel0386( ) ;
      }
      CloseExtendedTableCursors0386( ) ;
   }

   protected void DeferredUpdate0386( )
   {
   }

   /// <summary>
   /// Forces "DLT", checks for changes made in between, and refuses when referencing rows exist.
   /// Cursor 7 then deletes by key. AfterConfirm0386 stamps the update user and time into the
   /// fields only; the delete cursor receives just the key.
   /// </summary>
   protected void delete( )
   {
      Gx_mode = "DLT";
      BeforeValidate0386( ) ;
      if ( AnyError == 0 )
      {
         CheckOptimisticConcurrency0386( ) ;
      }
      if ( AnyError == 0 )
      {
         OnDeleteControls0386( ) ;
         AfterConfirm0386( ) ;
         if ( AnyError == 0 )
         {
            BeforeDelete0386( ) ;
            if ( AnyError == 0 )
            {
               /* Using cursor BC00039 */
               pr_default.execute(7, new Object[] {A1RepId, A16SecPolId});
               pr_default.close(7);
               dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
               if ( AnyError == 0 )
               {
                  /* Start of After( delete) rules */
                  /* End of After( delete) rules */
                  if ( AnyError == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "", true);
                  }
               }
               else
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                  AnyError = 1;
               }
            }
         }
      }
      // EndLevel0386 must see "DLT" so it closes cursor 0, which the concurrency check left open.
      sMode86 = Gx_mode;
      Gx_mode = "DLT";
      EndLevel0386( ) ;
      Gx_mode = sMode86;
   }

   /// <summary>
   /// Runs all three reference checks even after one fails, so every blocking reference is reported
   /// at once. A row in the repository, user-policy or role data that points at this policy stops
   /// the delete.
   /// </summary>
   protected void OnDeleteControls0386( )
   {
      standaloneModal( ) ;
      if ( AnyError == 0 )
      {
         A449SecPolDscLocalized = GetSecPolDscLocalized0(A35SecPolDsc) ;
      }
      if ( AnyError == 0 )
      {
         /* Using cursor BC000310 */
         pr_default.execute(8, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(8) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[] {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
            AnyError = 1;
         }
         pr_default.close(8);
         /* Using cursor BC000311 */
         pr_default.execute(9, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(9) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[] {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
            AnyError = 1;
         }
         pr_default.close(9);
         /* Using cursor BC000312 */
         pr_default.execute(10, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(10) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[] {"GAMRol"}), "CannotDeleteReferencedRecord", 1, "");
            AnyError = 1;
         }
         pr_default.close(10);
      }
   }

   /// <summary>
   /// Closes cursor 0 outside "INS" mode, sets trnEnded to 1 when there is no error, and on error
   /// clears the context's wjLoc and nUserReturn; IsModified is reset in every case.
   /// </summary>
   protected void EndLevel0386( )
   {
      if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
      {
         pr_default.close(0);
      }
      if ( AnyError == 0 )
      {
         BeforeComplete0386( ) ;
      }
      if ( AnyError == 0 )
      {
         trnEnded = 1;
      }
      else
      {
      }
      IsModified = 0;
      if ( AnyError != 0 )
      {
         context.wjLoc = "";
         context.nUserReturn = 0;
      }
   }

   /// <summary>
   /// Opens cursor 11 with the current key and copies the first row into the fields; the cursor
   /// stays open until ScanKeyEnd0386, and with no row the fields keep their values and RcdFound86
   /// is 0.
   /// </summary>
   public void ScanKeyStart0386( )
   {
      /* Using cursor BC000313 */
      pr_default.execute(11, new Object[] {A1RepId, A16SecPolId});
      RcdFound86 = 0;
      if ( (pr_default.getStatus(11) != 101) )
      {
         RcdFound86 = 1;
         A16SecPolId = BC000313_A16SecPolId[0];
         A395SecPolUpdUser = BC000313_A395SecPolUpdUser[0];
         n395SecPolUpdUser = BC000313_n395SecPolUpdUser[0];
         A394SecPolUpdDate = BC000313_A394SecPolUpdDate[0];
         n394SecPolUpdDate = BC000313_n394SecPolUpdDate[0];
         A283SecPolGUID = BC000313_A283SecPolGUID[0];
         A23SecPolSesTimeOut = BC000313_A23SecPolSesTimeOut[0];
         A20SecPolPerChgPwd = BC000313_A20SecPolPerChgPwd[0];
         A24SecPolMinLenPwd = BC000313_A24SecPolMinLenPwd[0];
         A25SecPolAmoCharNumPwd = BC000313_A25SecPolAmoCharNumPwd[0];
         A26SecPolAmoHisPwd = BC000313_A26SecPolAmoHisPwd[0];
         A35SecPolDsc = BC000313_A35SecPolDsc[0];
         A392SecPolCreDate = BC000313_A392SecPolCreDate[0];
         n392SecPolCreDate = BC000313_n392SecPolCreDate[0];
         A393SecPolCreUser = BC000313_A393SecPolCreUser[0];
         n393SecPolCreUser = BC000313_n393SecPolCreUser[0];
         A1RepId = BC000313_A1RepId[0];
      }
   }

   /// <summary>
   /// Fetches the next row of cursor 11; RcdFound86 drops to 0 unless ScanKeyLoad0386 finds one.
   /// </summary>
   protected void ScanKeyNext0386( )
   {
      pr_default.readNext(11);
      RcdFound86 = 0;
      ScanKeyLoad0386( ) ;
   }

   /// <summary>
   /// Copies the current scan row, if there is one, while the mode is "DSP", and then puts the
   /// caller's mode back.
   /// </summary>
   protected void ScanKeyLoad0386( )
   {
      sMode86 = Gx_mode;
      Gx_mode = "DSP";
      if ( (pr_default.getStatus(11) != 101) )
      {
         RcdFound86 = 1;
         A16SecPolId = BC000313_A16SecPolId[0];
         A395SecPolUpdUser = BC000313_A395SecPolUpdUser[0];
         n395SecPolUpdUser = BC000313_n395SecPolUpdUser[0];
         A394SecPolUpdDate = BC000313_A394SecPolUpdDate[0];
         n394SecPolUpdDate = BC000313_n394SecPolUpdDate[0];
         A283SecPolGUID = BC000313_A283SecPolGUID[0];
         A23SecPolSesTimeOut = BC000313_A23SecPolSesTimeOut[0];
         A20SecPolPerChgPwd = BC000313_A20SecPolPerChgPwd[0];
         A24SecPolMinLenPwd = BC000313_A24SecPolMinLenPwd[0];
         A25SecPolAmoCharNumPwd = BC000313_A25SecPolAmoCharNumPwd[0];
         A26SecPolAmoHisPwd = BC000313_A26SecPolAmoHisPwd[0];
         A35SecPolDsc = BC000313_A35SecPolDsc[0];
         A392SecPolCreDate = BC000313_A392SecPolCreDate[0];
         n392SecPolCreDate = BC000313_n392SecPolCreDate[0];
         A393SecPolCreUser = BC000313_A393SecPolCreUser[0];
         n393SecPolCreUser = BC000313_n393SecPolCreUser[0];
         A1RepId = BC000313_A1RepId[0];
      }
      Gx_mode = sMode86;
   }

   protected void ScanKeyEnd0386( )
   {
      pr_default.close(11);
   }

   /// <summary>
   /// Runs on insert, update and delete. It stamps the login and server time into the update audit
   /// fields and clears their null flags. In "INS" mode it also replaces A16SecPolId with the value
   /// gamreturnidentificator returns for the repository and "SecurityPolicy", so a policy id sent
   /// by the caller is not used on insert.
   /// </summary>
   protected void AfterConfirm0386( )
   {
      GXt_char1 = A395SecPolUpdUser;
      new usergetlogin(context ).execute( out  GXt_char1) ;
      A395SecPolUpdUser = GXt_char1;
      n395SecPolUpdUser = false;
      n394SecPolUpdDate = false;
      A394SecPolUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         GXt_int2 = A16SecPolId;
         new gamreturnidentificator(context).execute(  A1RepId,  "SecurityPolicy", out  GXt_int2) ;
         // The (int) cast of the long result keeps only its low 32 bits in C#'s default unchecked
         // context.
         A16SecPolId = (int)(GXt_int2);
      }
   }

   /// <summary>
   /// The before-write hooks are empty; each is called only while AnyError is 0.
   /// </summary>
   protected void BeforeInsert0386( )
   {
      /* Before Insert Rules */
   }

   protected void BeforeUpdate0386( )
   {
      /* Before Update Rules */
   }

   protected void BeforeDelete0386( )
   {
      /* Before Delete Rules */
   }

   protected void BeforeComplete0386( )
   {
      /* Before Complete Rules */
   }

   protected void BeforeValidate0386( )
   {
      /* Before Validate Rules */
   }

   protected void DisableAttributes0386( )
   {
   }

   protected void AddRow0386( )
   {
      // Writes the fields into the bound object.
      VarsToRow86( bcSecurityPolicy) ;
   }

   protected void ReadRow0386( )
   {
      // Reads the bound object with forceLoad 1, so the audit fields and policy id come from it
      // too.
      RowToVars86( bcSecurityPolicy, 1) ;
   }

   /// <summary>
   /// Resets the A non-key fields to the same defaults standaloneModal applies (90, 3, a new GUID,
   /// the server time, the login) and the listed Z fields to empty or zero; the keys are not
   /// touched.
   /// </summary>
   protected void InitializeNonKey0386( )
   {
      A395SecPolUpdUser = "";
      n395SecPolUpdUser = false;
      A394SecPolUpdDate = (DateTime)(DateTime.MinValue);
      n394SecPolUpdDate = false;
      A449SecPolDscLocalized = "";
      A35SecPolDsc = "";
      A283SecPolGUID = new gamgenerateguid(context).executeUdp( );
      A23SecPolSesTimeOut = 0;
      A20SecPolPerChgPwd = 90;
      A24SecPolMinLenPwd = 3;
      A25SecPolAmoCharNumPwd = 0;
      A26SecPolAmoHisPwd = 0;
      A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
      n392SecPolCreDate = false;
      A393SecPolCreUser = new usergetlogin(context).executeUdp( );
      n393SecPolCreUser = false;
      Z395SecPolUpdUser = "";
      Z394SecPolUpdDate = (DateTime)(DateTime.MinValue);
      Z283SecPolGUID = "";
      Z23SecPolSesTimeOut = 0;
      Z20SecPolPerChgPwd = 0;
      Z24SecPolMinLenPwd = 0;
      Z25SecPolAmoCharNumPwd = 0;
      Z26SecPolAmoHisPwd = 0;
      Z35SecPolDsc = "";
      Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
      Z393SecPolCreUser = "";
   }

   /// <summary>
   /// Zeroes both keys as well as the non-key fields.
   /// </summary>
   protected void InitAll0386( )
   {
      A1RepId = 0;
      A16SecPolId = 0;
      InitializeNonKey0386( ) ;
   }

   /// <summary>
   /// Copies the defaults kept in the i fields into the A fields and clears the creator null flags.
   /// </summary>
   protected void StandaloneModalInsert( )
   {
      A393SecPolCreUser = i393SecPolCreUser;
      n393SecPolCreUser = false;
      A392SecPolCreDate = i392SecPolCreDate;
      n392SecPolCreDate = false;
      A283SecPolGUID = i283SecPolGUID;
      A25SecPolAmoCharNumPwd = i25SecPolAmoCharNumPwd;
      A26SecPolAmoHisPwd = i26SecPolAmoHisPwd;
      A24SecPolMinLenPwd = i24SecPolMinLenPwd;
      A20SecPolPerChgPwd = i20SecPolPerChgPwd;
      A23SecPolSesTimeOut = i23SecPolSesTimeOut;
   }

   /// <summary>
   /// Copies the A fields into the object's members, the Z fields into its _Z members, and each
   /// null flag as 0 or 1 (Convert.ToInt16 maps true to 1); the mode is written both first and
   /// last.
   /// </summary>
   public void VarsToRow86( SdtSecurityPolicy obj86 )
   {
      obj86.gxTpr_Mode = Gx_mode;
      obj86.gxTpr_Secpolupduser = A395SecPolUpdUser;
      obj86.gxTpr_Secpolupddate = A394SecPolUpdDate;
      obj86.gxTpr_Secpoldsclocalized = A449SecPolDscLocalized;
      obj86.gxTpr_Secpoldsc = A35SecPolDsc;
      obj86.gxTpr_Secpolguid = A283SecPolGUID;
      obj86.gxTpr_Secpolsestimeout = A23SecPolSesTimeOut;
      obj86.gxTpr_Secpolperchgpwd = A20SecPolPerChgPwd;
      obj86.gxTpr_Secpolminlenpwd = A24SecPolMinLenPwd;
      obj86.gxTpr_Secpolamocharnumpwd = A25SecPolAmoCharNumPwd;
      obj86.gxTpr_Secpolamohispwd = A26SecPolAmoHisPwd;
      obj86.gxTpr_Secpolcredate = A392SecPolCreDate;
      obj86.gxTpr_Secpolcreuser = A393SecPolCreUser;
      obj86.gxTpr_Repid = A1RepId;
      obj86.gxTpr_Secpolid = A16SecPolId;
      obj86.gxTpr_Repid_Z = Z1RepId;
      obj86.gxTpr_Secpolid_Z = Z16SecPolId;
      obj86.gxTpr_Secpolguid_Z = Z283SecPolGUID;
      obj86.gxTpr_Secpolsestimeout_Z = Z23SecPolSesTimeOut;
      obj86.gxTpr_Secpolperchgpwd_Z = Z20SecPolPerChgPwd;
      obj86.gxTpr_Secpolminlenpwd_Z = Z24SecPolMinLenPwd;
      obj86.gxTpr_Secpolamocharnumpwd_Z = Z25SecPolAmoCharNumPwd;
      obj86.gxTpr_Secpolamohispwd_Z = Z26SecPolAmoHisPwd;
      obj86.gxTpr_Secpoldsc_Z = Z35SecPolDsc;
      obj86.gxTpr_Secpolcredate_Z = Z392SecPolCreDate;
      obj86.gxTpr_Secpolcreuser_Z = Z393SecPolCreUser;
      obj86.gxTpr_Secpolupddate_Z = Z394SecPolUpdDate;
      obj86.gxTpr_Secpolupduser_Z = Z395SecPolUpdUser;
      obj86.gxTpr_Secpoldsclocalized_Z = Z449SecPolDscLocalized;
      obj86.gxTpr_Secpolcredate_N = (short)(Convert.ToInt16(n392SecPolCreDate));
      obj86.gxTpr_Secpolcreuser_N = (short)(Convert.ToInt16(n393SecPolCreUser));
      obj86.gxTpr_Secpolupddate_N = (short)(Convert.ToInt16(n394SecPolUpdDate));
      obj86.gxTpr_Secpolupduser_N = (short)(Convert.ToInt16(n395SecPolUpdUser));
      obj86.gxTpr_Mode = Gx_mode;
   }

   /// <summary>
   /// Copies only the two key values into the object.
   /// </summary>
   public void KeyVarsToRow86( SdtSecurityPolicy obj86 )
   {
      obj86.gxTpr_Repid = A1RepId;
      obj86.gxTpr_Secpolid = A16SecPolId;
   }

   /// <summary>
   /// With forceLoad 1 every member is copied. With 0, the four audit fields and A16SecPolId keep
   /// their current values and only the other columns, the repository id and the Z values come from
   /// the object. Example: Save uses 0, so if the component holds policy 5 and the object says 9,
   /// Save works on policy 5.
   /// </summary>
   public void RowToVars86( SdtSecurityPolicy obj86 ,
                            int forceLoad )
   {
      Gx_mode = obj86.gxTpr_Mode;
      if ( ( forceLoad == 1 ) )
      {
         A395SecPolUpdUser = obj86.gxTpr_Secpolupduser;
         n395SecPolUpdUser = false;
      }
      if ( ( forceLoad == 1 ) )
      {
         A394SecPolUpdDate = obj86.gxTpr_Secpolupddate;
         n394SecPolUpdDate = false;
      }
      A449SecPolDscLocalized = obj86.gxTpr_Secpoldsclocalized;
      A35SecPolDsc = obj86.gxTpr_Secpoldsc;
      A283SecPolGUID = obj86.gxTpr_Secpolguid;
      A23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout;
      A20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd;
      A24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd;
      A25SecPolAmoCharNumPwd = obj86.gxTpr_Secpolamocharnumpwd;
      A26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd;
      if ( ( forceLoad == 1 ) )
      {
         A392SecPolCreDate = obj86.gxTpr_Secpolcredate;
         n392SecPolCreDate = false;
      }
      if ( ( forceLoad == 1 ) )
      {
         A393SecPolCreUser = obj86.gxTpr_Secpolcreuser;
         n393SecPolCreUser = false;
      }
      A1RepId = obj86.gxTpr_Repid;
      if ( ( forceLoad == 1 ) )
      {
         A16SecPolId = obj86.gxTpr_Secpolid;
      }
      Z1RepId = obj86.gxTpr_Repid_Z;
      Z16SecPolId = obj86.gxTpr_Secpolid_Z;
      Z283SecPolGUID = obj86.gxTpr_Secpolguid_Z;
      Z23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout_Z;
      Z20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd_Z;
      Z24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd_Z;
      Z25SecPolAmoCharNumPwd = obj86.gxTpr_Secpolamocharnumpwd_Z;
      Z26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd_Z;
      Z35SecPolDsc = obj86.gxTpr_Secpoldsc_Z;
      Z392SecPolCreDate = obj86.gxTpr_Secpolcredate_Z;
      Z393SecPolCreUser = obj86.gxTpr_Secpolcreuser_Z;
      Z394SecPolUpdDate = obj86.gxTpr_Secpolupddate_Z;
      Z395SecPolUpdUser = obj86.gxTpr_Secpolupduser_Z;
      Z449SecPolDscLocalized = obj86.gxTpr_Secpoldsclocalized_Z;
      // The null flags always end up taken from the object's _N members, replacing the false set
      // above.
      n392SecPolCreDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcredate_N));
      n393SecPolCreUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcreuser_N));
      n394SecPolUpdDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupddate_N));
      n395SecPolUpdUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupduser_N));
      Gx_mode = obj86.gxTpr_Mode;
   }

   /// <summary>
   /// Takes the key from obj[0] and obj[1] (cast to int) and resets the non-key fields before
   /// scanning. When the row is missing, it sets "INS" and checks that the repository exists.
   /// Either way it writes the row or the defaults to the object, and a missing row also raises
   /// PrimaryKeyNotFound.
   /// </summary>
   public void LoadKey( Object[] obj )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      A1RepId = (int)getParm(obj,0);
      A16SecPolId = (int)getParm(obj,1);
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      InitializeNonKey0386( ) ;
      ScanKeyStart0386( ) ;
      if ( RcdFound86 == 0 )
      {
         Gx_mode = "INS";
         /* Using cursor BC000314 */
         pr_default.execute(12, new Object[] {A1RepId});
         if ( (pr_default.getStatus(12) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(12);
      }
      else
      {
         Gx_mode = "UPD";
         Z1RepId = A1RepId;
         Z16SecPolId = A16SecPolId;
      }
      // Sets the Z fields from whatever A now holds, loaded row or defaults, so a following Save
      // compares against these values.
      ZM0386( -14) ;
      OnLoadActions0386( ) ;
      AddRow0386( ) ;
      ScanKeyEnd0386( ) ;
      if ( RcdFound86 == 0 )
      {
         GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
         AnyError = 1;
      }
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Works like LoadKey, but the key comes from the bound object with forceLoad 0 and the non-key
   /// fields are not reset first, so when the row is missing they keep the object's values.
   /// </summary>
   public void Load( )
   {
      AnyError = 0;
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      context.GX_msglist.removeAllItems();
      RowToVars86( bcSecurityPolicy, 0) ;
      ScanKeyStart0386( ) ;
      if ( RcdFound86 == 0 )
      {
         Gx_mode = "INS";
         /* Using cursor BC000314 */
         pr_default.execute(12, new Object[] {A1RepId});
         if ( (pr_default.getStatus(12) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(12);
      }
      else
      {
         Gx_mode = "UPD";
         Z1RepId = A1RepId;
         Z16SecPolId = A16SecPolId;
      }
      ZM0386( -14) ;
      OnLoadActions0386( ) ;
      AddRow0386( ) ;
      ScanKeyEnd0386( ) ;
      if ( RcdFound86 == 0 )
      {
         GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
         AnyError = 1;
      }
      context.GX_msglist = BackMsgLst;
   }

   /// <summary>
   /// Chooses the write path from the mode and whether the key exists. In "INS" mode it inserts. An
   /// existing key deletes in "DLT" mode or updates otherwise. A missing key fails in "DLT" or
   /// "UPD" mode and inserts in any other mode.
   /// </summary>
   public void Save( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      IsConfirmed = 1;
      RowToVars86( bcSecurityPolicy, 0) ;
      nKeyPressed = 1;
      GetKey0386( ) ;
      if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
      {
         Insert0386( ) ;
      }
      else
      {
         if ( RcdFound86 == 1 )
         {
            // The key now points at a different existing row than the one loaded, so the keys go
            // back to their Z values and the save fails. Example: loaded (1,5), the object's
            // repository id is changed to 2 and (2,5) exists, so the error is raised and the keys
            // return to (1,5).
            if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
            {
               A1RepId = Z1RepId;
               A16SecPolId = Z16SecPolId;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
            else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               delete( ) ;
               // AfterTrn runs here and again below; the second call does nothing because the
               // first cleared trnEnded.
               AfterTrn( ) ;
            }
            else
            {
               Gx_mode = "UPD";
               /* Update record */
               Update0386( ) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
            else
            {
               // No row at the new key: changing the key in "UPD" mode is an error, and any other
               // mode inserts under the new key.
               if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
               {
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     Insert0386( ) ;
                  }
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     // The key did not change but the row is gone, so an update fails while other
                     // modes insert.
                     GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     Insert0386( ) ;
                  }
               }
            }
         }
      }
      // Writes the results back, including the id set on insert and the "UPD" mode from AfterTrn.
      AfterTrn( ) ;
      VarsToRow86( bcSecurityPolicy) ;
      context.GX_msglist = BackMsgLst;
      return  ;
   }

   /// <summary>
   /// Makes the same decisions as Save but only validates: in "INS" mode an existing key raises
   /// DuplicatePrimaryKey. It ends by closing cursors 1 and 12 and rolling back the data stores
   /// under "SecurityPolicy_BC".
   /// </summary>
   public void Check( )
   {
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      AnyError = 0;
      context.GX_msglist.removeAllItems();
      RowToVars86( bcSecurityPolicy, 0) ;
      nKeyPressed = 3;
      IsConfirmed = 0;
      GetKey0386( ) ;
      if ( RcdFound86 == 1 )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
            AnyError = 1;
         }
         else if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
         {
            A1RepId = Z1RepId;
            A16SecPolId = Z16SecPolId;
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
            AnyError = 1;
         }
         else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            delete_Check( ) ;
         }
         else
         {
            Gx_mode = "UPD";
            update_Check( ) ;
         }
      }
      else
      {
         if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
         {
            Gx_mode = "INS";
            insert_Check( ) ;
         }
         else
         {
            if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
         }
      }
      pr_default.close(1);
      pr_default.close(12);
      context.RollbackDataStores("SecurityPolicy_BC");
      VarsToRow86( bcSecurityPolicy) ;
      context.GX_msglist = BackMsgLst;
      return  ;
   }

   /// <summary>
   /// Reports 1 when the last public call raised any error, since each of them resets AnyError on
   /// entry.
   /// </summary>
   public int Errors( )
   {
      if ( AnyError == 0 )
      {
         return 0 ;
      }
      return 1 ;
   }

   public msglist GetMessages( )
   {
      return LclMsgLst ;
   }

   /// <summary>
   /// Reads the mode from the bound object, replacing Gx_mode.
   /// </summary>
   public string GetMode( )
   {
      Gx_mode = bcSecurityPolicy.gxTpr_Mode;
      return Gx_mode ;
   }

   /// <summary>
   /// Sets the mode on both the component and the bound object.
   /// </summary>
   public void SetMode( string lMode )
   {
      Gx_mode = lMode;
      bcSecurityPolicy.gxTpr_Mode = Gx_mode;
   }

   /// <summary>
   /// Binds a new object, defaulting an empty mode to "INS". With sdtToBc 1, the component's
   /// current fields are written into the object; any other value loads the object into the fields
   /// with forceLoad 1. Passing the already-bound object only fixes an empty mode.
   /// </summary>
   public void SetSDT( GxSilentTrnSdt sdt ,
                       short sdtToBc )
   {
      if ( sdt != bcSecurityPolicy )
      {
         bcSecurityPolicy = (SdtSecurityPolicy)(sdt);
         if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
         {
            bcSecurityPolicy.gxTpr_Mode = "INS";
         }
         if ( sdtToBc == 1 )
         {
            VarsToRow86( bcSecurityPolicy) ;
         }
         else
         {
            RowToVars86( bcSecurityPolicy, 1) ;
         }
      }
      else
      {
         if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
         {
            bcSecurityPolicy.gxTpr_Mode = "INS";
         }
      }
   }

   /// <summary>
   /// Full copy from the object with forceLoad 1, audit fields and policy id included.
   /// </summary>
   public void ReloadFromSDT( )
   {
      RowToVars86( bcSecurityPolicy, 1) ;
   }

   public SdtSecurityPolicy SecurityPolicy_BC
   {
      get {
         return bcSecurityPolicy ;
      }

   }

   /// <summary>
   /// initialize does the real setup; createObjects is empty.
   /// </summary>
   public override void webExecute( )
   {
      createObjects();
      initialize();
   }

   protected override void createObjects( )
   {
   }

   protected void Process( )
   {
   }

   /// <summary>
   /// Runs cursor 13 for the description and walks the rows until one has exactly that literal and
   /// the current language, then returns its translated text. Example: rows for the same literal in
   /// languages L1 and L2 with L2 current return the L2 text; no match returns "".
   /// </summary>
   protected string GetSecPolDscLocalized0( string E35SecPolDsc )
   {
      X444LiteralLocalized = "";
      Gx_first = true;
      pr_default.execute(13, new Object[] {E35SecPolDsc});
      while ( (pr_default.getStatus(13) != 101) )
      {
         // getcurrentlanguage is called again for each row read.
         if ( ( StringUtil.StrCmp(BC000315_A443Literal[0], E35SecPolDsc) == 0 ) && ( StringUtil.StrCmp(BC000315_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
         {
            X444LiteralLocalized = BC000315_A444LiteralLocalized[0];
            break;
         }
         pr_default.readNext(13);
      }
      pr_default.close(13);
      return X444LiteralLocalized ;
   }

   /// <summary>
   /// Flushes output and closes cursors 1 and 12, and closes the connections only for an instance
   /// that built its own context.
   /// </summary>
   public override void cleanup( )
   {
      flushBuffer( );
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
   }

   protected void CloseOpenCursors( )
   {
      pr_default.close(1);
      pr_default.close(12);
   }

   /// <summary>
   /// Sets strings and dates to empty or DateTime.MinValue and allocates one-element buffers. It
   /// builds pr_default with the buffer lists in cursor order, then sets the column defaults. Last
   /// it runs the start event and standaloneNotModal.
   /// </summary>
   public override void initialize( )
   {
      scmdbuf = "";
      PreviousTooltip = "";
      PreviousCaption = "";
      Gx_mode = "";
      Z395SecPolUpdUser = "";
      A395SecPolUpdUser = "";
      Z394SecPolUpdDate = (DateTime)(DateTime.MinValue);
      A394SecPolUpdDate = (DateTime)(DateTime.MinValue);
      Z283SecPolGUID = "";
      A283SecPolGUID = "";
      Z35SecPolDsc = "";
      A35SecPolDsc = "";
      Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
      A392SecPolCreDate = (DateTime)(DateTime.MinValue);
      Z393SecPolCreUser = "";
      A393SecPolCreUser = "";
      Z449SecPolDscLocalized = "";
      A449SecPolDscLocalized = "";
      BC00035_A16SecPolId = new int[1] ;
      BC00035_A395SecPolUpdUser = new string[] {""} ;
      BC00035_n395SecPolUpdUser = new bool[] {false} ;
      BC00035_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
      BC00035_n394SecPolUpdDate = new bool[] {false} ;
      BC00035_A283SecPolGUID = new string[] {""} ;
      BC00035_A23SecPolSesTimeOut = new short[1] ;
      BC00035_A20SecPolPerChgPwd = new short[1] ;
      BC00035_A24SecPolMinLenPwd = new short[1] ;
      BC00035_A25SecPolAmoCharNumPwd = new short[1] ;
      BC00035_A26SecPolAmoHisPwd = new short[1] ;
      BC00035_A35SecPolDsc = new string[] {""} ;
      BC00035_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
      BC00035_n392SecPolCreDate = new bool[] {false} ;
      BC00035_A393SecPolCreUser = new string[] {""} ;
      BC00035_n393SecPolCreUser = new bool[] {false} ;
      BC00035_A1RepId = new int[1] ;
      BC00034_A1RepId = new int[1] ;
      BC00033_n35SecPolDsc = new bool[] {false} ;
      BC00036_A1RepId = new int[1] ;
      BC00036_A16SecPolId = new int[1] ;
      BC00033_A16SecPolId = new int[1] ;
      BC00033_A395SecPolUpdUser = new string[] {""} ;
      BC00033_n395SecPolUpdUser = new bool[] {false} ;
      BC00033_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
      BC00033_n394SecPolUpdDate = new bool[] {false} ;
      BC00033_A283SecPolGUID = new string[] {""} ;
      BC00033_A23SecPolSesTimeOut = new short[1] ;
      BC00033_A20SecPolPerChgPwd = new short[1] ;
      BC00033_A24SecPolMinLenPwd = new short[1] ;
      BC00033_A25SecPolAmoCharNumPwd = new short[1] ;
      BC00033_A26SecPolAmoHisPwd = new short[1] ;
      BC00033_A35SecPolDsc = new string[] {""} ;
      BC00033_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
      BC00033_n392SecPolCreDate = new bool[] {false} ;
      BC00033_A393SecPolCreUser = new string[] {""} ;
      BC00033_n393SecPolCreUser = new bool[] {false} ;
      BC00033_A1RepId = new int[1] ;
      sMode86 = "";
      BC00032_A16SecPolId = new int[1] ;
      BC00032_A395SecPolUpdUser = new string[] {""} ;
      BC00032_n395SecPolUpdUser = new bool[] {false} ;
      BC00032_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
      BC00032_n394SecPolUpdDate = new bool[] {false} ;
      BC00032_A283SecPolGUID = new string[] {""} ;
      BC00032_A23SecPolSesTimeOut = new short[1] ;
      BC00032_A20SecPolPerChgPwd = new short[1] ;
      BC00032_A24SecPolMinLenPwd = new short[1] ;
      BC00032_A25SecPolAmoCharNumPwd = new short[1] ;
      BC00032_A26SecPolAmoHisPwd = new short[1] ;
      BC00032_A35SecPolDsc = new string[] {""} ;
      BC00032_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
      BC00032_n392SecPolCreDate = new bool[] {false} ;
      BC00032_A393SecPolCreUser = new string[] {""} ;
      BC00032_n393SecPolCreUser = new bool[] {false} ;
      BC00032_A1RepId = new int[1] ;
      BC000310_A1RepId = new int[1] ;
      BC000311_A38UserId = new long[1] ;
      BC000311_A1RepId = new int[1] ;
      BC000312_A1RepId = new int[1] ;
      BC000312_A2RoleId = new long[1] ;
      BC000313_A16SecPolId = new int[1] ;
      BC000313_A395SecPolUpdUser = new string[] {""} ;
      BC000313_n395SecPolUpdUser = new bool[] {false} ;
      BC000313_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
      BC000313_n394SecPolUpdDate = new bool[] {false} ;
      BC000313_A283SecPolGUID = new string[] {""} ;
      BC000313_A23SecPolSesTimeOut = new short[1] ;
      BC000313_A20SecPolPerChgPwd = new short[1] ;
      BC000313_A24SecPolMinLenPwd = new short[1] ;
      BC000313_A25SecPolAmoCharNumPwd = new short[1] ;
      BC000313_A26SecPolAmoHisPwd = new short[1] ;
      BC000313_A35SecPolDsc = new string[] {""} ;
      BC000313_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
      BC000313_n392SecPolCreDate = new bool[] {false} ;
      BC000313_A393SecPolCreUser = new string[] {""} ;
      BC000313_n393SecPolCreUser = new bool[] {false} ;
      BC000313_A1RepId = new int[1] ;
      GXt_char1 = "";
      i393SecPolCreUser = "";
      i392SecPolCreDate = (DateTime)(DateTime.MinValue);
      i283SecPolGUID = "";
      BackMsgLst = new msglist();
      LclMsgLst = new msglist();
      BC000314_A1RepId = new int[1] ;
      X444LiteralLocalized = "";
      E35SecPolDsc = "";
      BC000315_A443Literal = new string[] {""} ;
      BC000315_A97LanguageId = new string[] {""} ;
      BC000315_A444LiteralLocalized = new string[] {""} ;
      // Positions 5, 6 and 7 are the insert, update and delete statements, which return no
      // columns, so their lists are empty.
      pr_default = new DataStoreProvider(context, new securitypolicy_bc__default(),
         new Object[][] {
             new Object[] {
            BC00032_A16SecPolId, BC00032_A395SecPolUpdUser, BC00032_n395SecPolUpdUser, BC00032_A394SecPolUpdDate, BC00032_n394SecPolUpdDate, BC00032_A283SecPolGUID, BC00032_A23SecPolSesTimeOut, BC00032_A20SecPolPerChgPwd, BC00032_A24SecPolMinLenPwd, BC00032_A25SecPolAmoCharNumPwd,
            BC00032_A26SecPolAmoHisPwd, BC00032_A35SecPolDsc, BC00032_A392SecPolCreDate, BC00032_n392SecPolCreDate, BC00032_A393SecPolCreUser, BC00032_n393SecPolCreUser, BC00032_A1RepId
            }
            , new Object[] {
            BC00033_A16SecPolId, BC00033_A395SecPolUpdUser, BC00033_n395SecPolUpdUser, BC00033_A394SecPolUpdDate, BC00033_n394SecPolUpdDate, BC00033_A283SecPolGUID, BC00033_A23SecPolSesTimeOut, BC00033_A20SecPolPerChgPwd, BC00033_A24SecPolMinLenPwd, BC00033_A25SecPolAmoCharNumPwd,
            BC00033_A26SecPolAmoHisPwd, BC00033_A35SecPolDsc, BC00033_A392SecPolCreDate, BC00033_n392SecPolCreDate, BC00033_A393SecPolCreUser, BC00033_n393SecPolCreUser, BC00033_A1RepId
            }
            , new Object[] {
            BC00034_A1RepId
            }
            , new Object[] {
            BC00035_A16SecPolId, BC00035_A395SecPolUpdUser, BC00035_n395SecPolUpdUser, BC00035_A394SecPolUpdDate, BC00035_n394SecPolUpdDate, BC00035_A283SecPolGUID, BC00035_A23SecPolSesTimeOut, BC00035_A20SecPolPerChgPwd, BC00035_A24SecPolMinLenPwd, BC00035_A25SecPolAmoCharNumPwd,
            BC00035_A26SecPolAmoHisPwd, BC00035_A35SecPolDsc, BC00035_A392SecPolCreDate, BC00035_n392SecPolCreDate, BC00035_A393SecPolCreUser, BC00035_n393SecPolCreUser, BC00035_A1RepId
            }
            , new Object[] {
            BC00036_A1RepId, BC00036_A16SecPolId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            BC000310_A1RepId
            }
            , new Object[] {
            BC000311_A38UserId, BC000311_A1RepId
            }
            , new Object[] {
            BC000312_A1RepId, BC000312_A2RoleId
            }
            , new Object[] {
            BC000313_A16SecPolId, BC000313_A395SecPolUpdUser, BC000313_n395SecPolUpdUser, BC000313_A394SecPolUpdDate, BC000313_n394SecPolUpdDate, BC000313_A283SecPolGUID, BC000313_A23SecPolSesTimeOut, BC000313_A20SecPolPerChgPwd, BC000313_A24SecPolMinLenPwd, BC000313_A25SecPolAmoCharNumPwd,
            BC000313_A26SecPolAmoHisPwd, BC000313_A35SecPolDsc, BC000313_A392SecPolCreDate, BC000313_n392SecPolCreDate, BC000313_A393SecPolCreUser, BC000313_n393SecPolCreUser, BC000313_A1RepId
            }
            , new Object[] {
            BC000314_A1RepId
            }
            , new Object[] {
            BC000315_A443Literal, BC000315_A97LanguageId, BC000315_A444LiteralLocalized
            }
         }
      );
      // Defaults for each Z, A and i triple: session timeout 0, change period 90, minimum length
      // 3, history and character counts 0.
      Z23SecPolSesTimeOut = 0;
      A23SecPolSesTimeOut = 0;
      i23SecPolSesTimeOut = 0;
      Z20SecPolPerChgPwd = 90;
      A20SecPolPerChgPwd = 90;
      i20SecPolPerChgPwd = 90;
      Z24SecPolMinLenPwd = 3;
      A24SecPolMinLenPwd = 3;
      i24SecPolMinLenPwd = 3;
      Z26SecPolAmoHisPwd = 0;
      A26SecPolAmoHisPwd = 0;
      i26SecPolAmoHisPwd = 0;
      Z25SecPolAmoCharNumPwd = 0;
      A25SecPolAmoCharNumPwd = 0;
      i25SecPolAmoCharNumPwd = 0;
      // Each field gets the result of its own gamgenerateguid call.
      Z283SecPolGUID = new gamgenerateguid(context).executeUdp( );
      A283SecPolGUID = new gamgenerateguid(context).executeUdp( );
      i283SecPolGUID = new gamgenerateguid(context).executeUdp( );
      Z392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
      n392SecPolCreDate = false;
      A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
      n392SecPolCreDate = false;
      i392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
      n392SecPolCreDate = false;
      Z393SecPolCreUser = new usergetlogin(context).executeUdp( );
      n393SecPolCreUser = false;
      A393SecPolCreUser = new usergetlogin(context).executeUdp( );
      n393SecPolCreUser = false;
      i393SecPolCreUser = new usergetlogin(context).executeUdp( );
      n393SecPolCreUser = false;
      INITTRN();
      /* Execute Start event if defined. */
      /* Execute user event: Start */
      E12032 ();
      // Leaves Gx_BScreen at 0 so the insert defaults in standaloneModal are active from the
      // start.
      standaloneNotModal( ) ;
   }

}
}
