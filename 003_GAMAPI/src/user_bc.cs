/*
 * Runs create, read, update, delete and check operations on one user row, keyed by a long id,
 * without a screen, and exchanges the row with callers through an SdtUser object. RowToVars77
 * copies that object into three families of fields: A holds current values, Z holds values as last
 * loaded and is used to detect concurrent edits, and n holds null flags. VarsToRow77 copies the
 * fields back after each operation. Save chooses insert, update or delete from the mode string and
 * from whether GetKey0577 finds the key, while Check runs the same validation without writing and
 * then rolls the data stores back. Database access goes through numbered cursors on pr_default,
 * which fill single-element buffer arrays bound by position in initialize, so initialize must run
 * before any method that reads or writes the row.
 */
using System;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Serialization;
using GeneXus.Metadata;
using GeneXus.Utils;
using GAM.API;
using GeneXus.Programs;
namespace GAM.API {
   /// <summary>
   /// All working state lives in instance fields (the A, Z, n and i families, Gx_mode, AnyError,
   /// RcdFound77), so an instance holds one row at a time. Two operations that share an instance
   /// overwrite each other's fields and messages.
   /// </summary>
   public class user_bc : GXHttpHandler, IGxSilentTrn
   {
      #region Main constructors
      /// <summary>
      /// Standalone constructor: builds its own context, loads the data stores and sets the theme.
      /// IsMain true makes cleanup close the context's connections, because this instance owns
      /// them. pr_default is not created here; initialize must still run before any data access.
      /// </summary>
      public user_bc( )     {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default") ;
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for use inside another program: it reuses the caller's context and its
      /// "Default" store. IsMain false makes cleanup leave the shared connections open for their
      /// owner.
      /// </summary>
      public user_bc( IGxContext context )     {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default") ;
      }
      #endregion

      /// <summary>
      /// Called at the end of initialize with no body, so it adds no setup of its own.
      /// </summary>
      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Builds an insert-default row in the bound SdtUser. It reads the object with forceLoad 1,
      /// clears the non-key fields to their defaults (new GUID, "Local", "N", active, creation
      /// stamps), applies the insert rules in standaloneModal, and writes the result back.
      /// standaloneModal fills values only when the mode read from the object is already "INS".
      /// Gx_mode is set to "INS" only after AddRow0577, so the object keeps the mode it had.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0577( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0577( ) ;
         standaloneModal( ) ;
         AddRow0577( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs only after EndLevel0577 has set trnEnded to 1, which it does only on success. The
      /// flag is reset at once, so a second call is a no-op; Save calls this after delete and again
      /// at its end, and only the first call does anything.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( ( trnEnded == 1 ) )
         {
            E11052 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After a successful insert, the new key is copied into Z38UserId and the mode
            // switches to "UPD" on both the instance and the SDT. A second Save of the same object
            // therefore updates the row instead of inserting a duplicate. For example, an insert
            // that returns id 42 leaves Z38UserId 42 and mode "UPD".
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z38UserId = A38UserId;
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
         return null;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validates without writing; it is reached only through insert_Check, update_Check and
      /// delete_Check. In "DLT" mode only the dependent-row checks run. In other modes the
      /// required-field, range and gender checks run. IsConfirmed becomes 1 only when no step
      /// raised AnyError.
      /// </summary>
      protected void CONFIRM_050( )
      {
         BeforeValidate0577( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0577( ) ;
            }
            else
            {
               CheckExtendedTable0577( ) ;
               if ( AnyError == 0 )
               {
               }
               CloseExtendedTableCursors0577( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      /// <summary>
      /// Event hook called once at the end of initialize; its body is empty, so the call has no
      /// effect.
      /// </summary>
      protected void E12052( )
      {
      }

      /// <summary>
      /// Event hook called from AfterTrn after a successful transaction; its body is empty.
      /// </summary>
      protected void E11052( )
      {
      }

      /// <summary>
      /// Copies the current A values into the Z snapshot that CheckOptimisticConcurrency0577 later
      /// compares against the stored row. The code selects how much is copied: 26 or 0 copies every
      /// column except the key and the photo, and -26 also copies those two.
      /// </summary>
      protected void ZM0577( short GX_JID )
      {
         // Codes 26 and 0 skip Z38UserId and Z289UserPhoto. This is harmless because the
         // concurrency check compares neither column. getByPrimaryKey calls this with 26 before it
         // copies the read buffers into A, so at that moment Z receives the pre-read values; the
         // -26 call in Load0577 then replaces them with the loaded row.
         if ( ( GX_JID == 26 ) || ( GX_JID == 0 ) )
         {
            Z362UserUpdUser = A362UserUpdUser;
            Z361UserUpdDate = A361UserUpdDate;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z286UserGUID = A286UserGUID;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z40UserName = A40UserName;
            Z41UserEMail = A41UserEMail;
            Z42UserExtId = A42UserExtId;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBir = A46UserBir;
            Z45UserGen = A45UserGen;
            Z520UserPhone = A520UserPhone;
            Z521UserAddress = A521UserAddress;
            Z522UserAddress2 = A522UserAddress2;
            Z523UserCity = A523UserCity;
            Z524UserState = A524UserState;
            Z517UserCountry = A517UserCountry;
            Z516UserPostCode = A516UserPostCode;
            Z525UserLng = A525UserLng;
            Z519UserTimeZone = A519UserTimeZone;
            Z59UserIsBlk = A59UserIsBlk;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z348UserRecPwdQst = A348UserRecPwdQst;
            Z349UserRecPwdAns = A349UserRecPwdAns;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z39UserIsDlt = A39UserIsDlt;
            Z359UserCreDate = A359UserCreDate;
            Z360UserCreUser = A360UserCreUser;
         }
         // -26 is used right after a full row has been copied into A (Load0577, LoadKey, Load), so
         // the snapshot then matches the database row, including key and photo.
         if ( GX_JID == -26 )
         {
            Z38UserId = A38UserId;
            Z362UserUpdUser = A362UserUpdUser;
            Z361UserUpdDate = A361UserUpdDate;
            Z546UserBlkLastDate = A546UserBlkLastDate;
            Z286UserGUID = A286UserGUID;
            Z437UserNameSpace = A437UserNameSpace;
            Z358UserAutTypeName = A358UserAutTypeName;
            Z40UserName = A40UserName;
            Z41UserEMail = A41UserEMail;
            Z42UserExtId = A42UserExtId;
            Z51UserPwd = A51UserPwd;
            Z43UserFirstName = A43UserFirstName;
            Z44UserLastName = A44UserLastName;
            Z46UserBir = A46UserBir;
            Z45UserGen = A45UserGen;
            Z520UserPhone = A520UserPhone;
            Z521UserAddress = A521UserAddress;
            Z522UserAddress2 = A522UserAddress2;
            Z523UserCity = A523UserCity;
            Z524UserState = A524UserState;
            Z517UserCountry = A517UserCountry;
            Z516UserPostCode = A516UserPostCode;
            Z525UserLng = A525UserLng;
            Z519UserTimeZone = A519UserTimeZone;
            Z289UserPhoto = A289UserPhoto;
            Z59UserIsBlk = A59UserIsBlk;
            Z53UserIsAct = A53UserIsAct;
            Z54UserActKey = A54UserActKey;
            Z55UserActDate = A55UserActDate;
            Z57UserNotChgPwd = A57UserNotChgPwd;
            Z56UserChgPwdNexLog = A56UserChgPwdNexLog;
            Z58UserPwdNevExp = A58UserPwdNevExp;
            Z256UserRecPwdKey = A256UserRecPwdKey;
            Z500UserRecPwdKeyExp = A500UserRecPwdKeyExp;
            Z348UserRecPwdQst = A348UserRecPwdQst;
            Z349UserRecPwdAns = A349UserRecPwdAns;
            Z52UserDateLastChgPwd = A52UserDateLastChgPwd;
            Z39UserIsDlt = A39UserIsDlt;
            Z359UserCreDate = A359UserCreDate;
            Z360UserCreUser = A360UserCreUser;
         }
      }

      /// <summary>
      /// Gx_BScreen 0 is the condition every default in standaloneModal requires. initialize ends
      /// by calling this, and no shown code sets Gx_BScreen to anything else.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Fills insert defaults. Every rule needs mode "INS", Gx_BScreen 0 and a field still at its
      /// empty value: a blank string, DateTime.MinValue or false. Callers that must not get
      /// defaults, such as getByPrimaryKey and ScanKeyLoad0577, switch the mode to "DSP" around the
      /// call.
      /// </summary>
      protected void standaloneModal( )
      {
         // Example: inserting with a blank authentication type stores "Local". The required-field
         // check in CheckExtendedTable0577 runs after this, so a blank value never fails there in
         // "INS" mode.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) && ( Gx_BScreen == 0 ) )
         {
            A358UserAutTypeName = "Local";
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( 0 == A38UserId ) && ( Gx_BScreen == 0 ) )
         {
            A38UserId = 0;
         }
         // The creator login is fetched through usergetlogin into the scratch string GXt_char1 and
         // then copied. The null flag is cleared so the value is written instead of NULL.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A360UserCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A360UserCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A360UserCreUser = GXt_char1;
            n360UserCreUser = false;
         }
         // The creation stamp uses the server clock (ServerNow with "DEFAULT"), while the
         // last-password-change default at the end of this method uses DateTimeUtil.Now on the
         // context.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A359UserCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n359UserCreDate = false;
         }
         // A blank GUID gets a freshly generated one, so every inserted row carries a GUID even
         // when the caller sent none.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A286UserGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A286UserGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A286UserGUID = GXt_char1;
         }
         // Gender defaults to "N", one of the three values CheckExtendedTable0577 accepts ("F",
         // "M", "N").
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A45UserGen)) && ( Gx_BScreen == 0 ) )
         {
            A45UserGen = "N";
         }
         // In "INS" mode a false active flag is replaced by true. With Gx_BScreen 0, an insert
         // therefore writes the row as active even when the SDT carried false.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A53UserIsAct && ( Gx_BScreen == 0 ) )
         {
            A53UserIsAct = true;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A59UserIsBlk && ( Gx_BScreen == 0 ) )
         {
            A59UserIsBlk = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A39UserIsDlt && ( Gx_BScreen == 0 ) )
         {
            A39UserIsDlt = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A57UserNotChgPwd && ( Gx_BScreen == 0 ) )
         {
            A57UserNotChgPwd = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A56UserChgPwdNexLog && ( Gx_BScreen == 0 ) )
         {
            A56UserChgPwdNexLog = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! A58UserPwdNevExp && ( Gx_BScreen == 0 ) )
         {
            A58UserPwdNevExp = false;
         }
         // The last-password-change date defaults to the current time, and its null flag is
         // cleared so the date is written.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A52UserDateLastChgPwd ) && ( Gx_BScreen == 0 ) )
         {
            A52UserDateLastChgPwd = DateTimeUtil.Now( context);
            n52UserDateLastChgPwd = false;
         }
      }

      /// <summary>
      /// Reads the row for A38UserId through cursor 2. Position 2 in the provider array in
      /// initialize binds that cursor to the BC00054 buffers. A status other than 101 is treated as
      /// a row read: every column and null flag is copied into A and n, then snapshotted into Z.
      /// </summary>
      protected void Load0577( )
      {
         /* Using cursor BC00054 */
         pr_default.execute(2, new Object[] {A38UserId});
         // RcdFound77 is set to 1 on a hit but is not reset on a miss, so after a miss it keeps
         // whatever the caller left there.
         if ( (pr_default.getStatus(2) != 101) )
         {
            RcdFound77 = 1;
            A362UserUpdUser = BC00054_A362UserUpdUser[0];
            n362UserUpdUser = BC00054_n362UserUpdUser[0];
            A361UserUpdDate = BC00054_A361UserUpdDate[0];
            n361UserUpdDate = BC00054_n361UserUpdDate[0];
            A546UserBlkLastDate = BC00054_A546UserBlkLastDate[0];
            A286UserGUID = BC00054_A286UserGUID[0];
            A437UserNameSpace = BC00054_A437UserNameSpace[0];
            A358UserAutTypeName = BC00054_A358UserAutTypeName[0];
            A40UserName = BC00054_A40UserName[0];
            A41UserEMail = BC00054_A41UserEMail[0];
            A42UserExtId = BC00054_A42UserExtId[0];
            n42UserExtId = BC00054_n42UserExtId[0];
            A51UserPwd = BC00054_A51UserPwd[0];
            n51UserPwd = BC00054_n51UserPwd[0];
            A43UserFirstName = BC00054_A43UserFirstName[0];
            n43UserFirstName = BC00054_n43UserFirstName[0];
            A44UserLastName = BC00054_A44UserLastName[0];
            n44UserLastName = BC00054_n44UserLastName[0];
            A46UserBir = BC00054_A46UserBir[0];
            n46UserBir = BC00054_n46UserBir[0];
            A45UserGen = BC00054_A45UserGen[0];
            A520UserPhone = BC00054_A520UserPhone[0];
            n520UserPhone = BC00054_n520UserPhone[0];
            A521UserAddress = BC00054_A521UserAddress[0];
            n521UserAddress = BC00054_n521UserAddress[0];
            A522UserAddress2 = BC00054_A522UserAddress2[0];
            n522UserAddress2 = BC00054_n522UserAddress2[0];
            A523UserCity = BC00054_A523UserCity[0];
            n523UserCity = BC00054_n523UserCity[0];
            A524UserState = BC00054_A524UserState[0];
            n524UserState = BC00054_n524UserState[0];
            A517UserCountry = BC00054_A517UserCountry[0];
            n517UserCountry = BC00054_n517UserCountry[0];
            A516UserPostCode = BC00054_A516UserPostCode[0];
            n516UserPostCode = BC00054_n516UserPostCode[0];
            A525UserLng = BC00054_A525UserLng[0];
            n525UserLng = BC00054_n525UserLng[0];
            A519UserTimeZone = BC00054_A519UserTimeZone[0];
            n519UserTimeZone = BC00054_n519UserTimeZone[0];
            A59UserIsBlk = BC00054_A59UserIsBlk[0];
            A53UserIsAct = BC00054_A53UserIsAct[0];
            A54UserActKey = BC00054_A54UserActKey[0];
            n54UserActKey = BC00054_n54UserActKey[0];
            A55UserActDate = BC00054_A55UserActDate[0];
            n55UserActDate = BC00054_n55UserActDate[0];
            A57UserNotChgPwd = BC00054_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC00054_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC00054_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC00054_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC00054_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC00054_A500UserRecPwdKeyExp[0];
            A348UserRecPwdQst = BC00054_A348UserRecPwdQst[0];
            n348UserRecPwdQst = BC00054_n348UserRecPwdQst[0];
            A349UserRecPwdAns = BC00054_A349UserRecPwdAns[0];
            n349UserRecPwdAns = BC00054_n349UserRecPwdAns[0];
            A52UserDateLastChgPwd = BC00054_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC00054_n52UserDateLastChgPwd[0];
            A39UserIsDlt = BC00054_A39UserIsDlt[0];
            A359UserCreDate = BC00054_A359UserCreDate[0];
            n359UserCreDate = BC00054_n359UserCreDate[0];
            A360UserCreUser = BC00054_A360UserCreUser[0];
            n360UserCreUser = BC00054_n360UserCreUser[0];
            A289UserPhoto = BC00054_A289UserPhoto[0];
            n289UserPhoto = BC00054_n289UserPhoto[0];
            // The -26 snapshot includes key and photo, so a later Update0577 compares against
            // exactly what was just read.
            ZM0577( -26) ;
         }
         pr_default.close(2);
         // Runs even when no row was read, so the blocked-date rule in OnLoadActions0577 still
         // applies to the A values the instance already held.
         OnLoadActions0577( ) ;
      }

      /// <summary>
      /// Stamps A546UserBlkLastDate with the current time when a user becomes blocked. That is
      /// either an insert with the blocked flag set, or any other mode where the flag went from
      /// false (O59UserIsBlk) to true. Example: O59UserIsBlk false and A59UserIsBlk true in "UPD"
      /// mode stamps now. When both are true, the old date is kept.
      /// </summary>
      protected void OnLoadActions0577( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
         {
            A546UserBlkLastDate = DateTimeUtil.Now( context);
         }
         else
         {
            if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
            {
               A546UserBlkLastDate = DateTimeUtil.Now( context);
            }
         }
      }

      /// <summary>
      /// Validates the A fields before a write or check. It runs standaloneModal first so insert
      /// defaults exist before the required-field tests. Each failed rule adds a message and sets
      /// AnyError, but checking continues, so one call reports every problem at once.
      /// </summary>
      protected void CheckExtendedTable0577( )
      {
         standaloneModal( ) ;
         // Namespace, authentication type and user name are required: a value of only blanks fails
         // the same way as an empty one, because of the RTrim.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A437UserNameSpace)) )
         {
            GX_msglist.addItem("Name space cannot be null", 1, "");
            AnyError = 1;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A358UserAutTypeName)) )
         {
            GX_msglist.addItem("Authentication name cannot be null", 1, "");
            AnyError = 1;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A40UserName)) )
         {
            GX_msglist.addItem("User name cannot be null", 1, "");
            AnyError = 1;
         }
         // DateTime.MinValue means "no birthday" and is skipped. Any other birthday must fall on
         // or after 1753-01-01. Example: 1700-05-01 fails with "out of range".
         if ( ! (DateTime.MinValue==A46UserBir) && ( DateTimeUtil.ResetTime ( A46UserBir ) < context.localUtil.YMDToD( 1753, 1, 1) ) )
         {
            GX_msglist.addItem("Field User Birthday is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // Gender must equal "F", "M" or "N". Any other value, including an empty one left by a
         // non-insert mode, fails.
         if ( ! ( ( ( StringUtil.StrCmp(A45UserGen, "F") == 0 ) ) || ( ( StringUtil.StrCmp(A45UserGen, "M") == 0 ) ) || ( StringUtil.StrCmp(A45UserGen, "N") == 0 ) ) )
         {
            GX_msglist.addItem("Field User Gender is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // Repeats the blocked-date rule of OnLoadActions0577 so a save that blocks the user gets
         // its stamp before the date range check below inspects it.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && A59UserIsBlk )
         {
            A546UserBlkLastDate = DateTimeUtil.Now( context);
         }
         else
         {
            if ( ( O59UserIsBlk != A59UserIsBlk ) && A59UserIsBlk && ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
            {
               A546UserBlkLastDate = DateTimeUtil.Now( context);
            }
         }
         // Each date-time is cut to midnight before being compared with 1753-01-01 00:00:00. An
         // unset value (DateTime.MinValue) is skipped rather than rejected.
         if ( ! (DateTime.MinValue==A546UserBlkLastDate) && ( DateTimeUtil.ResetTime ( A546UserBlkLastDate ) < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
         {
            GX_msglist.addItem("Field Last Time Blocked is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! (DateTime.MinValue==A55UserActDate) && ( DateTimeUtil.ResetTime ( A55UserActDate ) < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
         {
            GX_msglist.addItem("Field User Activation Date is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! (DateTime.MinValue==A500UserRecPwdKeyExp) && ( DateTimeUtil.ResetTime ( A500UserRecPwdKeyExp ) < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
         {
            GX_msglist.addItem("Field Password key Expire is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         if ( ! (DateTime.MinValue==A52UserDateLastChgPwd) && ( DateTimeUtil.ResetTime ( A52UserDateLastChgPwd ) < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) )
         {
            GX_msglist.addItem("Field Date Last change password is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors0577( )
      {
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence probe only: cursor 3 (buffer BC00055) is run by key, and RcdFound77 becomes 1 or
      /// 0. No column is copied into A, so the fields the caller loaded stay untouched.
      /// </summary>
      protected void GetKey0577( )
      {
         /* Using cursor BC00055 */
         pr_default.execute(3, new Object[] {A38UserId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound77 = 1;
         }
         else
         {
            RcdFound77 = 0;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Reads the row by key through cursor 1 into A. It marks the blocked flag as unchanged
      /// (O59UserIsBlk = A59UserIsBlk), sets Z38UserId, then calls Load0577 to reread and snapshot
      /// the row. Update0577 calls this after a successful write so the instance and its SDT carry
      /// the stored values, including the new update stamps.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00053 */
         pr_default.execute(1, new Object[] {A38UserId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0577( 26) ;
            RcdFound77 = 1;
            A38UserId = BC00053_A38UserId[0];
            A362UserUpdUser = BC00053_A362UserUpdUser[0];
            n362UserUpdUser = BC00053_n362UserUpdUser[0];
            A361UserUpdDate = BC00053_A361UserUpdDate[0];
            n361UserUpdDate = BC00053_n361UserUpdDate[0];
            A546UserBlkLastDate = BC00053_A546UserBlkLastDate[0];
            A286UserGUID = BC00053_A286UserGUID[0];
            A437UserNameSpace = BC00053_A437UserNameSpace[0];
            A358UserAutTypeName = BC00053_A358UserAutTypeName[0];
            A40UserName = BC00053_A40UserName[0];
            A41UserEMail = BC00053_A41UserEMail[0];
            A42UserExtId = BC00053_A42UserExtId[0];
            n42UserExtId = BC00053_n42UserExtId[0];
            A51UserPwd = BC00053_A51UserPwd[0];
            n51UserPwd = BC00053_n51UserPwd[0];
            A43UserFirstName = BC00053_A43UserFirstName[0];
            n43UserFirstName = BC00053_n43UserFirstName[0];
            A44UserLastName = BC00053_A44UserLastName[0];
            n44UserLastName = BC00053_n44UserLastName[0];
            A46UserBir = BC00053_A46UserBir[0];
            n46UserBir = BC00053_n46UserBir[0];
            A45UserGen = BC00053_A45UserGen[0];
            A520UserPhone = BC00053_A520UserPhone[0];
            n520UserPhone = BC00053_n520UserPhone[0];
            A521UserAddress = BC00053_A521UserAddress[0];
            n521UserAddress = BC00053_n521UserAddress[0];
            A522UserAddress2 = BC00053_A522UserAddress2[0];
            n522UserAddress2 = BC00053_n522UserAddress2[0];
            A523UserCity = BC00053_A523UserCity[0];
            n523UserCity = BC00053_n523UserCity[0];
            A524UserState = BC00053_A524UserState[0];
            n524UserState = BC00053_n524UserState[0];
            A517UserCountry = BC00053_A517UserCountry[0];
            n517UserCountry = BC00053_n517UserCountry[0];
            A516UserPostCode = BC00053_A516UserPostCode[0];
            n516UserPostCode = BC00053_n516UserPostCode[0];
            A525UserLng = BC00053_A525UserLng[0];
            n525UserLng = BC00053_n525UserLng[0];
            A519UserTimeZone = BC00053_A519UserTimeZone[0];
            n519UserTimeZone = BC00053_n519UserTimeZone[0];
            A59UserIsBlk = BC00053_A59UserIsBlk[0];
            A53UserIsAct = BC00053_A53UserIsAct[0];
            A54UserActKey = BC00053_A54UserActKey[0];
            n54UserActKey = BC00053_n54UserActKey[0];
            A55UserActDate = BC00053_A55UserActDate[0];
            n55UserActDate = BC00053_n55UserActDate[0];
            A57UserNotChgPwd = BC00053_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC00053_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC00053_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC00053_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC00053_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC00053_A500UserRecPwdKeyExp[0];
            A348UserRecPwdQst = BC00053_A348UserRecPwdQst[0];
            n348UserRecPwdQst = BC00053_n348UserRecPwdQst[0];
            A349UserRecPwdAns = BC00053_A349UserRecPwdAns[0];
            n349UserRecPwdAns = BC00053_n349UserRecPwdAns[0];
            A52UserDateLastChgPwd = BC00053_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC00053_n52UserDateLastChgPwd[0];
            A39UserIsDlt = BC00053_A39UserIsDlt[0];
            A359UserCreDate = BC00053_A359UserCreDate[0];
            n359UserCreDate = BC00053_n359UserCreDate[0];
            A360UserCreUser = BC00053_A360UserCreUser[0];
            n360UserCreUser = BC00053_n360UserCreUser[0];
            A289UserPhoto = BC00053_A289UserPhoto[0];
            n289UserPhoto = BC00053_n289UserPhoto[0];
            O59UserIsBlk = A59UserIsBlk;
            Z38UserId = A38UserId;
            // The mode is parked in sMode77 and set to "DSP" so standaloneModal and Load0577 apply
            // no insert defaults to the row just read. It is restored afterwards.
            sMode77 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0577( ) ;
            // If an error is already pending, the loaded values are discarded: RcdFound77 becomes
            // 0 and the non-key fields go back to their defaults.
            if ( AnyError == 1 )
            {
               RcdFound77 = 0;
               InitializeNonKey0577( ) ;
            }
            Gx_mode = sMode77;
         }
         else
         {
            // On a miss the key in A38UserId is kept and every non-key field is reset to defaults.
            // The "DSP" switch again keeps insert defaults from being applied on top.
            RcdFound77 = 0;
            InitializeNonKey0577( ) ;
            sMode77 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode77;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses "INS" or "UPD" from whether the key exists, then loads the row with
      /// getByPrimaryKey, which restores that chosen mode when it finishes.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0577( ) ;
         if ( RcdFound77 == 0 )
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
      /// Runs the full validation and then clears IsConfirmed, so a check never leaves the instance
      /// marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_050( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks share the insert path. CONFIRM_050 tells them apart by Gx_mode,
      /// so the caller must set the mode first.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Detects edits made since the row was loaded by comparing every Z snapshot value with the
      /// row as stored now (cursor 0, buffers BC00052). Key and photo are not compared. In "INS"
      /// mode nothing is read, so an insert never fails here. Cursor 0 is left open and is closed
      /// later by EndLevel0577.
      /// </summary>
      protected void CheckOptimisticConcurrency0577( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC00052 */
            pr_default.execute(0, new Object[] {A38UserId});
            // The code reports status 103 on this read as a locked record and stops without
            // comparing columns.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"User"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc carries a mismatch from one chained condition to the next. Once any
               // group sets it, every later condition is true as well, and the last one raises the
               // error. A status of 101 (no row) also sets it, so a row deleted in the meantime is
               // reported as changed.
               Gx_longc = false;
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z362UserUpdUser, BC00052_A362UserUpdUser[0]) != 0 ) || ( Z361UserUpdDate != BC00052_A361UserUpdDate[0] ) || ( Z546UserBlkLastDate != BC00052_A546UserBlkLastDate[0] ) || ( StringUtil.StrCmp(Z286UserGUID, BC00052_A286UserGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z437UserNameSpace, BC00052_A437UserNameSpace[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z358UserAutTypeName, BC00052_A358UserAutTypeName[0]) != 0 ) || ( StringUtil.StrCmp(Z40UserName, BC00052_A40UserName[0]) != 0 ) || ( StringUtil.StrCmp(Z41UserEMail, BC00052_A41UserEMail[0]) != 0 ) || ( StringUtil.StrCmp(Z42UserExtId, BC00052_A42UserExtId[0]) != 0 ) || ( StringUtil.StrCmp(Z51UserPwd, BC00052_A51UserPwd[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z43UserFirstName, BC00052_A43UserFirstName[0]) != 0 ) || ( StringUtil.StrCmp(Z44UserLastName, BC00052_A44UserLastName[0]) != 0 ) || ( Z46UserBir != BC00052_A46UserBir[0] ) || ( StringUtil.StrCmp(Z45UserGen, BC00052_A45UserGen[0]) != 0 ) || ( StringUtil.StrCmp(Z520UserPhone, BC00052_A520UserPhone[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z521UserAddress, BC00052_A521UserAddress[0]) != 0 ) || ( StringUtil.StrCmp(Z522UserAddress2, BC00052_A522UserAddress2[0]) != 0 ) || ( StringUtil.StrCmp(Z523UserCity, BC00052_A523UserCity[0]) != 0 ) || ( StringUtil.StrCmp(Z524UserState, BC00052_A524UserState[0]) != 0 ) || ( StringUtil.StrCmp(Z517UserCountry, BC00052_A517UserCountry[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z516UserPostCode, BC00052_A516UserPostCode[0]) != 0 ) || ( StringUtil.StrCmp(Z525UserLng, BC00052_A525UserLng[0]) != 0 ) || ( StringUtil.StrCmp(Z519UserTimeZone, BC00052_A519UserTimeZone[0]) != 0 ) || ( Z59UserIsBlk != BC00052_A59UserIsBlk[0] ) || ( Z53UserIsAct != BC00052_A53UserIsAct[0] ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z54UserActKey, BC00052_A54UserActKey[0]) != 0 ) || ( Z55UserActDate != BC00052_A55UserActDate[0] ) || ( Z57UserNotChgPwd != BC00052_A57UserNotChgPwd[0] ) || ( Z56UserChgPwdNexLog != BC00052_A56UserChgPwdNexLog[0] ) || ( Z58UserPwdNevExp != BC00052_A58UserPwdNevExp[0] ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z256UserRecPwdKey, BC00052_A256UserRecPwdKey[0]) != 0 ) || ( Z500UserRecPwdKeyExp != BC00052_A500UserRecPwdKeyExp[0] ) || ( StringUtil.StrCmp(Z348UserRecPwdQst, BC00052_A348UserRecPwdQst[0]) != 0 ) || ( StringUtil.StrCmp(Z349UserRecPwdAns, BC00052_A349UserRecPwdAns[0]) != 0 ) || ( Z52UserDateLastChgPwd != BC00052_A52UserDateLastChgPwd[0] ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z39UserIsDlt != BC00052_A39UserIsDlt[0] ) || ( Z359UserCreDate != BC00052_A359UserCreDate[0] ) || ( StringUtil.StrCmp(Z360UserCreUser, BC00052_A360UserCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"User"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Inserts the row. Steps run in this order, each only while AnyError is 0: hook, extended
      /// checks, snapshot, concurrency check, audit stamps (AfterConfirm0577), insert hook, insert
      /// cursor. When called in "INS" mode, as Save does, the concurrency check returns at once.
      /// </summary>
      protected void Insert0577( )
      {
         BeforeValidate0577( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0577( ) ;
         }
         if ( AnyError == 0 )
         {
            // Snapshot with code 0 copies current values into Z. The update stamps set later are
            // copied in after the insert, so the snapshot matches what was written.
            ZM0577( 0) ;
            CheckOptimisticConcurrency0577( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0577( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0577( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00056 */
                     pr_default.execute(4, new Object[] {n362UserUpdUser, A362UserUpdUser, n361UserUpdDate, A361UserUpdDate, A546UserBlkLastDate, A286UserGUID, A437UserNameSpace, A358UserAutTypeName, A40UserName, A41UserEMail, n42UserExtId, A42UserExtId, n51UserPwd, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBir, A46UserBir, A45UserGen, n520UserPhone, A520UserPhone, n521UserAddress, A521UserAddress, n522UserAddress2, A522UserAddress2, n523UserCity, A523UserCity, n524UserState, A524UserState, n517UserCountry, A517UserCountry, n516UserPostCode, A516UserPostCode, n525UserLng, A525UserLng, n519UserTimeZone, A519UserTimeZone, n289UserPhoto, A289UserPhoto, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, A500UserRecPwdKeyExp, n348UserRecPwdQst, A348UserRecPwdQst, n349UserRecPwdAns, A349UserRecPwdAns, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n359UserCreDate, A359UserCreDate, n360UserCreUser, A360UserCreUser});
                     // The key is produced by the insert and returned in BC00056_A38UserId, the
                     // only buffer bound at position 4. Any A38UserId value sent in is not part of
                     // the parameter list.
                     A38UserId = BC00056_A38UserId[0];
                     // The update stamps set by AfterConfirm0577 are copied into Z here so a
                     // following update's concurrency check does not see them as foreign changes.
                     Z362UserUpdUser = A362UserUpdUser;
                     Z361UserUpdDate = A361UserUpdDate;
                     pr_default.close(4);
                     // Marks the "User" table as changed in the data store's smart cache, so
                     // cached reads of it are refreshed. Update, photo update and delete do the
                     // same.
                     dsDefault.SmartCacheProvider.SetUpdated("User");
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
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
               // When the concurrency check fails, the row is reread so A and Z reflect the stored
               // state.
               Load0577( ) ;
            }
            // Runs whenever validation passed, even if a later step failed, so trnEnded and the
            // error cleanup in EndLevel0577 reflect this call's outcome.
            EndLevel0577( ) ;
         }
         CloseExtendedTableCursors0577( ) ;
      }

      /// <summary>
      /// Updates the row. Unlike Insert0577 it takes no new snapshot: Z must already hold the
      /// values as loaded (from Load, LoadKey or the SDT's _Z members), otherwise the concurrency
      /// check compares against the wrong baseline.
      /// </summary>
      protected void Update0577( )
      {
         BeforeValidate0577( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0577( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0577( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0577( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0577( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00057 */
                     pr_default.execute(5, new Object[] {n362UserUpdUser, A362UserUpdUser, n361UserUpdDate, A361UserUpdDate, A546UserBlkLastDate, A286UserGUID, A437UserNameSpace, A358UserAutTypeName, A40UserName, A41UserEMail, n42UserExtId, A42UserExtId, n51UserPwd, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n46UserBir, A46UserBir, A45UserGen, n520UserPhone, A520UserPhone, n521UserAddress, A521UserAddress, n522UserAddress2, A522UserAddress2, n523UserCity, A523UserCity, n524UserState, A524UserState, n517UserCountry, A517UserCountry, n516UserPostCode, A516UserPostCode, n525UserLng, A525UserLng, n519UserTimeZone, A519UserTimeZone, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, n55UserActDate, A55UserActDate, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n256UserRecPwdKey, A256UserRecPwdKey, A500UserRecPwdKeyExp, n348UserRecPwdQst, A348UserRecPwdQst, n349UserRecPwdAns, A349UserRecPwdAns, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n359UserCreDate, A359UserCreDate, n360UserCreUser, A360UserCreUser, A38UserId});
                     pr_default.close(5);
                     dsDefault.SmartCacheProvider.SetUpdated("User");
                     // The status is read after the cursor is closed; a value of 103 is reported
                     // as a locked record.
                     if ( (pr_default.getStatus(5) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"User"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // Runs even when a lock was just reported, but DeferredUpdate0577 checks
                     // AnyError itself and then skips the photo write.
                     DeferredUpdate0577( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Rereads the row so A and Z carry the stored values, including the new
                           // update user and date. A second update from the same instance then
                           // passes the concurrency check.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
                        }
                     }
                     else
                     {
                        // A lock reported above ends up with two messages: the lock itself and
                        // this generic one.
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0577( ) ;
         }
         CloseExtendedTableCursors0577( ) ;
      }

      /// <summary>
      /// Writes only the photo column (cursor 6, which returns nothing), keyed by A38UserId, and
      /// only when no error is pending.
      /// </summary>
      protected void DeferredUpdate0577( )
      {
         if ( AnyError == 0 )
         {
            /* Using cursor BC00058 */
            pr_default.execute(6, new Object[] {n289UserPhoto, A289UserPhoto, A38UserId});
            pr_default.close(6);
            dsDefault.SmartCacheProvider.SetUpdated("User");
         }
      }

      /// <summary>
      /// Deletes the row. It sets "DLT" itself, checks for concurrent edits, then refuses if any
      /// dependent rows exist. AfterConfirm0577 runs even after a dependent-row error, but its
      /// stamps are never written because the delete is skipped.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0577( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0577( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0577( ) ;
            AfterConfirm0577( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0577( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00059 */
                  pr_default.execute(7, new Object[] {A38UserId});
                  pr_default.close(7);
                  dsDefault.SmartCacheProvider.SetUpdated("User");
                  if ( AnyError == 0 )
                  {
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
         sMode77 = Gx_mode;
         Gx_mode = "DLT";
         // EndLevel0577 always runs in "DLT" mode here, so it closes cursor 0, which the
         // concurrency check opened.
         EndLevel0577( ) ;
         Gx_mode = sMode77;
      }

      /// <summary>
      /// Refuses a delete while other tables still reference the user. Five probes (cursors 8 to
      /// 12) each look for one row with this user id. All five run even after a hit, so one call
      /// reports every blocking dependency, for example both a session and stored historical
      /// passwords.
      /// </summary>
      protected void OnDeleteControls0577( )
      {
         // standaloneModal adds no defaults here because the mode is "DLT"; the call changes
         // nothing for a delete.
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000510 */
            pr_default.execute(8, new Object[] {A38UserId});
            if ( (pr_default.getStatus(8) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(8);
            /* Using cursor BC000511 */
            pr_default.execute(9, new Object[] {A38UserId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAM Session"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
            /* Using cursor BC000512 */
            pr_default.execute(10, new Object[] {A38UserId});
            if ( (pr_default.getStatus(10) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(10);
            /* Using cursor BC000513 */
            pr_default.execute(11, new Object[] {A38UserId});
            if ( (pr_default.getStatus(11) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User historical passwords"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC000514 */
            pr_default.execute(12, new Object[] {A38UserId});
            if ( (pr_default.getStatus(12) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User attributes"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
         }
      }

      /// <summary>
      /// Finishes an operation. Cursor 0 is closed in every mode but "INS", since only then was it
      /// opened by the concurrency check. On success, trnEnded becomes 1 for AfterTrn. On failure,
      /// the context's redirect target and return flag are cleared.
      /// </summary>
      protected void EndLevel0577( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0577( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = (short)(0);
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (short)(0);
         }
      }

      /// <summary>
      /// Opens cursor 13 by key and copies the first row into A and n. It does not set Z; LoadKey
      /// and Load follow it with ZM0577(-26). The cursor stays open for ScanKeyNext0577 until
      /// ScanKeyEnd0577 closes it.
      /// </summary>
      public void ScanKeyStart0577( )
      {
         /* Using cursor BC000515 */
         pr_default.execute(13, new Object[] {A38UserId});
         RcdFound77 = 0;
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound77 = 1;
            A38UserId = BC000515_A38UserId[0];
            A362UserUpdUser = BC000515_A362UserUpdUser[0];
            n362UserUpdUser = BC000515_n362UserUpdUser[0];
            A361UserUpdDate = BC000515_A361UserUpdDate[0];
            n361UserUpdDate = BC000515_n361UserUpdDate[0];
            A546UserBlkLastDate = BC000515_A546UserBlkLastDate[0];
            A286UserGUID = BC000515_A286UserGUID[0];
            A437UserNameSpace = BC000515_A437UserNameSpace[0];
            A358UserAutTypeName = BC000515_A358UserAutTypeName[0];
            A40UserName = BC000515_A40UserName[0];
            A41UserEMail = BC000515_A41UserEMail[0];
            A42UserExtId = BC000515_A42UserExtId[0];
            n42UserExtId = BC000515_n42UserExtId[0];
            A51UserPwd = BC000515_A51UserPwd[0];
            n51UserPwd = BC000515_n51UserPwd[0];
            A43UserFirstName = BC000515_A43UserFirstName[0];
            n43UserFirstName = BC000515_n43UserFirstName[0];
            A44UserLastName = BC000515_A44UserLastName[0];
            n44UserLastName = BC000515_n44UserLastName[0];
            A46UserBir = BC000515_A46UserBir[0];
            n46UserBir = BC000515_n46UserBir[0];
            A45UserGen = BC000515_A45UserGen[0];
            A520UserPhone = BC000515_A520UserPhone[0];
            n520UserPhone = BC000515_n520UserPhone[0];
            A521UserAddress = BC000515_A521UserAddress[0];
            n521UserAddress = BC000515_n521UserAddress[0];
            A522UserAddress2 = BC000515_A522UserAddress2[0];
            n522UserAddress2 = BC000515_n522UserAddress2[0];
            A523UserCity = BC000515_A523UserCity[0];
            n523UserCity = BC000515_n523UserCity[0];
            A524UserState = BC000515_A524UserState[0];
            n524UserState = BC000515_n524UserState[0];
            A517UserCountry = BC000515_A517UserCountry[0];
            n517UserCountry = BC000515_n517UserCountry[0];
            A516UserPostCode = BC000515_A516UserPostCode[0];
            n516UserPostCode = BC000515_n516UserPostCode[0];
            A525UserLng = BC000515_A525UserLng[0];
            n525UserLng = BC000515_n525UserLng[0];
            A519UserTimeZone = BC000515_A519UserTimeZone[0];
            n519UserTimeZone = BC000515_n519UserTimeZone[0];
            A59UserIsBlk = BC000515_A59UserIsBlk[0];
            A53UserIsAct = BC000515_A53UserIsAct[0];
            A54UserActKey = BC000515_A54UserActKey[0];
            n54UserActKey = BC000515_n54UserActKey[0];
            A55UserActDate = BC000515_A55UserActDate[0];
            n55UserActDate = BC000515_n55UserActDate[0];
            A57UserNotChgPwd = BC000515_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC000515_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC000515_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC000515_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC000515_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC000515_A500UserRecPwdKeyExp[0];
            A348UserRecPwdQst = BC000515_A348UserRecPwdQst[0];
            n348UserRecPwdQst = BC000515_n348UserRecPwdQst[0];
            A349UserRecPwdAns = BC000515_A349UserRecPwdAns[0];
            n349UserRecPwdAns = BC000515_n349UserRecPwdAns[0];
            A52UserDateLastChgPwd = BC000515_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC000515_n52UserDateLastChgPwd[0];
            A39UserIsDlt = BC000515_A39UserIsDlt[0];
            A359UserCreDate = BC000515_A359UserCreDate[0];
            n359UserCreDate = BC000515_n359UserCreDate[0];
            A360UserCreUser = BC000515_A360UserCreUser[0];
            n360UserCreUser = BC000515_n360UserCreUser[0];
            A289UserPhoto = BC000515_A289UserPhoto[0];
            n289UserPhoto = BC000515_n289UserPhoto[0];
         }
      }

      /// <summary>
      /// Advances cursor 13. RcdFound77 is cleared first so it stays 0 when no further row exists.
      /// </summary>
      protected void ScanKeyNext0577( )
      {
         pr_default.readNext(13);
         RcdFound77 = 0;
         ScanKeyLoad0577( ) ;
      }

      /// <summary>
      /// Copies the current row of cursor 13 into A under "DSP" mode, then restores the mode saved
      /// in sMode77.
      /// </summary>
      protected void ScanKeyLoad0577( )
      {
         sMode77 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound77 = 1;
            A38UserId = BC000515_A38UserId[0];
            A362UserUpdUser = BC000515_A362UserUpdUser[0];
            n362UserUpdUser = BC000515_n362UserUpdUser[0];
            A361UserUpdDate = BC000515_A361UserUpdDate[0];
            n361UserUpdDate = BC000515_n361UserUpdDate[0];
            A546UserBlkLastDate = BC000515_A546UserBlkLastDate[0];
            A286UserGUID = BC000515_A286UserGUID[0];
            A437UserNameSpace = BC000515_A437UserNameSpace[0];
            A358UserAutTypeName = BC000515_A358UserAutTypeName[0];
            A40UserName = BC000515_A40UserName[0];
            A41UserEMail = BC000515_A41UserEMail[0];
            A42UserExtId = BC000515_A42UserExtId[0];
            n42UserExtId = BC000515_n42UserExtId[0];
            A51UserPwd = BC000515_A51UserPwd[0];
            n51UserPwd = BC000515_n51UserPwd[0];
            A43UserFirstName = BC000515_A43UserFirstName[0];
            n43UserFirstName = BC000515_n43UserFirstName[0];
            A44UserLastName = BC000515_A44UserLastName[0];
            n44UserLastName = BC000515_n44UserLastName[0];
            A46UserBir = BC000515_A46UserBir[0];
            n46UserBir = BC000515_n46UserBir[0];
            A45UserGen = BC000515_A45UserGen[0];
            A520UserPhone = BC000515_A520UserPhone[0];
            n520UserPhone = BC000515_n520UserPhone[0];
            A521UserAddress = BC000515_A521UserAddress[0];
            n521UserAddress = BC000515_n521UserAddress[0];
            A522UserAddress2 = BC000515_A522UserAddress2[0];
            n522UserAddress2 = BC000515_n522UserAddress2[0];
            A523UserCity = BC000515_A523UserCity[0];
            n523UserCity = BC000515_n523UserCity[0];
            A524UserState = BC000515_A524UserState[0];
            n524UserState = BC000515_n524UserState[0];
            A517UserCountry = BC000515_A517UserCountry[0];
            n517UserCountry = BC000515_n517UserCountry[0];
            A516UserPostCode = BC000515_A516UserPostCode[0];
            n516UserPostCode = BC000515_n516UserPostCode[0];
            A525UserLng = BC000515_A525UserLng[0];
            n525UserLng = BC000515_n525UserLng[0];
            A519UserTimeZone = BC000515_A519UserTimeZone[0];
            n519UserTimeZone = BC000515_n519UserTimeZone[0];
            A59UserIsBlk = BC000515_A59UserIsBlk[0];
            A53UserIsAct = BC000515_A53UserIsAct[0];
            A54UserActKey = BC000515_A54UserActKey[0];
            n54UserActKey = BC000515_n54UserActKey[0];
            A55UserActDate = BC000515_A55UserActDate[0];
            n55UserActDate = BC000515_n55UserActDate[0];
            A57UserNotChgPwd = BC000515_A57UserNotChgPwd[0];
            A56UserChgPwdNexLog = BC000515_A56UserChgPwdNexLog[0];
            A58UserPwdNevExp = BC000515_A58UserPwdNevExp[0];
            A256UserRecPwdKey = BC000515_A256UserRecPwdKey[0];
            n256UserRecPwdKey = BC000515_n256UserRecPwdKey[0];
            A500UserRecPwdKeyExp = BC000515_A500UserRecPwdKeyExp[0];
            A348UserRecPwdQst = BC000515_A348UserRecPwdQst[0];
            n348UserRecPwdQst = BC000515_n348UserRecPwdQst[0];
            A349UserRecPwdAns = BC000515_A349UserRecPwdAns[0];
            n349UserRecPwdAns = BC000515_n349UserRecPwdAns[0];
            A52UserDateLastChgPwd = BC000515_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = BC000515_n52UserDateLastChgPwd[0];
            A39UserIsDlt = BC000515_A39UserIsDlt[0];
            A359UserCreDate = BC000515_A359UserCreDate[0];
            n359UserCreDate = BC000515_n359UserCreDate[0];
            A360UserCreUser = BC000515_A360UserCreUser[0];
            n360UserCreUser = BC000515_n360UserCreUser[0];
            A289UserPhoto = BC000515_A289UserPhoto[0];
            n289UserPhoto = BC000515_n289UserPhoto[0];
         }
         Gx_mode = sMode77;
      }

      /// <summary>
      /// Closes cursor 13. Every ScanKeyStart0577 must be paired with this call, as LoadKey and
      /// Load do.
      /// </summary>
      protected void ScanKeyEnd0577( )
      {
         pr_default.close(13);
      }

      /// <summary>
      /// Stamps the update user (from usergetlogin) and update time (server clock). These are
      /// clean-path steps run just before the write cursor, after the concurrency check has
      /// compared the old stamps in Z.
      /// </summary>
      protected void AfterConfirm0577( )
      {
         /* After Confirm Rules */
         GXt_char1 = A362UserUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A362UserUpdUser = GXt_char1;
         n362UserUpdUser = false;
         A361UserUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n361UserUpdDate = false;
      }

      /// <summary>
      /// Empty hook, called by Insert0577 only while AnyError is 0. Logic added here runs just
      /// before the insert cursor.
      /// </summary>
      protected void BeforeInsert0577( )
      {
      }

      /// <summary>
      /// Empty hook, called by Update0577 only while AnyError is 0, just before the update cursor.
      /// </summary>
      protected void BeforeUpdate0577( )
      {
      }

      /// <summary>
      /// Empty hook, called by delete only while AnyError is 0, just before the delete cursor.
      /// </summary>
      protected void BeforeDelete0577( )
      {
      }

      /// <summary>
      /// Empty hook, called by EndLevel0577 only when the operation succeeded, before trnEnded is
      /// set.
      /// </summary>
      protected void BeforeComplete0577( )
      {
      }

      /// <summary>
      /// Empty hook, called first by CONFIRM_050, Insert0577, Update0577 and delete without any
      /// AnyError guard.
      /// </summary>
      protected void BeforeValidate0577( )
      {
      }

      protected void DisableAttributes0577( )
      {
      }

      /// <summary>
      /// Writes the instance's A, Z, n values and mode into the bound SdtUser.
      /// </summary>
      protected void AddRow0577( )
      {
         VarsToRow77( bcUser) ;
      }

      /// <summary>
      /// Reads the bound SdtUser with forceLoad 1, so audit stamps and the key are taken from the
      /// object too.
      /// </summary>
      protected void ReadRow0577( )
      {
         RowToVars77( bcUser, 1) ;
      }

      /// <summary>
      /// Resets every non-key field to its insert default while keeping A38UserId. Optional strings
      /// become empty, dates become MinValue, and null flags become false. The GUID and creator
      /// login are fetched anew, and the creation and password-change stamps take the current time.
      /// O59UserIsBlk follows the reset blocked flag, so no block stamp fires. Z is cleared, with
      /// Z53UserIsAct false while A53UserIsAct is true.
      /// </summary>
      protected void InitializeNonKey0577( )
      {
         A362UserUpdUser = "";
         n362UserUpdUser = false;
         A361UserUpdDate = (DateTime)(DateTime.MinValue);
         n361UserUpdDate = false;
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         A437UserNameSpace = "";
         A40UserName = "";
         A41UserEMail = "";
         A42UserExtId = "";
         n42UserExtId = false;
         A51UserPwd = "";
         n51UserPwd = false;
         A43UserFirstName = "";
         n43UserFirstName = false;
         A44UserLastName = "";
         n44UserLastName = false;
         A46UserBir = DateTime.MinValue;
         n46UserBir = false;
         A520UserPhone = "";
         n520UserPhone = false;
         A521UserAddress = "";
         n521UserAddress = false;
         A522UserAddress2 = "";
         n522UserAddress2 = false;
         A523UserCity = "";
         n523UserCity = false;
         A524UserState = "";
         n524UserState = false;
         A517UserCountry = "";
         n517UserCountry = false;
         A516UserPostCode = "";
         n516UserPostCode = false;
         A525UserLng = "";
         n525UserLng = false;
         A519UserTimeZone = "";
         n519UserTimeZone = false;
         A289UserPhoto = "";
         n289UserPhoto = false;
         A54UserActKey = "";
         n54UserActKey = false;
         A55UserActDate = (DateTime)(DateTime.MinValue);
         n55UserActDate = false;
         A256UserRecPwdKey = "";
         n256UserRecPwdKey = false;
         A500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
         A348UserRecPwdQst = "";
         n348UserRecPwdQst = false;
         A349UserRecPwdAns = "";
         n349UserRecPwdAns = false;
         // A new GUID is generated on every reset, so each call gives the row a different GUID
         // until it is saved.
         A286UserGUID = new gamgenerateguid(context).executeUdp( );
         A358UserAutTypeName = "Local";
         A45UserGen = "N";
         A59UserIsBlk = false;
         A53UserIsAct = true;
         A57UserNotChgPwd = false;
         A56UserChgPwdNexLog = false;
         A58UserPwdNevExp = false;
         A52UserDateLastChgPwd = DateTimeUtil.Now( context);
         n52UserDateLastChgPwd = false;
         A39UserIsDlt = false;
         A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n359UserCreDate = false;
         A360UserCreUser = new usergetlogin(context).executeUdp( );
         n360UserCreUser = false;
         O59UserIsBlk = A59UserIsBlk;
         Z362UserUpdUser = "";
         Z361UserUpdDate = (DateTime)(DateTime.MinValue);
         Z546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         Z286UserGUID = "";
         Z437UserNameSpace = "";
         Z358UserAutTypeName = "";
         Z40UserName = "";
         Z41UserEMail = "";
         Z42UserExtId = "";
         Z51UserPwd = "";
         Z43UserFirstName = "";
         Z44UserLastName = "";
         Z46UserBir = DateTime.MinValue;
         Z45UserGen = "";
         Z520UserPhone = "";
         Z521UserAddress = "";
         Z522UserAddress2 = "";
         Z523UserCity = "";
         Z524UserState = "";
         Z517UserCountry = "";
         Z516UserPostCode = "";
         Z525UserLng = "";
         Z519UserTimeZone = "";
         Z59UserIsBlk = false;
         Z53UserIsAct = false;
         Z54UserActKey = "";
         Z55UserActDate = (DateTime)(DateTime.MinValue);
         Z57UserNotChgPwd = false;
         Z56UserChgPwdNexLog = false;
         Z58UserPwdNevExp = false;
         Z256UserRecPwdKey = "";
         Z500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
         Z348UserRecPwdQst = "";
         Z349UserRecPwdAns = "";
         Z52UserDateLastChgPwd = DateTime.MinValue;
         Z39UserIsDlt = false;
         Z359UserCreDate = DateTime.MinValue;
         Z360UserCreUser = "";
      }

      /// <summary>
      /// Full reset: key 0 plus the non-key defaults.
      /// </summary>
      protected void InitAll0577( )
      {
         A38UserId = 0;
         InitializeNonKey0577( ) ;
      }

      /// <summary>
      /// Restores the insert defaults captured in the i fields during initialize, rather than
      /// computing fresh ones.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A358UserAutTypeName = i358UserAutTypeName;
         A360UserCreUser = i360UserCreUser;
         n360UserCreUser = false;
         A359UserCreDate = i359UserCreDate;
         n359UserCreDate = false;
         A286UserGUID = i286UserGUID;
         A45UserGen = i45UserGen;
         A53UserIsAct = i53UserIsAct;
         A59UserIsBlk = i59UserIsBlk;
         A39UserIsDlt = i39UserIsDlt;
         A57UserNotChgPwd = i57UserNotChgPwd;
         A56UserChgPwdNexLog = i56UserChgPwdNexLog;
         A58UserPwdNevExp = i58UserPwdNevExp;
         A52UserDateLastChgPwd = i52UserDateLastChgPwd;
         n52UserDateLastChgPwd = false;
      }

      /// <summary>
      /// Copies the instance state into the SDT: mode, every A value, every Z value as a _Z member,
      /// and each null flag as a _N short (true gives 1, false gives 0). Example: n42UserExtId true
      /// sets Userextid_N to 1. The photo has no _Z member here.
      /// </summary>
      public void VarsToRow77( SdtUser obj77 )
      {
         obj77.gxTpr_Mode = Gx_mode;
         obj77.gxTpr_Userupduser = A362UserUpdUser;
         obj77.gxTpr_Userupddate = A361UserUpdDate;
         obj77.gxTpr_Userblklastdate = A546UserBlkLastDate;
         obj77.gxTpr_Usernamespace = A437UserNameSpace;
         obj77.gxTpr_Username = A40UserName;
         obj77.gxTpr_Useremail = A41UserEMail;
         obj77.gxTpr_Userextid = A42UserExtId;
         obj77.gxTpr_Userpwd = A51UserPwd;
         obj77.gxTpr_Userfirstname = A43UserFirstName;
         obj77.gxTpr_Userlastname = A44UserLastName;
         obj77.gxTpr_Userbir = A46UserBir;
         obj77.gxTpr_Userphone = A520UserPhone;
         obj77.gxTpr_Useraddress = A521UserAddress;
         obj77.gxTpr_Useraddress2 = A522UserAddress2;
         obj77.gxTpr_Usercity = A523UserCity;
         obj77.gxTpr_Userstate = A524UserState;
         obj77.gxTpr_Usercountry = A517UserCountry;
         obj77.gxTpr_Userpostcode = A516UserPostCode;
         obj77.gxTpr_Userlng = A525UserLng;
         obj77.gxTpr_Usertimezone = A519UserTimeZone;
         obj77.gxTpr_Userphoto = A289UserPhoto;
         obj77.gxTpr_Useractkey = A54UserActKey;
         obj77.gxTpr_Useractdate = A55UserActDate;
         obj77.gxTpr_Userrecpwdkey = A256UserRecPwdKey;
         obj77.gxTpr_Userrecpwdkeyexp = A500UserRecPwdKeyExp;
         obj77.gxTpr_Userrecpwdqst = A348UserRecPwdQst;
         obj77.gxTpr_Userrecpwdans = A349UserRecPwdAns;
         obj77.gxTpr_Userguid = A286UserGUID;
         obj77.gxTpr_Userauttypename = A358UserAutTypeName;
         obj77.gxTpr_Usergen = A45UserGen;
         obj77.gxTpr_Userisblk = A59UserIsBlk;
         obj77.gxTpr_Userisact = A53UserIsAct;
         obj77.gxTpr_Usernotchgpwd = A57UserNotChgPwd;
         obj77.gxTpr_Userchgpwdnexlog = A56UserChgPwdNexLog;
         obj77.gxTpr_Userpwdnevexp = A58UserPwdNevExp;
         obj77.gxTpr_Userdatelastchgpwd = A52UserDateLastChgPwd;
         obj77.gxTpr_Userisdlt = A39UserIsDlt;
         obj77.gxTpr_Usercredate = A359UserCreDate;
         obj77.gxTpr_Usercreuser = A360UserCreUser;
         obj77.gxTpr_Userid = A38UserId;
         obj77.gxTpr_Userid_Z = Z38UserId;
         obj77.gxTpr_Userguid_Z = Z286UserGUID;
         obj77.gxTpr_Usernamespace_Z = Z437UserNameSpace;
         obj77.gxTpr_Userauttypename_Z = Z358UserAutTypeName;
         obj77.gxTpr_Username_Z = Z40UserName;
         obj77.gxTpr_Useremail_Z = Z41UserEMail;
         obj77.gxTpr_Userextid_Z = Z42UserExtId;
         obj77.gxTpr_Userpwd_Z = Z51UserPwd;
         obj77.gxTpr_Userfirstname_Z = Z43UserFirstName;
         obj77.gxTpr_Userlastname_Z = Z44UserLastName;
         obj77.gxTpr_Userbir_Z = Z46UserBir;
         obj77.gxTpr_Usergen_Z = Z45UserGen;
         obj77.gxTpr_Userphone_Z = Z520UserPhone;
         obj77.gxTpr_Useraddress_Z = Z521UserAddress;
         obj77.gxTpr_Useraddress2_Z = Z522UserAddress2;
         obj77.gxTpr_Usercity_Z = Z523UserCity;
         obj77.gxTpr_Userstate_Z = Z524UserState;
         obj77.gxTpr_Usercountry_Z = Z517UserCountry;
         obj77.gxTpr_Userpostcode_Z = Z516UserPostCode;
         obj77.gxTpr_Userlng_Z = Z525UserLng;
         obj77.gxTpr_Usertimezone_Z = Z519UserTimeZone;
         obj77.gxTpr_Userisblk_Z = Z59UserIsBlk;
         obj77.gxTpr_Userblklastdate_Z = Z546UserBlkLastDate;
         obj77.gxTpr_Userisact_Z = Z53UserIsAct;
         obj77.gxTpr_Useractkey_Z = Z54UserActKey;
         obj77.gxTpr_Useractdate_Z = Z55UserActDate;
         obj77.gxTpr_Usernotchgpwd_Z = Z57UserNotChgPwd;
         obj77.gxTpr_Userchgpwdnexlog_Z = Z56UserChgPwdNexLog;
         obj77.gxTpr_Userpwdnevexp_Z = Z58UserPwdNevExp;
         obj77.gxTpr_Userrecpwdkey_Z = Z256UserRecPwdKey;
         obj77.gxTpr_Userrecpwdkeyexp_Z = Z500UserRecPwdKeyExp;
         obj77.gxTpr_Userrecpwdqst_Z = Z348UserRecPwdQst;
         obj77.gxTpr_Userrecpwdans_Z = Z349UserRecPwdAns;
         obj77.gxTpr_Userdatelastchgpwd_Z = Z52UserDateLastChgPwd;
         obj77.gxTpr_Userisdlt_Z = Z39UserIsDlt;
         obj77.gxTpr_Usercredate_Z = Z359UserCreDate;
         obj77.gxTpr_Usercreuser_Z = Z360UserCreUser;
         obj77.gxTpr_Userupddate_Z = Z361UserUpdDate;
         obj77.gxTpr_Userupduser_Z = Z362UserUpdUser;
         obj77.gxTpr_Userextid_N = (short)(Convert.ToInt16(n42UserExtId));
         obj77.gxTpr_Userpwd_N = (short)(Convert.ToInt16(n51UserPwd));
         obj77.gxTpr_Userfirstname_N = (short)(Convert.ToInt16(n43UserFirstName));
         obj77.gxTpr_Userlastname_N = (short)(Convert.ToInt16(n44UserLastName));
         obj77.gxTpr_Userbir_N = (short)(Convert.ToInt16(n46UserBir));
         obj77.gxTpr_Userphone_N = (short)(Convert.ToInt16(n520UserPhone));
         obj77.gxTpr_Useraddress_N = (short)(Convert.ToInt16(n521UserAddress));
         obj77.gxTpr_Useraddress2_N = (short)(Convert.ToInt16(n522UserAddress2));
         obj77.gxTpr_Usercity_N = (short)(Convert.ToInt16(n523UserCity));
         obj77.gxTpr_Userstate_N = (short)(Convert.ToInt16(n524UserState));
         obj77.gxTpr_Usercountry_N = (short)(Convert.ToInt16(n517UserCountry));
         obj77.gxTpr_Userpostcode_N = (short)(Convert.ToInt16(n516UserPostCode));
         obj77.gxTpr_Userlng_N = (short)(Convert.ToInt16(n525UserLng));
         obj77.gxTpr_Usertimezone_N = (short)(Convert.ToInt16(n519UserTimeZone));
         obj77.gxTpr_Userphoto_N = (short)(Convert.ToInt16(n289UserPhoto));
         obj77.gxTpr_Useractkey_N = (short)(Convert.ToInt16(n54UserActKey));
         obj77.gxTpr_Useractdate_N = (short)(Convert.ToInt16(n55UserActDate));
         obj77.gxTpr_Userrecpwdkey_N = (short)(Convert.ToInt16(n256UserRecPwdKey));
         obj77.gxTpr_Userrecpwdqst_N = (short)(Convert.ToInt16(n348UserRecPwdQst));
         obj77.gxTpr_Userrecpwdans_N = (short)(Convert.ToInt16(n349UserRecPwdAns));
         obj77.gxTpr_Userdatelastchgpwd_N = (short)(Convert.ToInt16(n52UserDateLastChgPwd));
         obj77.gxTpr_Usercredate_N = (short)(Convert.ToInt16(n359UserCreDate));
         obj77.gxTpr_Usercreuser_N = (short)(Convert.ToInt16(n360UserCreUser));
         obj77.gxTpr_Userupddate_N = (short)(Convert.ToInt16(n361UserUpdDate));
         obj77.gxTpr_Userupduser_N = (short)(Convert.ToInt16(n362UserUpdUser));
         obj77.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Copies only the key, leaving every other SDT member as it was.
      /// </summary>
      public void KeyVarsToRow77( SdtUser obj77 )
      {
         obj77.gxTpr_Userid = A38UserId;
         return  ;
      }

      /// <summary>
      /// Copies the SDT into the instance. With forceLoad 1, the update stamps, creation stamps and
      /// key also come from the object. With 0 (Load, Save, Check), those keep the instance's
      /// current values, so A38UserId is the key last loaded or bound, not the one in the SDT.
      /// </summary>
      public void RowToVars77( SdtUser obj77 ,
                               int forceLoad )
      {
         // The mode is read before the field copies and again at the end; the final read decides
         // the value that stays.
         Gx_mode = obj77.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A362UserUpdUser = obj77.gxTpr_Userupduser;
            n362UserUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A361UserUpdDate = obj77.gxTpr_Userupddate;
            n361UserUpdDate = false;
         }
         A546UserBlkLastDate = obj77.gxTpr_Userblklastdate;
         A437UserNameSpace = obj77.gxTpr_Usernamespace;
         A40UserName = obj77.gxTpr_Username;
         A41UserEMail = obj77.gxTpr_Useremail;
         A42UserExtId = obj77.gxTpr_Userextid;
         // Each n flag set to false during these copies is overwritten at the end of the method
         // from the matching _N member, so the SDT's null flags are the ones that stay.
         n42UserExtId = false;
         A51UserPwd = obj77.gxTpr_Userpwd;
         n51UserPwd = false;
         A43UserFirstName = obj77.gxTpr_Userfirstname;
         n43UserFirstName = false;
         A44UserLastName = obj77.gxTpr_Userlastname;
         n44UserLastName = false;
         A46UserBir = obj77.gxTpr_Userbir;
         n46UserBir = false;
         A520UserPhone = obj77.gxTpr_Userphone;
         n520UserPhone = false;
         A521UserAddress = obj77.gxTpr_Useraddress;
         n521UserAddress = false;
         A522UserAddress2 = obj77.gxTpr_Useraddress2;
         n522UserAddress2 = false;
         A523UserCity = obj77.gxTpr_Usercity;
         n523UserCity = false;
         A524UserState = obj77.gxTpr_Userstate;
         n524UserState = false;
         A517UserCountry = obj77.gxTpr_Usercountry;
         n517UserCountry = false;
         A516UserPostCode = obj77.gxTpr_Userpostcode;
         n516UserPostCode = false;
         A525UserLng = obj77.gxTpr_Userlng;
         n525UserLng = false;
         A519UserTimeZone = obj77.gxTpr_Usertimezone;
         n519UserTimeZone = false;
         A289UserPhoto = obj77.gxTpr_Userphoto;
         n289UserPhoto = false;
         A54UserActKey = obj77.gxTpr_Useractkey;
         n54UserActKey = false;
         A55UserActDate = obj77.gxTpr_Useractdate;
         n55UserActDate = false;
         A256UserRecPwdKey = obj77.gxTpr_Userrecpwdkey;
         n256UserRecPwdKey = false;
         A500UserRecPwdKeyExp = obj77.gxTpr_Userrecpwdkeyexp;
         A348UserRecPwdQst = obj77.gxTpr_Userrecpwdqst;
         n348UserRecPwdQst = false;
         A349UserRecPwdAns = obj77.gxTpr_Userrecpwdans;
         n349UserRecPwdAns = false;
         A286UserGUID = obj77.gxTpr_Userguid;
         A358UserAutTypeName = obj77.gxTpr_Userauttypename;
         A45UserGen = obj77.gxTpr_Usergen;
         A59UserIsBlk = obj77.gxTpr_Userisblk;
         A53UserIsAct = obj77.gxTpr_Userisact;
         A57UserNotChgPwd = obj77.gxTpr_Usernotchgpwd;
         A56UserChgPwdNexLog = obj77.gxTpr_Userchgpwdnexlog;
         A58UserPwdNevExp = obj77.gxTpr_Userpwdnevexp;
         A52UserDateLastChgPwd = obj77.gxTpr_Userdatelastchgpwd;
         n52UserDateLastChgPwd = false;
         A39UserIsDlt = obj77.gxTpr_Userisdlt;
         if ( ( forceLoad == 1 ) )
         {
            A359UserCreDate = obj77.gxTpr_Usercredate;
            n359UserCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A360UserCreUser = obj77.gxTpr_Usercreuser;
            n360UserCreUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A38UserId = obj77.gxTpr_Userid;
         }
         // Z38UserId always comes from the SDT's _Z member. Save and Check compare it with the
         // instance's A38UserId to spot a key that changed since loading.
         Z38UserId = obj77.gxTpr_Userid_Z;
         Z286UserGUID = obj77.gxTpr_Userguid_Z;
         Z437UserNameSpace = obj77.gxTpr_Usernamespace_Z;
         Z358UserAutTypeName = obj77.gxTpr_Userauttypename_Z;
         Z40UserName = obj77.gxTpr_Username_Z;
         Z41UserEMail = obj77.gxTpr_Useremail_Z;
         Z42UserExtId = obj77.gxTpr_Userextid_Z;
         Z51UserPwd = obj77.gxTpr_Userpwd_Z;
         Z43UserFirstName = obj77.gxTpr_Userfirstname_Z;
         Z44UserLastName = obj77.gxTpr_Userlastname_Z;
         Z46UserBir = obj77.gxTpr_Userbir_Z;
         Z45UserGen = obj77.gxTpr_Usergen_Z;
         Z520UserPhone = obj77.gxTpr_Userphone_Z;
         Z521UserAddress = obj77.gxTpr_Useraddress_Z;
         Z522UserAddress2 = obj77.gxTpr_Useraddress2_Z;
         Z523UserCity = obj77.gxTpr_Usercity_Z;
         Z524UserState = obj77.gxTpr_Userstate_Z;
         Z517UserCountry = obj77.gxTpr_Usercountry_Z;
         Z516UserPostCode = obj77.gxTpr_Userpostcode_Z;
         Z525UserLng = obj77.gxTpr_Userlng_Z;
         Z519UserTimeZone = obj77.gxTpr_Usertimezone_Z;
         Z59UserIsBlk = obj77.gxTpr_Userisblk_Z;
         // The prior blocked flag comes from the SDT's old value. If the object went from false to
         // true, the next extended check stamps the block date.
         O59UserIsBlk = obj77.gxTpr_Userisblk_Z;
         Z546UserBlkLastDate = obj77.gxTpr_Userblklastdate_Z;
         Z53UserIsAct = obj77.gxTpr_Userisact_Z;
         Z54UserActKey = obj77.gxTpr_Useractkey_Z;
         Z55UserActDate = obj77.gxTpr_Useractdate_Z;
         Z57UserNotChgPwd = obj77.gxTpr_Usernotchgpwd_Z;
         Z56UserChgPwdNexLog = obj77.gxTpr_Userchgpwdnexlog_Z;
         Z58UserPwdNevExp = obj77.gxTpr_Userpwdnevexp_Z;
         Z256UserRecPwdKey = obj77.gxTpr_Userrecpwdkey_Z;
         Z500UserRecPwdKeyExp = obj77.gxTpr_Userrecpwdkeyexp_Z;
         Z348UserRecPwdQst = obj77.gxTpr_Userrecpwdqst_Z;
         Z349UserRecPwdAns = obj77.gxTpr_Userrecpwdans_Z;
         Z52UserDateLastChgPwd = obj77.gxTpr_Userdatelastchgpwd_Z;
         Z39UserIsDlt = obj77.gxTpr_Userisdlt_Z;
         Z359UserCreDate = obj77.gxTpr_Usercredate_Z;
         Z360UserCreUser = obj77.gxTpr_Usercreuser_Z;
         Z361UserUpdDate = obj77.gxTpr_Userupddate_Z;
         Z362UserUpdUser = obj77.gxTpr_Userupduser_Z;
         n42UserExtId = (bool)(Convert.ToBoolean(obj77.gxTpr_Userextid_N));
         n51UserPwd = (bool)(Convert.ToBoolean(obj77.gxTpr_Userpwd_N));
         n43UserFirstName = (bool)(Convert.ToBoolean(obj77.gxTpr_Userfirstname_N));
         n44UserLastName = (bool)(Convert.ToBoolean(obj77.gxTpr_Userlastname_N));
         n46UserBir = (bool)(Convert.ToBoolean(obj77.gxTpr_Userbir_N));
         n520UserPhone = (bool)(Convert.ToBoolean(obj77.gxTpr_Userphone_N));
         n521UserAddress = (bool)(Convert.ToBoolean(obj77.gxTpr_Useraddress_N));
         n522UserAddress2 = (bool)(Convert.ToBoolean(obj77.gxTpr_Useraddress2_N));
         n523UserCity = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercity_N));
         n524UserState = (bool)(Convert.ToBoolean(obj77.gxTpr_Userstate_N));
         n517UserCountry = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercountry_N));
         n516UserPostCode = (bool)(Convert.ToBoolean(obj77.gxTpr_Userpostcode_N));
         n525UserLng = (bool)(Convert.ToBoolean(obj77.gxTpr_Userlng_N));
         n519UserTimeZone = (bool)(Convert.ToBoolean(obj77.gxTpr_Usertimezone_N));
         n289UserPhoto = (bool)(Convert.ToBoolean(obj77.gxTpr_Userphoto_N));
         n54UserActKey = (bool)(Convert.ToBoolean(obj77.gxTpr_Useractkey_N));
         n55UserActDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Useractdate_N));
         n256UserRecPwdKey = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdkey_N));
         n348UserRecPwdQst = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdqst_N));
         n349UserRecPwdAns = (bool)(Convert.ToBoolean(obj77.gxTpr_Userrecpwdans_N));
         n52UserDateLastChgPwd = (bool)(Convert.ToBoolean(obj77.gxTpr_Userdatelastchgpwd_N));
         n359UserCreDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercredate_N));
         n360UserCreUser = (bool)(Convert.ToBoolean(obj77.gxTpr_Usercreuser_N));
         n361UserUpdDate = (bool)(Convert.ToBoolean(obj77.gxTpr_Userupddate_N));
         n362UserUpdUser = (bool)(Convert.ToBoolean(obj77.gxTpr_Userupduser_N));
         Gx_mode = obj77.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Loads the row whose key is element 0 of obj into the instance and the SDT. The mode
      /// becomes "UPD" when found and "INS" when not. The message list is swapped for the local one
      /// and cleared, then restored before returning.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A38UserId = (long)((long)getParm(obj,0));
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // Defaults are set before the scan, so when no row exists the SDT receives a fresh
         // insert-default row.
         InitializeNonKey0577( ) ;
         ScanKeyStart0577( ) ;
         if ( RcdFound77 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            // A freshly read row counts as not newly blocked, so OnLoadActions0577 below leaves
            // the block date untouched.
            O59UserIsBlk = A59UserIsBlk;
         }
         ZM0577( -26) ;
         OnLoadActions0577( ) ;
         AddRow0577( ) ;
         ScanKeyEnd0577( ) ;
         // Example: LoadKey with id 42 and no such row leaves the SDT in "INS" with defaults,
         // AnyError 1 and a "PrimaryKeyNotFound" message. The message is added after AddRow0577,
         // so the SDT is already written when the error is raised.
         if ( RcdFound77 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Like LoadKey, except that it reads the SDT with forceLoad 0 instead of taking a key
      /// argument. It reloads whatever key A38UserId already holds. It does not reset fields first,
      /// so on a miss the SDT's own values stay in A.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars77( bcUser, 0) ;
         ScanKeyStart0577( ) ;
         if ( RcdFound77 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            O59UserIsBlk = A59UserIsBlk;
         }
         ZM0577( -26) ;
         OnLoadActions0577( ) ;
         AddRow0577( ) ;
         ScanKeyEnd0577( ) ;
         if ( RcdFound77 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Writes the SDT to the database. The mode and existence decide the path: "INS" always
      /// inserts, "DLT" deletes an existing row, and other modes update an existing row or insert a
      /// missing one. Results and messages are written back to the SDT, and the caller's message
      /// list is restored. This method contains no commit or rollback call.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars77( bcUser, 0) ;
         nKeyPressed = 1;
         // Existence is probed first, without loading, so the SDT's values stay in A for the
         // write.
         GetKey0577( ) ;
         // In "INS" mode the insert runs without looking at RcdFound77. An existing key is left to
         // the database to reject.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0577( ) ;
         }
         else
         {
            if ( RcdFound77 == 1 )
            {
               // The row exists but the instance key no longer matches the key the SDT was loaded
               // with. Example: A38UserId 43 against Z38UserId 42 puts 42 back into A38UserId and
               // reports an error; nothing is written.
               if ( A38UserId != Z38UserId )
               {
                  A38UserId = Z38UserId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  // Any mode other than "INS" and "DLT" on an existing, matching row is forced to
                  // "UPD".
                  Gx_mode = "UPD";
                  Update0577( ) ;
               }
            }
            else
            {
               // Deleting a row that does not exist is an error.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  /* Get or check exist for a primary key value */
                  if ( A38UserId != Z38UserId )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else /* move on to do an insert */
                     {
                        Gx_mode = "INS";
                        Insert0577( ) ;
                     }
                  }
                  else
                  {
                     // The row is missing and the key is unchanged. In "UPD" mode the row was
                     // deleted since loading, and that is reported. In other modes it is inserted.
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else /* move on to do an insert */
                     {
                        Gx_mode = "INS";
                        Insert0577( ) ;
                     }
                  }
               }
            }
         }
         AfterTrn( ) ;
         VarsToRow77( bcUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs Save's decision tree with the *_Check methods, which validate without writing. It
      /// then closes cursor 1 and rolls back the "User_BC" data stores, so a check leaves the
      /// database as it found it. AfterTrn is not called, so the mode is not advanced.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars77( bcUser, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0577( ) ;
         if ( RcdFound77 == 1 )
         {
            // Asking to insert a key that already exists fails the check at once, tagged
            // "DuplicatePrimaryKey".
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( A38UserId != Z38UserId )
               {
                  A38UserId = Z38UserId;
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
         }
         else
         {
            if ( A38UserId != Z38UserId )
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
         // Cursor 1 may have been opened by getByPrimaryKey, and the rollback then undoes any
         // effect of the checks.
         pr_default.close(1);
         context.RollbackDataStores("User_BC");
         VarsToRow77( bcUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reports the last public call's result: 0 when AnyError is 0, otherwise 1.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (int)(0) ;
         }
         return (int)(1) ;
      }

      /// <summary>
      /// Returns the local list, which holds only the messages of the last public call because each
      /// one clears it first.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The SDT is treated as the source of truth for the mode; the instance copy is refreshed
      /// from it.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUser.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the instance mode and the SDT mode in step.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUser.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds an SdtUser. The cast throws InvalidCastException for any other GxSilentTrnSdt type.
      /// A blank mode becomes "INS". With sdtToBc 1 the instance fields are written into the object
      /// (VarsToRow77); otherwise the object is read into the instance with forceLoad 1. Passing
      /// the already bound object changes only a blank mode.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUser )
         {
            bcUser = (SdtUser)(sdt);
            if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
            {
               bcUser.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow77( bcUser) ;
            }
            else
            {
               RowToVars77( bcUser, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcUser.gxTpr_Mode, "") == 0 )
            {
               bcUser.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Re-reads the bound SDT with forceLoad 1, taking its stamps and key as well.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars77( bcUser, 1) ;
      }

      public SdtUser User_BC
      {
         get {
            return bcUser ;
         }

      }

      /// <summary>
      /// createObjects has an empty body, so this only runs initialize; no request data is
      /// processed.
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
      /// Flushes output and closes cursor 1. Connections are closed only by the instance that
      /// created its own context (IsMain true).
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Only cursor 1 is closed here; cursors 0 and 13 are closed by EndLevel0577 and
      /// ScanKeyEnd0577.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
      }

      /// <summary>
      /// Resets all string and date fields, allocates the one-element buffer arrays, creates
      /// pr_default, and then sets the field defaults. Every data access depends on pr_default, so
      /// this must run first.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z362UserUpdUser = "";
         A362UserUpdUser = "";
         Z361UserUpdDate = (DateTime)(DateTime.MinValue);
         A361UserUpdDate = (DateTime)(DateTime.MinValue);
         Z546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         A546UserBlkLastDate = (DateTime)(DateTime.MinValue);
         Z286UserGUID = "";
         A286UserGUID = "";
         Z437UserNameSpace = "";
         A437UserNameSpace = "";
         Z358UserAutTypeName = "";
         A358UserAutTypeName = "";
         Z40UserName = "";
         A40UserName = "";
         Z41UserEMail = "";
         A41UserEMail = "";
         Z42UserExtId = "";
         A42UserExtId = "";
         Z51UserPwd = "";
         A51UserPwd = "";
         Z43UserFirstName = "";
         A43UserFirstName = "";
         Z44UserLastName = "";
         A44UserLastName = "";
         Z46UserBir = DateTime.MinValue;
         A46UserBir = DateTime.MinValue;
         Z45UserGen = "";
         A45UserGen = "";
         Z520UserPhone = "";
         A520UserPhone = "";
         Z521UserAddress = "";
         A521UserAddress = "";
         Z522UserAddress2 = "";
         A522UserAddress2 = "";
         Z523UserCity = "";
         A523UserCity = "";
         Z524UserState = "";
         A524UserState = "";
         Z517UserCountry = "";
         A517UserCountry = "";
         Z516UserPostCode = "";
         A516UserPostCode = "";
         Z525UserLng = "";
         A525UserLng = "";
         Z519UserTimeZone = "";
         A519UserTimeZone = "";
         Z54UserActKey = "";
         A54UserActKey = "";
         Z55UserActDate = (DateTime)(DateTime.MinValue);
         A55UserActDate = (DateTime)(DateTime.MinValue);
         Z256UserRecPwdKey = "";
         A256UserRecPwdKey = "";
         Z500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
         A500UserRecPwdKeyExp = (DateTime)(DateTime.MinValue);
         Z348UserRecPwdQst = "";
         A348UserRecPwdQst = "";
         Z349UserRecPwdAns = "";
         A349UserRecPwdAns = "";
         Z52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         Z359UserCreDate = (DateTime)(DateTime.MinValue);
         A359UserCreDate = (DateTime)(DateTime.MinValue);
         Z360UserCreUser = "";
         A360UserCreUser = "";
         Z289UserPhoto = "";
         A289UserPhoto = "";
         // Each buffer is a one-element array that the provider fills with the current row. The
         // fields read it at index 0, for example BC00053_A38UserId[0].
         BC00055_A38UserId = new long[1] ;
         BC000510_A1RepId = new int[1] ;
         BC000511_A1RepId = new int[1] ;
         BC000511_A276SesToken = new string[] {""} ;
         BC000512_A38UserId = new long[1] ;
         BC000512_A1RepId = new int[1] ;
         BC000513_A38UserId = new long[1] ;
         BC000513_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
         BC000514_A38UserId = new long[1] ;
         BC000514_A68UserAttId = new string[] {""} ;
         BC00054_A38UserId = new long[1] ;
         BC00054_A362UserUpdUser = new string[] {""} ;
         BC00054_n362UserUpdUser = new bool[] {false} ;
         BC00054_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00054_n361UserUpdDate = new bool[] {false} ;
         BC00054_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         BC00054_A286UserGUID = new string[] {""} ;
         BC00054_A437UserNameSpace = new string[] {""} ;
         BC00054_A358UserAutTypeName = new string[] {""} ;
         BC00054_A40UserName = new string[] {""} ;
         BC00054_A41UserEMail = new string[] {""} ;
         BC00054_A42UserExtId = new string[] {""} ;
         BC00054_n42UserExtId = new bool[] {false} ;
         BC00054_A51UserPwd = new string[] {""} ;
         BC00054_n51UserPwd = new bool[] {false} ;
         BC00054_A43UserFirstName = new string[] {""} ;
         BC00054_n43UserFirstName = new bool[] {false} ;
         BC00054_A44UserLastName = new string[] {""} ;
         BC00054_n44UserLastName = new bool[] {false} ;
         BC00054_A46UserBir = new DateTime[] {DateTime.MinValue} ;
         BC00054_n46UserBir = new bool[] {false} ;
         BC00054_A45UserGen = new string[] {""} ;
         BC00054_A520UserPhone = new string[] {""} ;
         BC00054_n520UserPhone = new bool[] {false} ;
         BC00054_A521UserAddress = new string[] {""} ;
         BC00054_n521UserAddress = new bool[] {false} ;
         BC00054_A522UserAddress2 = new string[] {""} ;
         BC00054_n522UserAddress2 = new bool[] {false} ;
         BC00054_A523UserCity = new string[] {""} ;
         BC00054_n523UserCity = new bool[] {false} ;
         BC00054_A524UserState = new string[] {""} ;
         BC00054_n524UserState = new bool[] {false} ;
         BC00054_A517UserCountry = new string[] {""} ;
         BC00054_n517UserCountry = new bool[] {false} ;
         BC00054_A516UserPostCode = new string[] {""} ;
         BC00054_n516UserPostCode = new bool[] {false} ;
         BC00054_A525UserLng = new string[] {""} ;
         BC00054_n525UserLng = new bool[] {false} ;
         BC00054_A519UserTimeZone = new string[] {""} ;
         BC00054_n519UserTimeZone = new bool[] {false} ;
         BC00054_A59UserIsBlk = new bool[] {false} ;
         BC00054_A53UserIsAct = new bool[] {false} ;
         BC00054_A54UserActKey = new string[] {""} ;
         BC00054_n54UserActKey = new bool[] {false} ;
         BC00054_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         BC00054_n55UserActDate = new bool[] {false} ;
         BC00054_A57UserNotChgPwd = new bool[] {false} ;
         BC00054_A56UserChgPwdNexLog = new bool[] {false} ;
         BC00054_A58UserPwdNevExp = new bool[] {false} ;
         BC00054_A256UserRecPwdKey = new string[] {""} ;
         BC00054_n256UserRecPwdKey = new bool[] {false} ;
         BC00054_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
         BC00054_A348UserRecPwdQst = new string[] {""} ;
         BC00054_n348UserRecPwdQst = new bool[] {false} ;
         BC00054_A349UserRecPwdAns = new string[] {""} ;
         BC00054_n349UserRecPwdAns = new bool[] {false} ;
         BC00054_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         BC00054_n52UserDateLastChgPwd = new bool[] {false} ;
         BC00054_A39UserIsDlt = new bool[] {false} ;
         BC00054_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00054_n359UserCreDate = new bool[] {false} ;
         BC00054_A360UserCreUser = new string[] {""} ;
         BC00054_n360UserCreUser = new bool[] {false} ;
         BC00054_A289UserPhoto = new string[] {""} ;
         BC00054_n289UserPhoto = new bool[] {false} ;
         BC00053_n437UserNameSpace = new bool[] {false} ;
         BC00053_n358UserAutTypeName = new bool[] {false} ;
         BC00053_n40UserName = new bool[] {false} ;
         BC00053_A38UserId = new long[1] ;
         BC00053_A362UserUpdUser = new string[] {""} ;
         BC00053_n362UserUpdUser = new bool[] {false} ;
         BC00053_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00053_n361UserUpdDate = new bool[] {false} ;
         BC00053_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         BC00053_A286UserGUID = new string[] {""} ;
         BC00053_A437UserNameSpace = new string[] {""} ;
         BC00053_A358UserAutTypeName = new string[] {""} ;
         BC00053_A40UserName = new string[] {""} ;
         BC00053_A41UserEMail = new string[] {""} ;
         BC00053_A42UserExtId = new string[] {""} ;
         BC00053_n42UserExtId = new bool[] {false} ;
         BC00053_A51UserPwd = new string[] {""} ;
         BC00053_n51UserPwd = new bool[] {false} ;
         BC00053_A43UserFirstName = new string[] {""} ;
         BC00053_n43UserFirstName = new bool[] {false} ;
         BC00053_A44UserLastName = new string[] {""} ;
         BC00053_n44UserLastName = new bool[] {false} ;
         BC00053_A46UserBir = new DateTime[] {DateTime.MinValue} ;
         BC00053_n46UserBir = new bool[] {false} ;
         BC00053_A45UserGen = new string[] {""} ;
         BC00053_A520UserPhone = new string[] {""} ;
         BC00053_n520UserPhone = new bool[] {false} ;
         BC00053_A521UserAddress = new string[] {""} ;
         BC00053_n521UserAddress = new bool[] {false} ;
         BC00053_A522UserAddress2 = new string[] {""} ;
         BC00053_n522UserAddress2 = new bool[] {false} ;
         BC00053_A523UserCity = new string[] {""} ;
         BC00053_n523UserCity = new bool[] {false} ;
         BC00053_A524UserState = new string[] {""} ;
         BC00053_n524UserState = new bool[] {false} ;
         BC00053_A517UserCountry = new string[] {""} ;
         BC00053_n517UserCountry = new bool[] {false} ;
         BC00053_A516UserPostCode = new string[] {""} ;
         BC00053_n516UserPostCode = new bool[] {false} ;
         BC00053_A525UserLng = new string[] {""} ;
         BC00053_n525UserLng = new bool[] {false} ;
         BC00053_A519UserTimeZone = new string[] {""} ;
         BC00053_n519UserTimeZone = new bool[] {false} ;
         BC00053_A59UserIsBlk = new bool[] {false} ;
         BC00053_A53UserIsAct = new bool[] {false} ;
         BC00053_A54UserActKey = new string[] {""} ;
         BC00053_n54UserActKey = new bool[] {false} ;
         BC00053_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         BC00053_n55UserActDate = new bool[] {false} ;
         BC00053_A57UserNotChgPwd = new bool[] {false} ;
         BC00053_A56UserChgPwdNexLog = new bool[] {false} ;
         BC00053_A58UserPwdNevExp = new bool[] {false} ;
         BC00053_A256UserRecPwdKey = new string[] {""} ;
         BC00053_n256UserRecPwdKey = new bool[] {false} ;
         BC00053_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
         BC00053_A348UserRecPwdQst = new string[] {""} ;
         BC00053_n348UserRecPwdQst = new bool[] {false} ;
         BC00053_A349UserRecPwdAns = new string[] {""} ;
         BC00053_n349UserRecPwdAns = new bool[] {false} ;
         BC00053_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         BC00053_n52UserDateLastChgPwd = new bool[] {false} ;
         BC00053_A39UserIsDlt = new bool[] {false} ;
         BC00053_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00053_n359UserCreDate = new bool[] {false} ;
         BC00053_A360UserCreUser = new string[] {""} ;
         BC00053_n360UserCreUser = new bool[] {false} ;
         BC00053_A289UserPhoto = new string[] {""} ;
         BC00053_n289UserPhoto = new bool[] {false} ;
         sMode77 = "";
         BC00052_A38UserId = new long[1] ;
         BC00052_A362UserUpdUser = new string[] {""} ;
         BC00052_n362UserUpdUser = new bool[] {false} ;
         BC00052_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00052_n361UserUpdDate = new bool[] {false} ;
         BC00052_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         BC00052_A286UserGUID = new string[] {""} ;
         BC00052_A437UserNameSpace = new string[] {""} ;
         BC00052_A358UserAutTypeName = new string[] {""} ;
         BC00052_A40UserName = new string[] {""} ;
         BC00052_A41UserEMail = new string[] {""} ;
         BC00052_A42UserExtId = new string[] {""} ;
         BC00052_n42UserExtId = new bool[] {false} ;
         BC00052_A51UserPwd = new string[] {""} ;
         BC00052_n51UserPwd = new bool[] {false} ;
         BC00052_A43UserFirstName = new string[] {""} ;
         BC00052_n43UserFirstName = new bool[] {false} ;
         BC00052_A44UserLastName = new string[] {""} ;
         BC00052_n44UserLastName = new bool[] {false} ;
         BC00052_A46UserBir = new DateTime[] {DateTime.MinValue} ;
         BC00052_n46UserBir = new bool[] {false} ;
         BC00052_A45UserGen = new string[] {""} ;
         BC00052_A520UserPhone = new string[] {""} ;
         BC00052_n520UserPhone = new bool[] {false} ;
         BC00052_A521UserAddress = new string[] {""} ;
         BC00052_n521UserAddress = new bool[] {false} ;
         BC00052_A522UserAddress2 = new string[] {""} ;
         BC00052_n522UserAddress2 = new bool[] {false} ;
         BC00052_A523UserCity = new string[] {""} ;
         BC00052_n523UserCity = new bool[] {false} ;
         BC00052_A524UserState = new string[] {""} ;
         BC00052_n524UserState = new bool[] {false} ;
         BC00052_A517UserCountry = new string[] {""} ;
         BC00052_n517UserCountry = new bool[] {false} ;
         BC00052_A516UserPostCode = new string[] {""} ;
         BC00052_n516UserPostCode = new bool[] {false} ;
         BC00052_A525UserLng = new string[] {""} ;
         BC00052_n525UserLng = new bool[] {false} ;
         BC00052_A519UserTimeZone = new string[] {""} ;
         BC00052_n519UserTimeZone = new bool[] {false} ;
         BC00052_A59UserIsBlk = new bool[] {false} ;
         BC00052_A53UserIsAct = new bool[] {false} ;
         BC00052_A54UserActKey = new string[] {""} ;
         BC00052_n54UserActKey = new bool[] {false} ;
         BC00052_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         BC00052_n55UserActDate = new bool[] {false} ;
         BC00052_A57UserNotChgPwd = new bool[] {false} ;
         BC00052_A56UserChgPwdNexLog = new bool[] {false} ;
         BC00052_A58UserPwdNevExp = new bool[] {false} ;
         BC00052_A256UserRecPwdKey = new string[] {""} ;
         BC00052_n256UserRecPwdKey = new bool[] {false} ;
         BC00052_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
         BC00052_A348UserRecPwdQst = new string[] {""} ;
         BC00052_n348UserRecPwdQst = new bool[] {false} ;
         BC00052_A349UserRecPwdAns = new string[] {""} ;
         BC00052_n349UserRecPwdAns = new bool[] {false} ;
         BC00052_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         BC00052_n52UserDateLastChgPwd = new bool[] {false} ;
         BC00052_A39UserIsDlt = new bool[] {false} ;
         BC00052_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00052_n359UserCreDate = new bool[] {false} ;
         BC00052_A360UserCreUser = new string[] {""} ;
         BC00052_n360UserCreUser = new bool[] {false} ;
         BC00052_A289UserPhoto = new string[] {""} ;
         BC00052_n289UserPhoto = new bool[] {false} ;
         BC00056_A38UserId = new long[1] ;
         BC000515_A38UserId = new long[1] ;
         BC000515_A362UserUpdUser = new string[] {""} ;
         BC000515_n362UserUpdUser = new bool[] {false} ;
         BC000515_A361UserUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000515_n361UserUpdDate = new bool[] {false} ;
         BC000515_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
         BC000515_A286UserGUID = new string[] {""} ;
         BC000515_A437UserNameSpace = new string[] {""} ;
         BC000515_A358UserAutTypeName = new string[] {""} ;
         BC000515_A40UserName = new string[] {""} ;
         BC000515_A41UserEMail = new string[] {""} ;
         BC000515_A42UserExtId = new string[] {""} ;
         BC000515_n42UserExtId = new bool[] {false} ;
         BC000515_A51UserPwd = new string[] {""} ;
         BC000515_n51UserPwd = new bool[] {false} ;
         BC000515_A43UserFirstName = new string[] {""} ;
         BC000515_n43UserFirstName = new bool[] {false} ;
         BC000515_A44UserLastName = new string[] {""} ;
         BC000515_n44UserLastName = new bool[] {false} ;
         BC000515_A46UserBir = new DateTime[] {DateTime.MinValue} ;
         BC000515_n46UserBir = new bool[] {false} ;
         BC000515_A45UserGen = new string[] {""} ;
         BC000515_A520UserPhone = new string[] {""} ;
         BC000515_n520UserPhone = new bool[] {false} ;
         BC000515_A521UserAddress = new string[] {""} ;
         BC000515_n521UserAddress = new bool[] {false} ;
         BC000515_A522UserAddress2 = new string[] {""} ;
         BC000515_n522UserAddress2 = new bool[] {false} ;
         BC000515_A523UserCity = new string[] {""} ;
         BC000515_n523UserCity = new bool[] {false} ;
         BC000515_A524UserState = new string[] {""} ;
         BC000515_n524UserState = new bool[] {false} ;
         BC000515_A517UserCountry = new string[] {""} ;
         BC000515_n517UserCountry = new bool[] {false} ;
         BC000515_A516UserPostCode = new string[] {""} ;
         BC000515_n516UserPostCode = new bool[] {false} ;
         BC000515_A525UserLng = new string[] {""} ;
         BC000515_n525UserLng = new bool[] {false} ;
         BC000515_A519UserTimeZone = new string[] {""} ;
         BC000515_n519UserTimeZone = new bool[] {false} ;
         BC000515_A59UserIsBlk = new bool[] {false} ;
         BC000515_A53UserIsAct = new bool[] {false} ;
         BC000515_A54UserActKey = new string[] {""} ;
         BC000515_n54UserActKey = new bool[] {false} ;
         BC000515_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
         BC000515_n55UserActDate = new bool[] {false} ;
         BC000515_A57UserNotChgPwd = new bool[] {false} ;
         BC000515_A56UserChgPwdNexLog = new bool[] {false} ;
         BC000515_A58UserPwdNevExp = new bool[] {false} ;
         BC000515_A256UserRecPwdKey = new string[] {""} ;
         BC000515_n256UserRecPwdKey = new bool[] {false} ;
         BC000515_A500UserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
         BC000515_A348UserRecPwdQst = new string[] {""} ;
         BC000515_n348UserRecPwdQst = new bool[] {false} ;
         BC000515_A349UserRecPwdAns = new string[] {""} ;
         BC000515_n349UserRecPwdAns = new bool[] {false} ;
         BC000515_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         BC000515_n52UserDateLastChgPwd = new bool[] {false} ;
         BC000515_A39UserIsDlt = new bool[] {false} ;
         BC000515_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000515_n359UserCreDate = new bool[] {false} ;
         BC000515_A360UserCreUser = new string[] {""} ;
         BC000515_n360UserCreUser = new bool[] {false} ;
         BC000515_A289UserPhoto = new string[] {""} ;
         BC000515_n289UserPhoto = new bool[] {false} ;
         GXt_char1 = "";
         i358UserAutTypeName = "";
         i360UserCreUser = "";
         i359UserCreDate = (DateTime)(DateTime.MinValue);
         i286UserGUID = "";
         i45UserGen = "";
         i52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // The outer array is indexed by cursor number as used in execute. 0 BC00052 (concurrency
         // read), 1 BC00053 (getByPrimaryKey), 2 BC00054 (Load0577), 3 BC00055 (GetKey0577), 4
         // BC00056 (insert), 5 to 7 none (update, photo, delete), 8 to 12 the dependent probes, 13
         // BC000515 (scan). Reordering entries changes which buffers a cursor fills.
         pr_default = new DataStoreProvider(context, new user_bc__default(),
            new Object[][] {
                new Object[] {
               BC00052_A38UserId, BC00052_A362UserUpdUser, BC00052_n362UserUpdUser, BC00052_A361UserUpdDate, BC00052_n361UserUpdDate, BC00052_A546UserBlkLastDate, BC00052_A286UserGUID, BC00052_A437UserNameSpace, BC00052_A358UserAutTypeName, BC00052_A40UserName,
               BC00052_A41UserEMail, BC00052_A42UserExtId, BC00052_n42UserExtId, BC00052_A51UserPwd, BC00052_n51UserPwd, BC00052_A43UserFirstName, BC00052_n43UserFirstName, BC00052_A44UserLastName, BC00052_n44UserLastName, BC00052_A46UserBir,
               BC00052_n46UserBir, BC00052_A45UserGen, BC00052_A520UserPhone, BC00052_n520UserPhone, BC00052_A521UserAddress, BC00052_n521UserAddress, BC00052_A522UserAddress2, BC00052_n522UserAddress2, BC00052_A523UserCity, BC00052_n523UserCity,
               BC00052_A524UserState, BC00052_n524UserState, BC00052_A517UserCountry, BC00052_n517UserCountry, BC00052_A516UserPostCode, BC00052_n516UserPostCode, BC00052_A525UserLng, BC00052_n525UserLng, BC00052_A519UserTimeZone, BC00052_n519UserTimeZone,
               BC00052_A59UserIsBlk, BC00052_A53UserIsAct, BC00052_A54UserActKey, BC00052_n54UserActKey, BC00052_A55UserActDate, BC00052_n55UserActDate, BC00052_A57UserNotChgPwd, BC00052_A56UserChgPwdNexLog, BC00052_A58UserPwdNevExp, BC00052_A256UserRecPwdKey,
               BC00052_n256UserRecPwdKey, BC00052_A500UserRecPwdKeyExp, BC00052_A348UserRecPwdQst, BC00052_n348UserRecPwdQst, BC00052_A349UserRecPwdAns, BC00052_n349UserRecPwdAns, BC00052_A52UserDateLastChgPwd, BC00052_n52UserDateLastChgPwd, BC00052_A39UserIsDlt, BC00052_A359UserCreDate,
               BC00052_n359UserCreDate, BC00052_A360UserCreUser, BC00052_n360UserCreUser, BC00052_A289UserPhoto, BC00052_n289UserPhoto
               }
               , new Object[] {
               BC00053_A38UserId, BC00053_A362UserUpdUser, BC00053_n362UserUpdUser, BC00053_A361UserUpdDate, BC00053_n361UserUpdDate, BC00053_A546UserBlkLastDate, BC00053_A286UserGUID, BC00053_A437UserNameSpace, BC00053_A358UserAutTypeName, BC00053_A40UserName,
               BC00053_A41UserEMail, BC00053_A42UserExtId, BC00053_n42UserExtId, BC00053_A51UserPwd, BC00053_n51UserPwd, BC00053_A43UserFirstName, BC00053_n43UserFirstName, BC00053_A44UserLastName, BC00053_n44UserLastName, BC00053_A46UserBir,
               BC00053_n46UserBir, BC00053_A45UserGen, BC00053_A520UserPhone, BC00053_n520UserPhone, BC00053_A521UserAddress, BC00053_n521UserAddress, BC00053_A522UserAddress2, BC00053_n522UserAddress2, BC00053_A523UserCity, BC00053_n523UserCity,
               BC00053_A524UserState, BC00053_n524UserState, BC00053_A517UserCountry, BC00053_n517UserCountry, BC00053_A516UserPostCode, BC00053_n516UserPostCode, BC00053_A525UserLng, BC00053_n525UserLng, BC00053_A519UserTimeZone, BC00053_n519UserTimeZone,
               BC00053_A59UserIsBlk, BC00053_A53UserIsAct, BC00053_A54UserActKey, BC00053_n54UserActKey, BC00053_A55UserActDate, BC00053_n55UserActDate, BC00053_A57UserNotChgPwd, BC00053_A56UserChgPwdNexLog, BC00053_A58UserPwdNevExp, BC00053_A256UserRecPwdKey,
               BC00053_n256UserRecPwdKey, BC00053_A500UserRecPwdKeyExp, BC00053_A348UserRecPwdQst, BC00053_n348UserRecPwdQst, BC00053_A349UserRecPwdAns, BC00053_n349UserRecPwdAns, BC00053_A52UserDateLastChgPwd, BC00053_n52UserDateLastChgPwd, BC00053_A39UserIsDlt, BC00053_A359UserCreDate,
               BC00053_n359UserCreDate, BC00053_A360UserCreUser, BC00053_n360UserCreUser, BC00053_A289UserPhoto, BC00053_n289UserPhoto
               }
               , new Object[] {
               BC00054_A38UserId, BC00054_A362UserUpdUser, BC00054_n362UserUpdUser, BC00054_A361UserUpdDate, BC00054_n361UserUpdDate, BC00054_A546UserBlkLastDate, BC00054_A286UserGUID, BC00054_A437UserNameSpace, BC00054_A358UserAutTypeName, BC00054_A40UserName,
               BC00054_A41UserEMail, BC00054_A42UserExtId, BC00054_n42UserExtId, BC00054_A51UserPwd, BC00054_n51UserPwd, BC00054_A43UserFirstName, BC00054_n43UserFirstName, BC00054_A44UserLastName, BC00054_n44UserLastName, BC00054_A46UserBir,
               BC00054_n46UserBir, BC00054_A45UserGen, BC00054_A520UserPhone, BC00054_n520UserPhone, BC00054_A521UserAddress, BC00054_n521UserAddress, BC00054_A522UserAddress2, BC00054_n522UserAddress2, BC00054_A523UserCity, BC00054_n523UserCity,
               BC00054_A524UserState, BC00054_n524UserState, BC00054_A517UserCountry, BC00054_n517UserCountry, BC00054_A516UserPostCode, BC00054_n516UserPostCode, BC00054_A525UserLng, BC00054_n525UserLng, BC00054_A519UserTimeZone, BC00054_n519UserTimeZone,
               BC00054_A59UserIsBlk, BC00054_A53UserIsAct, BC00054_A54UserActKey, BC00054_n54UserActKey, BC00054_A55UserActDate, BC00054_n55UserActDate, BC00054_A57UserNotChgPwd, BC00054_A56UserChgPwdNexLog, BC00054_A58UserPwdNevExp, BC00054_A256UserRecPwdKey,
               BC00054_n256UserRecPwdKey, BC00054_A500UserRecPwdKeyExp, BC00054_A348UserRecPwdQst, BC00054_n348UserRecPwdQst, BC00054_A349UserRecPwdAns, BC00054_n349UserRecPwdAns, BC00054_A52UserDateLastChgPwd, BC00054_n52UserDateLastChgPwd, BC00054_A39UserIsDlt, BC00054_A359UserCreDate,
               BC00054_n359UserCreDate, BC00054_A360UserCreUser, BC00054_n360UserCreUser, BC00054_A289UserPhoto, BC00054_n289UserPhoto
               }
               , new Object[] {
               BC00055_A38UserId
               }
               , new Object[] {
               BC00056_A38UserId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000510_A1RepId
               }
               , new Object[] {
               BC000511_A1RepId, BC000511_A276SesToken
               }
               , new Object[] {
               BC000512_A38UserId, BC000512_A1RepId
               }
               , new Object[] {
               BC000513_A38UserId, BC000513_A75UserHisPwdDate
               }
               , new Object[] {
               BC000514_A38UserId, BC000514_A68UserAttId
               }
               , new Object[] {
               BC000515_A38UserId, BC000515_A362UserUpdUser, BC000515_n362UserUpdUser, BC000515_A361UserUpdDate, BC000515_n361UserUpdDate, BC000515_A546UserBlkLastDate, BC000515_A286UserGUID, BC000515_A437UserNameSpace, BC000515_A358UserAutTypeName, BC000515_A40UserName,
               BC000515_A41UserEMail, BC000515_A42UserExtId, BC000515_n42UserExtId, BC000515_A51UserPwd, BC000515_n51UserPwd, BC000515_A43UserFirstName, BC000515_n43UserFirstName, BC000515_A44UserLastName, BC000515_n44UserLastName, BC000515_A46UserBir,
               BC000515_n46UserBir, BC000515_A45UserGen, BC000515_A520UserPhone, BC000515_n520UserPhone, BC000515_A521UserAddress, BC000515_n521UserAddress, BC000515_A522UserAddress2, BC000515_n522UserAddress2, BC000515_A523UserCity, BC000515_n523UserCity,
               BC000515_A524UserState, BC000515_n524UserState, BC000515_A517UserCountry, BC000515_n517UserCountry, BC000515_A516UserPostCode, BC000515_n516UserPostCode, BC000515_A525UserLng, BC000515_n525UserLng, BC000515_A519UserTimeZone, BC000515_n519UserTimeZone,
               BC000515_A59UserIsBlk, BC000515_A53UserIsAct, BC000515_A54UserActKey, BC000515_n54UserActKey, BC000515_A55UserActDate, BC000515_n55UserActDate, BC000515_A57UserNotChgPwd, BC000515_A56UserChgPwdNexLog, BC000515_A58UserPwdNevExp, BC000515_A256UserRecPwdKey,
               BC000515_n256UserRecPwdKey, BC000515_A500UserRecPwdKeyExp, BC000515_A348UserRecPwdQst, BC000515_n348UserRecPwdQst, BC000515_A349UserRecPwdAns, BC000515_n349UserRecPwdAns, BC000515_A52UserDateLastChgPwd, BC000515_n52UserDateLastChgPwd, BC000515_A39UserIsDlt, BC000515_A359UserCreDate,
               BC000515_n359UserCreDate, BC000515_A360UserCreUser, BC000515_n360UserCreUser, BC000515_A289UserPhoto, BC000515_n289UserPhoto
               }
            }
         );
         // Each defaulted field is set three times: Z, the current A, and the i copy that
         // StandaloneModalInsert restores from.
         Z358UserAutTypeName = "Local";
         A358UserAutTypeName = "Local";
         i358UserAutTypeName = "Local";
         Z38UserId = 0;
         A38UserId = 0;
         Z52UserDateLastChgPwd = DateTimeUtil.Now( context);
         n52UserDateLastChgPwd = false;
         A52UserDateLastChgPwd = DateTimeUtil.Now( context);
         n52UserDateLastChgPwd = false;
         i52UserDateLastChgPwd = DateTimeUtil.Now( context);
         n52UserDateLastChgPwd = false;
         Z58UserPwdNevExp = false;
         A58UserPwdNevExp = false;
         i58UserPwdNevExp = false;
         Z56UserChgPwdNexLog = false;
         A56UserChgPwdNexLog = false;
         i56UserChgPwdNexLog = false;
         Z57UserNotChgPwd = false;
         A57UserNotChgPwd = false;
         i57UserNotChgPwd = false;
         Z39UserIsDlt = false;
         A39UserIsDlt = false;
         i39UserIsDlt = false;
         Z59UserIsBlk = false;
         A59UserIsBlk = false;
         O59UserIsBlk = false;
         i59UserIsBlk = false;
         Z53UserIsAct = true;
         A53UserIsAct = true;
         i53UserIsAct = true;
         Z45UserGen = "N";
         A45UserGen = "N";
         i45UserGen = "N";
         // The generator runs once per assignment, so Z, A and i each get their own GUID.
         Z286UserGUID = new gamgenerateguid(context).executeUdp( );
         A286UserGUID = new gamgenerateguid(context).executeUdp( );
         i286UserGUID = new gamgenerateguid(context).executeUdp( );
         Z359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n359UserCreDate = false;
         A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n359UserCreDate = false;
         i359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n359UserCreDate = false;
         Z360UserCreUser = new usergetlogin(context).executeUdp( );
         n360UserCreUser = false;
         A360UserCreUser = new usergetlogin(context).executeUdp( );
         n360UserCreUser = false;
         i360UserCreUser = new usergetlogin(context).executeUdp( );
         n360UserCreUser = false;
         // The init hook and the E12052 event run after all defaults are set. standaloneNotModal
         // then sets Gx_BScreen to 0, which enables the insert defaults.
         INITTRN();
         E12052 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by Save and by CONFIRM_050 on success; insert_Check and Check clear it again.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Shared error flag: 0 means no error, 1 means an error was raised. Each step sets it, and
      /// each later step checks it before going on. Public entry points reset it at their start.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      /// <summary>
      /// Must be 0 for standaloneModal to apply any insert default.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last probe or read found the row, 0 when it did not; Save and Check branch on
      /// it.
      /// </summary>
      private short RcdFound77 ;
      /// <summary>
      /// Set to 1 by EndLevel0577 on success and reset by AfterTrn, which acts only while it is 1.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Key as it was when the row was loaded or read from the SDT's _Z member. Save and Check
      /// compare it with A38UserId to detect a changed key.
      /// </summary>
      private long Z38UserId ;
      private long A38UserId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current mode string: "INS", "UPD", "DLT", or "DSP" while a row is being read without
      /// defaults.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Holds the mode while a method switches temporarily to "DSP" or "DLT".
      /// </summary>
      private string sMode77 ;
      /// <summary>
      /// Scratch output of usergetlogin and gamgenerateguid before the value is copied into its
      /// field.
      /// </summary>
      private string GXt_char1 ;
      private DateTime Z361UserUpdDate ;
      private DateTime A361UserUpdDate ;
      private DateTime Z546UserBlkLastDate ;
      private DateTime A546UserBlkLastDate ;
      private DateTime Z55UserActDate ;
      private DateTime A55UserActDate ;
      private DateTime Z500UserRecPwdKeyExp ;
      private DateTime A500UserRecPwdKeyExp ;
      private DateTime Z52UserDateLastChgPwd ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime Z359UserCreDate ;
      private DateTime A359UserCreDate ;
      private DateTime i359UserCreDate ;
      private DateTime i52UserDateLastChgPwd ;
      private DateTime Z46UserBir ;
      private DateTime A46UserBir ;
      /// <summary>
      /// Each column has an A field (current value, written to the database) and a Z field (value
      /// as loaded, compared by the concurrency check). Nullable columns also have an n flag passed
      /// to the cursors; i fields hold the defaults captured in initialize.
      /// </summary>
      private bool Z59UserIsBlk ;
      private bool A59UserIsBlk ;
      private bool Z53UserIsAct ;
      private bool A53UserIsAct ;
      private bool Z57UserNotChgPwd ;
      private bool A57UserNotChgPwd ;
      private bool Z56UserChgPwdNexLog ;
      private bool A56UserChgPwdNexLog ;
      private bool Z58UserPwdNevExp ;
      private bool A58UserPwdNevExp ;
      private bool Z39UserIsDlt ;
      private bool A39UserIsDlt ;
      private bool n360UserCreUser ;
      private bool n359UserCreDate ;
      private bool n52UserDateLastChgPwd ;
      private bool n362UserUpdUser ;
      private bool n361UserUpdDate ;
      private bool n42UserExtId ;
      private bool n51UserPwd ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBir ;
      private bool n520UserPhone ;
      private bool n521UserAddress ;
      private bool n522UserAddress2 ;
      private bool n523UserCity ;
      private bool n524UserState ;
      private bool n517UserCountry ;
      private bool n516UserPostCode ;
      private bool n525UserLng ;
      private bool n519UserTimeZone ;
      private bool n54UserActKey ;
      private bool n55UserActDate ;
      private bool n256UserRecPwdKey ;
      private bool n348UserRecPwdQst ;
      private bool n349UserRecPwdAns ;
      private bool n289UserPhoto ;
      /// <summary>
      /// Blocked flag as it was before the current edit; a change from false to true triggers the
      /// block-date stamp.
      /// </summary>
      private bool O59UserIsBlk ;
      /// <summary>
      /// Accumulates a column mismatch across the chained tests in CheckOptimisticConcurrency0577.
      /// </summary>
      private bool Gx_longc ;
      private bool i58UserPwdNevExp ;
      private bool i56UserChgPwdNexLog ;
      private bool i57UserNotChgPwd ;
      private bool i53UserIsAct ;
      private bool i59UserIsBlk ;
      private bool i39UserIsDlt ;
      private string Z362UserUpdUser ;
      private string A362UserUpdUser ;
      private string Z40UserName ;
      private string A40UserName ;
      private string Z42UserExtId ;
      private string A42UserExtId ;
      private string Z360UserCreUser ;
      private string A360UserCreUser ;
      private string i360UserCreUser ;
      private string Z286UserGUID ;
      private string A286UserGUID ;
      private string Z437UserNameSpace ;
      private string A437UserNameSpace ;
      private string Z358UserAutTypeName ;
      private string A358UserAutTypeName ;
      private string Z41UserEMail ;
      private string A41UserEMail ;
      private string Z51UserPwd ;
      private string A51UserPwd ;
      private string Z43UserFirstName ;
      private string A43UserFirstName ;
      private string Z44UserLastName ;
      private string A44UserLastName ;
      private string Z45UserGen ;
      private string A45UserGen ;
      private string i45UserGen ;
      private string Z520UserPhone ;
      private string A520UserPhone ;
      private string Z521UserAddress ;
      private string A521UserAddress ;
      private string Z522UserAddress2 ;
      private string A522UserAddress2 ;
      private string Z523UserCity ;
      private string A523UserCity ;
      private string Z524UserState ;
      private string A524UserState ;
      private string Z517UserCountry ;
      private string A517UserCountry ;
      private string Z516UserPostCode ;
      private string A516UserPostCode ;
      private string Z525UserLng ;
      private string A525UserLng ;
      private string Z519UserTimeZone ;
      private string A519UserTimeZone ;
      private string Z54UserActKey ;
      private string A54UserActKey ;
      private string Z256UserRecPwdKey ;
      private string A256UserRecPwdKey ;
      private string Z348UserRecPwdQst ;
      private string A348UserRecPwdQst ;
      private string Z349UserRecPwdAns ;
      private string A349UserRecPwdAns ;
      private string i358UserAutTypeName ;
      private string i286UserGUID ;
      private string Z289UserPhoto ;
      private string A289UserPhoto ;
      /// <summary>
      /// The object exchanged with callers; it is read by RowToVars77 and written by VarsToRow77.
      /// </summary>
      private SdtUser bcUser ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the numbered cursors; it is created in initialize and is null until then.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private long[] BC00055_A38UserId ;
      private long[] BC00056_A38UserId ;
      private int[] BC000510_A1RepId ;
      private int[] BC000511_A1RepId ;
      private string[] BC000511_A276SesToken ;
      private long[] BC000512_A38UserId ;
      private int[] BC000512_A1RepId ;
      private long[] BC000513_A38UserId ;
      private DateTime[] BC000513_A75UserHisPwdDate ;
      private long[] BC000514_A38UserId ;
      private string[] BC000514_A68UserAttId ;
      private long[] BC00054_A38UserId ;
      private string[] BC00054_A362UserUpdUser ;
      private bool[] BC00054_n362UserUpdUser ;
      private DateTime[] BC00054_A361UserUpdDate ;
      private bool[] BC00054_n361UserUpdDate ;
      private DateTime[] BC00054_A546UserBlkLastDate ;
      private string[] BC00054_A286UserGUID ;
      private string[] BC00054_A437UserNameSpace ;
      private string[] BC00054_A358UserAutTypeName ;
      private string[] BC00054_A40UserName ;
      private string[] BC00054_A41UserEMail ;
      private string[] BC00054_A42UserExtId ;
      private bool[] BC00054_n42UserExtId ;
      private string[] BC00054_A51UserPwd ;
      private bool[] BC00054_n51UserPwd ;
      private string[] BC00054_A43UserFirstName ;
      private bool[] BC00054_n43UserFirstName ;
      private string[] BC00054_A44UserLastName ;
      private bool[] BC00054_n44UserLastName ;
      private DateTime[] BC00054_A46UserBir ;
      private bool[] BC00054_n46UserBir ;
      private string[] BC00054_A45UserGen ;
      private string[] BC00054_A520UserPhone ;
      private bool[] BC00054_n520UserPhone ;
      private string[] BC00054_A521UserAddress ;
      private bool[] BC00054_n521UserAddress ;
      private string[] BC00054_A522UserAddress2 ;
      private bool[] BC00054_n522UserAddress2 ;
      private string[] BC00054_A523UserCity ;
      private bool[] BC00054_n523UserCity ;
      private string[] BC00054_A524UserState ;
      private bool[] BC00054_n524UserState ;
      private string[] BC00054_A517UserCountry ;
      private bool[] BC00054_n517UserCountry ;
      private string[] BC00054_A516UserPostCode ;
      private bool[] BC00054_n516UserPostCode ;
      private string[] BC00054_A525UserLng ;
      private bool[] BC00054_n525UserLng ;
      private string[] BC00054_A519UserTimeZone ;
      private bool[] BC00054_n519UserTimeZone ;
      private bool[] BC00054_A59UserIsBlk ;
      private bool[] BC00054_A53UserIsAct ;
      private string[] BC00054_A54UserActKey ;
      private bool[] BC00054_n54UserActKey ;
      private DateTime[] BC00054_A55UserActDate ;
      private bool[] BC00054_n55UserActDate ;
      private bool[] BC00054_A57UserNotChgPwd ;
      private bool[] BC00054_A56UserChgPwdNexLog ;
      private bool[] BC00054_A58UserPwdNevExp ;
      private string[] BC00054_A256UserRecPwdKey ;
      private bool[] BC00054_n256UserRecPwdKey ;
      private DateTime[] BC00054_A500UserRecPwdKeyExp ;
      private string[] BC00054_A348UserRecPwdQst ;
      private bool[] BC00054_n348UserRecPwdQst ;
      private string[] BC00054_A349UserRecPwdAns ;
      private bool[] BC00054_n349UserRecPwdAns ;
      private DateTime[] BC00054_A52UserDateLastChgPwd ;
      private bool[] BC00054_n52UserDateLastChgPwd ;
      private bool[] BC00054_A39UserIsDlt ;
      private DateTime[] BC00054_A359UserCreDate ;
      private bool[] BC00054_n359UserCreDate ;
      private string[] BC00054_A360UserCreUser ;
      private bool[] BC00054_n360UserCreUser ;
      private string[] BC00054_A289UserPhoto ;
      private bool[] BC00054_n289UserPhoto ;
      private bool[] BC00053_n437UserNameSpace ;
      private bool[] BC00053_n358UserAutTypeName ;
      private bool[] BC00053_n40UserName ;
      private long[] BC00053_A38UserId ;
      private string[] BC00053_A362UserUpdUser ;
      private bool[] BC00053_n362UserUpdUser ;
      private DateTime[] BC00053_A361UserUpdDate ;
      private bool[] BC00053_n361UserUpdDate ;
      private DateTime[] BC00053_A546UserBlkLastDate ;
      private string[] BC00053_A286UserGUID ;
      private string[] BC00053_A437UserNameSpace ;
      private string[] BC00053_A358UserAutTypeName ;
      private string[] BC00053_A40UserName ;
      private string[] BC00053_A41UserEMail ;
      private string[] BC00053_A42UserExtId ;
      private bool[] BC00053_n42UserExtId ;
      private string[] BC00053_A51UserPwd ;
      private bool[] BC00053_n51UserPwd ;
      private string[] BC00053_A43UserFirstName ;
      private bool[] BC00053_n43UserFirstName ;
      private string[] BC00053_A44UserLastName ;
      private bool[] BC00053_n44UserLastName ;
      private DateTime[] BC00053_A46UserBir ;
      private bool[] BC00053_n46UserBir ;
      private string[] BC00053_A45UserGen ;
      private string[] BC00053_A520UserPhone ;
      private bool[] BC00053_n520UserPhone ;
      private string[] BC00053_A521UserAddress ;
      private bool[] BC00053_n521UserAddress ;
      private string[] BC00053_A522UserAddress2 ;
      private bool[] BC00053_n522UserAddress2 ;
      private string[] BC00053_A523UserCity ;
      private bool[] BC00053_n523UserCity ;
      private string[] BC00053_A524UserState ;
      private bool[] BC00053_n524UserState ;
      private string[] BC00053_A517UserCountry ;
      private bool[] BC00053_n517UserCountry ;
      private string[] BC00053_A516UserPostCode ;
      private bool[] BC00053_n516UserPostCode ;
      private string[] BC00053_A525UserLng ;
      private bool[] BC00053_n525UserLng ;
      private string[] BC00053_A519UserTimeZone ;
      private bool[] BC00053_n519UserTimeZone ;
      private bool[] BC00053_A59UserIsBlk ;
      private bool[] BC00053_A53UserIsAct ;
      private string[] BC00053_A54UserActKey ;
      private bool[] BC00053_n54UserActKey ;
      private DateTime[] BC00053_A55UserActDate ;
      private bool[] BC00053_n55UserActDate ;
      private bool[] BC00053_A57UserNotChgPwd ;
      private bool[] BC00053_A56UserChgPwdNexLog ;
      private bool[] BC00053_A58UserPwdNevExp ;
      private string[] BC00053_A256UserRecPwdKey ;
      private bool[] BC00053_n256UserRecPwdKey ;
      private DateTime[] BC00053_A500UserRecPwdKeyExp ;
      private string[] BC00053_A348UserRecPwdQst ;
      private bool[] BC00053_n348UserRecPwdQst ;
      private string[] BC00053_A349UserRecPwdAns ;
      private bool[] BC00053_n349UserRecPwdAns ;
      private DateTime[] BC00053_A52UserDateLastChgPwd ;
      private bool[] BC00053_n52UserDateLastChgPwd ;
      private bool[] BC00053_A39UserIsDlt ;
      private DateTime[] BC00053_A359UserCreDate ;
      private bool[] BC00053_n359UserCreDate ;
      private string[] BC00053_A360UserCreUser ;
      private bool[] BC00053_n360UserCreUser ;
      private string[] BC00053_A289UserPhoto ;
      private bool[] BC00053_n289UserPhoto ;
      private long[] BC00052_A38UserId ;
      private string[] BC00052_A362UserUpdUser ;
      private bool[] BC00052_n362UserUpdUser ;
      private DateTime[] BC00052_A361UserUpdDate ;
      private bool[] BC00052_n361UserUpdDate ;
      private DateTime[] BC00052_A546UserBlkLastDate ;
      private string[] BC00052_A286UserGUID ;
      private string[] BC00052_A437UserNameSpace ;
      private string[] BC00052_A358UserAutTypeName ;
      private string[] BC00052_A40UserName ;
      private string[] BC00052_A41UserEMail ;
      private string[] BC00052_A42UserExtId ;
      private bool[] BC00052_n42UserExtId ;
      private string[] BC00052_A51UserPwd ;
      private bool[] BC00052_n51UserPwd ;
      private string[] BC00052_A43UserFirstName ;
      private bool[] BC00052_n43UserFirstName ;
      private string[] BC00052_A44UserLastName ;
      private bool[] BC00052_n44UserLastName ;
      private DateTime[] BC00052_A46UserBir ;
      private bool[] BC00052_n46UserBir ;
      private string[] BC00052_A45UserGen ;
      private string[] BC00052_A520UserPhone ;
      private bool[] BC00052_n520UserPhone ;
      private string[] BC00052_A521UserAddress ;
      private bool[] BC00052_n521UserAddress ;
      private string[] BC00052_A522UserAddress2 ;
      private bool[] BC00052_n522UserAddress2 ;
      private string[] BC00052_A523UserCity ;
      private bool[] BC00052_n523UserCity ;
      private string[] BC00052_A524UserState ;
      private bool[] BC00052_n524UserState ;
      private string[] BC00052_A517UserCountry ;
      private bool[] BC00052_n517UserCountry ;
      private string[] BC00052_A516UserPostCode ;
      private bool[] BC00052_n516UserPostCode ;
      private string[] BC00052_A525UserLng ;
      private bool[] BC00052_n525UserLng ;
      private string[] BC00052_A519UserTimeZone ;
      private bool[] BC00052_n519UserTimeZone ;
      private bool[] BC00052_A59UserIsBlk ;
      private bool[] BC00052_A53UserIsAct ;
      private string[] BC00052_A54UserActKey ;
      private bool[] BC00052_n54UserActKey ;
      private DateTime[] BC00052_A55UserActDate ;
      private bool[] BC00052_n55UserActDate ;
      private bool[] BC00052_A57UserNotChgPwd ;
      private bool[] BC00052_A56UserChgPwdNexLog ;
      private bool[] BC00052_A58UserPwdNevExp ;
      private string[] BC00052_A256UserRecPwdKey ;
      private bool[] BC00052_n256UserRecPwdKey ;
      private DateTime[] BC00052_A500UserRecPwdKeyExp ;
      private string[] BC00052_A348UserRecPwdQst ;
      private bool[] BC00052_n348UserRecPwdQst ;
      private string[] BC00052_A349UserRecPwdAns ;
      private bool[] BC00052_n349UserRecPwdAns ;
      private DateTime[] BC00052_A52UserDateLastChgPwd ;
      private bool[] BC00052_n52UserDateLastChgPwd ;
      private bool[] BC00052_A39UserIsDlt ;
      private DateTime[] BC00052_A359UserCreDate ;
      private bool[] BC00052_n359UserCreDate ;
      private string[] BC00052_A360UserCreUser ;
      private bool[] BC00052_n360UserCreUser ;
      private string[] BC00052_A289UserPhoto ;
      private bool[] BC00052_n289UserPhoto ;
      private long[] BC000515_A38UserId ;
      private string[] BC000515_A362UserUpdUser ;
      private bool[] BC000515_n362UserUpdUser ;
      private DateTime[] BC000515_A361UserUpdDate ;
      private bool[] BC000515_n361UserUpdDate ;
      private DateTime[] BC000515_A546UserBlkLastDate ;
      private string[] BC000515_A286UserGUID ;
      private string[] BC000515_A437UserNameSpace ;
      private string[] BC000515_A358UserAutTypeName ;
      private string[] BC000515_A40UserName ;
      private string[] BC000515_A41UserEMail ;
      private string[] BC000515_A42UserExtId ;
      private bool[] BC000515_n42UserExtId ;
      private string[] BC000515_A51UserPwd ;
      private bool[] BC000515_n51UserPwd ;
      private string[] BC000515_A43UserFirstName ;
      private bool[] BC000515_n43UserFirstName ;
      private string[] BC000515_A44UserLastName ;
      private bool[] BC000515_n44UserLastName ;
      private DateTime[] BC000515_A46UserBir ;
      private bool[] BC000515_n46UserBir ;
      private string[] BC000515_A45UserGen ;
      private string[] BC000515_A520UserPhone ;
      private bool[] BC000515_n520UserPhone ;
      private string[] BC000515_A521UserAddress ;
      private bool[] BC000515_n521UserAddress ;
      private string[] BC000515_A522UserAddress2 ;
      private bool[] BC000515_n522UserAddress2 ;
      private string[] BC000515_A523UserCity ;
      private bool[] BC000515_n523UserCity ;
      private string[] BC000515_A524UserState ;
      private bool[] BC000515_n524UserState ;
      private string[] BC000515_A517UserCountry ;
      private bool[] BC000515_n517UserCountry ;
      private string[] BC000515_A516UserPostCode ;
      private bool[] BC000515_n516UserPostCode ;
      private string[] BC000515_A525UserLng ;
      private bool[] BC000515_n525UserLng ;
      private string[] BC000515_A519UserTimeZone ;
      private bool[] BC000515_n519UserTimeZone ;
      private bool[] BC000515_A59UserIsBlk ;
      private bool[] BC000515_A53UserIsAct ;
      private string[] BC000515_A54UserActKey ;
      private bool[] BC000515_n54UserActKey ;
      private DateTime[] BC000515_A55UserActDate ;
      private bool[] BC000515_n55UserActDate ;
      private bool[] BC000515_A57UserNotChgPwd ;
      private bool[] BC000515_A56UserChgPwdNexLog ;
      private bool[] BC000515_A58UserPwdNevExp ;
      private string[] BC000515_A256UserRecPwdKey ;
      private bool[] BC000515_n256UserRecPwdKey ;
      private DateTime[] BC000515_A500UserRecPwdKeyExp ;
      private string[] BC000515_A348UserRecPwdQst ;
      private bool[] BC000515_n348UserRecPwdQst ;
      private string[] BC000515_A349UserRecPwdAns ;
      private bool[] BC000515_n349UserRecPwdAns ;
      private DateTime[] BC000515_A52UserDateLastChgPwd ;
      private bool[] BC000515_n52UserDateLastChgPwd ;
      private bool[] BC000515_A39UserIsDlt ;
      private DateTime[] BC000515_A359UserCreDate ;
      private bool[] BC000515_n359UserCreDate ;
      private string[] BC000515_A360UserCreUser ;
      private bool[] BC000515_n360UserCreUser ;
      private string[] BC000515_A289UserPhoto ;
      private bool[] BC000515_n289UserPhoto ;
      /// <summary>
      /// BackMsgLst keeps the caller's message list while LclMsgLst collects this instance's
      /// messages; each public method restores the caller's list before it returns.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
   }

}
