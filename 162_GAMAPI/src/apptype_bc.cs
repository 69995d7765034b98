/*
 * Loads, checks and saves one AppType row, keyed by A1RepId and A328AppTypeId, through the
 * SdtAppType object held in bcAppType. The public calls SetSDT, Load, LoadKey, Save and Check copy
 * values between that object and the paired A (current) and Z (snapshot) fields. They then look
 * the key up and run Insert0V58, Update0V58, delete or the *_Check variants. Each of those
 * validates, compares snapshots with the stored row and runs numbered cursors on pr_default.
 * Failures raise AnyError and add messages to LclMsgLst, which stands in for context.GX_msglist
 * until each public call restores it. Gx_mode carries the current operation ("INS", "UPD", "DLT",
 * "DSP") between methods and back to the object.
 */
using System;
using System.Diagnostics;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Programs;
using GeneXus.Reorg;
using GeneXus.Secure;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
	/// <summary>
	/// Exposes the IGxSilentTrn members (SetSDT, Load, Save, Check, Errors, GetMessages, GetMode,
	/// SetMode) used by code holding an SdtAppType; webExecute only builds objects and calls
	/// initialize.
	/// </summary>
	public class apptype_bc : GXHttpHandler, IGxSilentTrn
	{
		 /// <summary>
		 /// Standalone use: builds its own GxContext and loads its data stores; IsMain true makes
		 /// cleanup close the context's connections.
		 /// </summary>
		 public apptype_bc( )
		 {
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		 }

		 /// <summary>
		 /// Shares the caller's context; IsMain false, so cleanup leaves the caller's connections
		 /// open.
		 /// </summary>
		 public apptype_bc( IGxContext context )
		 {
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		 }

		 protected void INITTRN( )
		 {
		 }

		 /// <summary>
		 /// Pulls the object into the fields with forceLoad 1, resets non-key fields to their
		 /// defaults, applies insert defaults and writes the result back. The "INS" set last
		 /// reaches only Gx_mode; the object keeps the mode written by AddRow0V58.
		 /// </summary>
		 public void GetInsDefault( )
		 {
			ReadRow0V58( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0V58( ) ;
			standaloneModal( ) ;
			AddRow0V58( ) ;
			Gx_mode = "INS";
		 }

		 /// <summary>
		 /// Acts only when EndLevel0V58 has set trnEnded to 1, and resets it, so a second call in
		 /// the same Save does nothing. After a successful insert, it copies the keys to Z and
		 /// switches field and object to "UPD", so the next Save updates the same row rather than
		 /// inserting it again.
		 /// </summary>
		 protected void AfterTrn( )
		 {
			if ( trnEnded == 1 )
			{
				E110V2 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z1RepId = A1RepId;
					Z328AppTypeId = A328AppTypeId;
					SetMode( "UPD");
				}
			}
		 }

		public override string ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return( null) ;
		}

		public bool Reindex()
		{
			return true ;
		}

		/// <summary>
		/// On delete, runs only the reference checks; otherwise runs the extended-table checks and
		/// snapshots the localized description. IsConfirmed becomes 1 only with no error, and
		/// insert_Check puts it back to 0 right after.
		/// </summary>
		protected void CONFIRM_0V0( )
		{
			BeforeValidate0V58( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0V58( ) ;
				}
				else
				{
					CheckExtendedTable0V58( ) ;
					if ( AnyError == 0 )
					{
						ZM0V58( 11) ;
					}
					CloseExtendedTableCursors0V58( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E120V2( )
		{
		}

		protected void E110V2( )
		{
		}

		/// <summary>
		/// Copies current values into the Z snapshot by job id. 9 and 0 copy every non-key column
		/// plus the localized description; 11 copies only the localized description; -9 copies the
		/// keys and non-key columns but not the localized description. getByPrimaryKey calls 9
		/// before it overwrites the A fields, so Z briefly holds the previous values until Load0V58
		/// calls -9.
		/// </summary>
		protected void ZM0V58( short GX_JID )
		{
			if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
			{
				Z399AppTypeUpdUser = A399AppTypeUpdUser;
				Z398AppTypeUpdDate = A398AppTypeUpdDate;
				Z329AppTypeGUID = A329AppTypeGUID;
				Z330AppTypeName = A330AppTypeName;
				Z332AppTypeDsc = A332AppTypeDsc;
				Z396AppTypeCreDate = A396AppTypeCreDate;
				Z397AppTypeCreUser = A397AppTypeCreUser;
				Z452AppTypeDscLocalized = A452AppTypeDscLocalized;
			}
			if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
			{
				Z452AppTypeDscLocalized = A452AppTypeDscLocalized;
			}
			if ( GX_JID == -9 )
			{
				Z328AppTypeId = A328AppTypeId;
				Z399AppTypeUpdUser = A399AppTypeUpdUser;
				Z398AppTypeUpdDate = A398AppTypeUpdDate;
				Z329AppTypeGUID = A329AppTypeGUID;
				Z330AppTypeName = A330AppTypeName;
				Z332AppTypeDsc = A332AppTypeDsc;
				Z396AppTypeCreDate = A396AppTypeCreDate;
				Z397AppTypeCreUser = A397AppTypeCreUser;
				Z1RepId = A1RepId;
			}
		}

		/// <summary>
		/// Gx_BScreen 0 is one of the conditions standaloneModal needs before it fills insert
		/// defaults.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Fills audit and GUID defaults only in "INS" mode with Gx_BScreen 0, and only for empty
		/// values. A CreUser of "   " trims to "" and is replaced by the login value, while any
		/// non-blank CreUser, a CreDate other than DateTime.MinValue, or a non-blank GUID is kept.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(StringUtil.RTrim( A397AppTypeCreUser), "") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A397AppTypeCreUser;
				// GXt_char1 serves as the out variable for the call; the result is then copied
				// into the field.
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A397AppTypeCreUser = GXt_char1;
				n397AppTypeCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A396AppTypeCreDate) && ( Gx_BScreen == 0 ) )
			{
				A396AppTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n396AppTypeCreDate = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(StringUtil.RTrim( A329AppTypeGUID), "") == 0 ) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A329AppTypeGUID;
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				A329AppTypeGUID = GXt_char1;
			}
		}

		/// <summary>
		/// Reads the row by both keys through cursor 3 (BC000V5). On a hit it copies every column
		/// into the A fields and snapshots them via ZM0V58(-9). The localized description is
		/// recomputed even when no row came back.
		/// </summary>
		protected void Load0V58( )
		{
			/* Using cursor BC000V5 */
			pr_default.execute(3, new Object[] {A1RepId, A328AppTypeId});
			// Status 101 is the result this class treats as "no row" throughout.
			if ( (pr_default.getStatus(3) != 101) )
			{
				RcdFound58 = 1;
				A399AppTypeUpdUser = BC000V5_A399AppTypeUpdUser[0];
				n399AppTypeUpdUser = BC000V5_n399AppTypeUpdUser[0];
				A398AppTypeUpdDate = BC000V5_A398AppTypeUpdDate[0];
				n398AppTypeUpdDate = BC000V5_n398AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V5_A329AppTypeGUID[0];
				A330AppTypeName = BC000V5_A330AppTypeName[0];
				A332AppTypeDsc = BC000V5_A332AppTypeDsc[0];
				n332AppTypeDsc = BC000V5_n332AppTypeDsc[0];
				A396AppTypeCreDate = BC000V5_A396AppTypeCreDate[0];
				n396AppTypeCreDate = BC000V5_n396AppTypeCreDate[0];
				A397AppTypeCreUser = BC000V5_A397AppTypeCreUser[0];
				n397AppTypeCreUser = BC000V5_n397AppTypeCreUser[0];
				ZM0V58( -9) ;
			}
			pr_default.close(3);
			OnLoadActions0V58( ) ;
		}

		protected void OnLoadActions0V58( )
		{
			A452AppTypeDscLocalized = GetAppTypeDscLocalized0( A332AppTypeDsc) ;
		}

		/// <summary>
		/// Runs three independent rules, each raising AnyError without stopping the others, so one
		/// call can collect several messages. standaloneModal runs first so that an insert's
		/// generated GUID is in place before the GUID check.
		/// </summary>
		protected void CheckExtendedTable0V58( )
		{
			standaloneModal( ) ;
			/* Using cursor BC000V4 */
			pr_default.execute(2, new Object[] {A1RepId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC000V6 */
			pr_default.execute(4, new Object[] {A1RepId, A329AppTypeGUID, A328AppTypeId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"Repository,GUID"}), 1, "");
				AnyError = 1;
			}
			pr_default.close(4);
			A452AppTypeDscLocalized = GetAppTypeDscLocalized0( A332AppTypeDsc) ;
			// A description that is empty after RTrim fails; "  " counts as empty.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A332AppTypeDsc)) )
			{
				GX_msglist.addItem("Description cannot be null", 1, "");
				AnyError = 1;
			}
		}

		/// <summary>
		/// Only cursor 2 is closed here; cursor 4 is closed inside CheckExtendedTable0V58 itself.
		/// </summary>
		protected void CloseExtendedTableCursors0V58( )
		{
			pr_default.close(2);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether the key exists and sets RcdFound58 to 1 or 0; no column is loaded.
		/// </summary>
		protected void GetKey0V58( )
		{
			/* Using cursor BC000V7 */
			pr_default.execute(5, new Object[] {A1RepId, A328AppTypeId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound58 = 1;
			}
			else
			{
				RcdFound58 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Loads the full row for the current keys. On a hit, it copies the columns and the Z keys,
		/// then switches to "DSP" so standaloneModal adds no insert defaults. Load0V58 then rereads
		/// through cursor 3 and takes the final Z snapshot. An error during that reload is treated
		/// as not found and clears the non-key fields. Both branches restore the caller's mode from
		/// sMode58.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC000V3 */
			pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0V58( 9) ;
				RcdFound58 = 1;
				A328AppTypeId = BC000V3_A328AppTypeId[0];
				A399AppTypeUpdUser = BC000V3_A399AppTypeUpdUser[0];
				n399AppTypeUpdUser = BC000V3_n399AppTypeUpdUser[0];
				A398AppTypeUpdDate = BC000V3_A398AppTypeUpdDate[0];
				n398AppTypeUpdDate = BC000V3_n398AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V3_A329AppTypeGUID[0];
				A330AppTypeName = BC000V3_A330AppTypeName[0];
				A332AppTypeDsc = BC000V3_A332AppTypeDsc[0];
				n332AppTypeDsc = BC000V3_n332AppTypeDsc[0];
				A396AppTypeCreDate = BC000V3_A396AppTypeCreDate[0];
				n396AppTypeCreDate = BC000V3_n396AppTypeCreDate[0];
				A397AppTypeCreUser = BC000V3_A397AppTypeCreUser[0];
				n397AppTypeCreUser = BC000V3_n397AppTypeCreUser[0];
				A1RepId = BC000V3_A1RepId[0];
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				sMode58 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0V58( ) ;
				if ( AnyError == 1 )
				{
					RcdFound58 = 0;
					InitializeNonKey0V58( ) ;
				}
				Gx_mode = sMode58;
			}
			else
			{
				RcdFound58 = 0;
				InitializeNonKey0V58( ) ;
				sMode58 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode58;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Picks "INS" or "UPD" from key existence before loading, so a missing key leaves the
		/// fields cleared and ready for an insert.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0V58( ) ;
			if ( RcdFound58 == 0 )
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
		/// Runs the same validation as a write without touching the table; update_Check and
		/// delete_Check reuse it because CONFIRM_0V0 branches on Gx_mode.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_0V0( ) ;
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
		/// Skipped for inserts. Cursor 0 rereads the stored row; status 103 reports a lock.
		/// Otherwise a missing row, or any Z value differing from the stored one, reports
		/// RecordWasChanged. For example, Z330AppTypeName "Sales" against a stored "Ops" fails.
		/// Cursor 0 stays open here and is closed in EndLevel0V58.
		/// </summary>
		protected void CheckOptimisticConcurrency0V58( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC000V2 */
				pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppType"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z399AppTypeUpdUser, BC000V2_A399AppTypeUpdUser[0]) != 0 ) || ( Z398AppTypeUpdDate != BC000V2_A398AppTypeUpdDate[0] ) || ( StringUtil.StrCmp(Z329AppTypeGUID, BC000V2_A329AppTypeGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z330AppTypeName, BC000V2_A330AppTypeName[0]) != 0 ) || ( StringUtil.StrCmp(Z332AppTypeDsc, BC000V2_A332AppTypeDsc[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( Z396AppTypeCreDate != BC000V2_A396AppTypeCreDate[0] ) || ( StringUtil.StrCmp(Z397AppTypeCreUser, BC000V2_A397AppTypeCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"AppType"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Order matters: validate, extended checks, snapshot with ZM0V58(0), concurrency (a no-op
		/// in "INS"), and AfterConfirm0V58, which assigns A328AppTypeId. The INSERT through cursor
		/// 6 runs only then, so the GUID check ran before the new id existed. EndLevel0V58 runs
		/// whether or not the insert succeeded.
		/// </summary>
		protected void Insert0V58( )
		{
			BeforeValidate0V58( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0V58( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0V58( 0) ;
				CheckOptimisticConcurrency0V58( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0V58( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0V58( ) ;
						if ( AnyError == 0 )
						{
							// Each nullable column is passed as its null flag followed by its
							// value; the keys A328AppTypeId and A1RepId come first and last.
							pr_default.execute(6, new Object[] {A328AppTypeId, n399AppTypeUpdUser, A399AppTypeUpdUser, n398AppTypeUpdDate, A398AppTypeUpdDate, A329AppTypeGUID, A330AppTypeName, n332AppTypeDsc, A332AppTypeDsc, n396AppTypeCreDate, A396AppTypeCreDate, n397AppTypeCreUser, A397AppTypeCreUser, A1RepId});
							pr_default.close(6);
							// The smart cache is told the AppType table changed before the status
							// is read, so this also happens when the insert then reports a
							// duplicate.
							dsDefault.SmartCacheProvider.SetUpdated("AppType");
							// Status 1 from the insert is reported as a duplicate primary key.
							if ( (pr_default.getStatus(6) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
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
					// After a concurrency failure, the stored row is reloaded into the fields so
					// the caller sees its current values.
					Load0V58( ) ;
				}
				EndLevel0V58( ) ;
			}
			CloseExtendedTableCursors0V58( ) ;
		}

		/// <summary>
		/// Same order as Insert0V58 without the ZM0V58(0) snapshot, so the Z values read at load
		/// time are the ones compared in CheckOptimisticConcurrency0V58.
		/// </summary>
		protected void Update0V58( )
		{
			BeforeValidate0V58( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0V58( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0V58( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0V58( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0V58( ) ;
						if ( AnyError == 0 )
						{
							// Cursor 7 takes the non-key values first and the two keys last,
							// matching a WHERE on RepId and AppTypeId.
							pr_default.execute(7, new Object[] {n399AppTypeUpdUser, A399AppTypeUpdUser, n398AppTypeUpdDate, A398AppTypeUpdDate, A329AppTypeGUID, A330AppTypeName, n332AppTypeDsc, A332AppTypeDsc, n396AppTypeCreDate, A396AppTypeCreDate, n397AppTypeCreUser, A397AppTypeCreUser, A1RepId, A328AppTypeId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("AppType");
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppType"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0V58( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// After a successful update, the row is reread so the A and Z
									// fields, and later the object, match what is stored.
									getByPrimaryKey( ) ;
									GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
								}
							}
							else
							{
								// Any error raised by this point, such as the lock status above,
								// adds this further unexpected-error message.
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel0V58( ) ;
			}
			CloseExtendedTableCursors0V58( ) ;
		}

		protected void DeferredUpdate0V58( )
		{
		}

		/// <summary>
		/// Forces "DLT" and skips the extended-table checks. AfterConfirm0V58 runs even if
		/// OnDeleteControls0V58 found references; its update stamps never reach the table, because
		/// the delete is then skipped. EndLevel0V58 sees "DLT" and closes cursor 0, and the
		/// caller's mode is then restored.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0V58( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0V58( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0V58( ) ;
				AfterConfirm0V58( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0V58( ) ;
					if ( AnyError == 0 )
					{
						// Cursor 8 deletes by RepId and AppTypeId; its status is not examined.
						pr_default.execute(8, new Object[] {A1RepId, A328AppTypeId});
						pr_default.close(8);
						dsDefault.SmartCacheProvider.SetUpdated("AppType");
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
			sMode58 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0V58( ) ;
			Gx_mode = sMode58;
		}

		/// <summary>
		/// Blocks deletion while other rows still reference this RepId and AppTypeId. Cursors 9 to
		/// 13 each look for one kind of referencing row, and every cursor runs, so all blocking
		/// kinds are reported together.
		/// </summary>
		protected void OnDeleteControls0V58( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				A452AppTypeDscLocalized = GetAppTypeDscLocalized0( A332AppTypeDsc) ;
			}
			if ( AnyError == 0 )
			{
				pr_default.execute(9, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Role application type permission"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
				pr_default.execute(10, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(10) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Permission type member permission"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(10);
				pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(11) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application Action"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(11);
				pr_default.execute(12, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(12) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application Type Resource"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(12);
				pr_default.execute(13, new Object[] {A1RepId, A328AppTypeId});
				if ( (pr_default.getStatus(13) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(13);
			}
		}

		/// <summary>
		/// Closes cursor 0, which only non-insert modes opened. On success it sets trnEnded to 1
		/// for AfterTrn. On error it clears the context's redirect location and nUserReturn.
		/// </summary>
		protected void EndLevel0V58( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0V58( ) ;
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
		/// Opens cursor 14 for the current keys and loads the first row if any; the cursor stays
		/// open until ScanKeyEnd0V58.
		/// </summary>
		public void ScanKeyStart0V58( )
		{
			/* Scan By routine */
			pr_default.execute(14, new Object[] {A1RepId, A328AppTypeId});
			RcdFound58 = 0;
			if ( (pr_default.getStatus(14) != 101) )
			{
				RcdFound58 = 1;
				A328AppTypeId = BC000V16_A328AppTypeId[0];
				A399AppTypeUpdUser = BC000V16_A399AppTypeUpdUser[0];
				n399AppTypeUpdUser = BC000V16_n399AppTypeUpdUser[0];
				A398AppTypeUpdDate = BC000V16_A398AppTypeUpdDate[0];
				n398AppTypeUpdDate = BC000V16_n398AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V16_A329AppTypeGUID[0];
				A330AppTypeName = BC000V16_A330AppTypeName[0];
				A332AppTypeDsc = BC000V16_A332AppTypeDsc[0];
				n332AppTypeDsc = BC000V16_n332AppTypeDsc[0];
				A396AppTypeCreDate = BC000V16_A396AppTypeCreDate[0];
				n396AppTypeCreDate = BC000V16_n396AppTypeCreDate[0];
				A397AppTypeCreUser = BC000V16_A397AppTypeCreUser[0];
				n397AppTypeCreUser = BC000V16_n397AppTypeCreUser[0];
				A1RepId = BC000V16_A1RepId[0];
			}
		}

		/// <summary>
		/// Advances cursor 14 and lets ScanKeyLoad0V58 copy the row or leave RcdFound58 at 0 when
		/// there is none.
		/// </summary>
		protected void ScanKeyNext0V58( )
		{
			/* Scan next routine */
			pr_default.readNext(14);
			RcdFound58 = 0;
			ScanKeyLoad0V58( ) ;
		}

		/// <summary>
		/// Copies the scan row under "DSP" mode and then restores the caller's mode.
		/// </summary>
		protected void ScanKeyLoad0V58( )
		{
			sMode58 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(14) != 101) )
			{
				RcdFound58 = 1;
				A328AppTypeId = BC000V16_A328AppTypeId[0];
				A399AppTypeUpdUser = BC000V16_A399AppTypeUpdUser[0];
				n399AppTypeUpdUser = BC000V16_n399AppTypeUpdUser[0];
				A398AppTypeUpdDate = BC000V16_A398AppTypeUpdDate[0];
				n398AppTypeUpdDate = BC000V16_n398AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V16_A329AppTypeGUID[0];
				A330AppTypeName = BC000V16_A330AppTypeName[0];
				A332AppTypeDsc = BC000V16_A332AppTypeDsc[0];
				n332AppTypeDsc = BC000V16_n332AppTypeDsc[0];
				A396AppTypeCreDate = BC000V16_A396AppTypeCreDate[0];
				n396AppTypeCreDate = BC000V16_n396AppTypeCreDate[0];
				A397AppTypeCreUser = BC000V16_A397AppTypeCreUser[0];
				n397AppTypeCreUser = BC000V16_n397AppTypeCreUser[0];
				A1RepId = BC000V16_A1RepId[0];
			}
			Gx_mode = sMode58;
		}

		protected void ScanKeyEnd0V58( )
		{
			pr_default.close(14);
		}

		/// <summary>
		/// Every confirmed write stamps UpdUser with the login value and UpdDate with the server
		/// time. On insert only, A328AppTypeId is replaced by the value gamreturnidentificator
		/// returns for A1RepId and "AppType", so any id the caller set for a new row is
		/// overwritten.
		/// </summary>
		protected void AfterConfirm0V58( )
		{
			/* After Confirm Rules */
			GXt_char1 = A399AppTypeUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A399AppTypeUpdUser = GXt_char1;
			n399AppTypeUpdUser = false;
			A398AppTypeUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n398AppTypeUpdDate = false;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				GXt_int2 = A328AppTypeId;
				new gamreturnidentificator(context ).execute( A1RepId, "AppType", out  GXt_int2) ;
				A328AppTypeId = GXt_int2;
			}
		}

		protected void BeforeInsert0V58( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate0V58( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete0V58( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete0V58( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate0V58( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes0V58( )
		{
		}

		/// <summary>
		/// Writes the fields back into bcAppType.
		/// </summary>
		protected void AddRow0V58( )
		{
			VarsToRow58( bcAppType) ;
		}

		/// <summary>
		/// Reads bcAppType with forceLoad 1, so audit fields and A328AppTypeId also come from the
		/// object.
		/// </summary>
		protected void ReadRow0V58( )
		{
			RowToVars58( bcAppType, 1) ;
		}

		/// <summary>
		/// Clears every non-key A field and their Z snapshots while leaving both keys alone. GUID,
		/// CreDate and CreUser get fresh generated values rather than empty ones.
		/// </summary>
		protected void InitializeNonKey0V58( )
		{
			A399AppTypeUpdUser = "";
			n399AppTypeUpdUser = false;
			A398AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			n398AppTypeUpdDate = false;
			A452AppTypeDscLocalized = "";
			A330AppTypeName = "";
			A332AppTypeDsc = "";
			n332AppTypeDsc = false;
			A329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			A396AppTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n396AppTypeCreDate = false;
			A397AppTypeCreUser = new usergetlogin(context).executeUdp( );
			n397AppTypeCreUser = false;
			Z399AppTypeUpdUser = "";
			Z398AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			Z329AppTypeGUID = "";
			Z330AppTypeName = "";
			Z332AppTypeDsc = "";
			Z396AppTypeCreDate = (DateTime)(DateTime.MinValue);
			Z397AppTypeCreUser = "";
		}

		protected void InitAll0V58( )
		{
			A1RepId = 0;
			A328AppTypeId = 0;
			InitializeNonKey0V58( ) ;
		}

		/// <summary>
		/// Restores the insert defaults from the i fields set once in initialize.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A397AppTypeCreUser = i397AppTypeCreUser;
			n397AppTypeCreUser = false;
			A396AppTypeCreDate = i396AppTypeCreDate;
			n396AppTypeCreDate = false;
			A329AppTypeGUID = i329AppTypeGUID;
		}

		/// <summary>
		/// Copies current values, Z snapshots and null flags into the object. Each flag becomes 0
		/// or 1 as a short; for example, n332AppTypeDsc true becomes gxTpr_Apptypedsc_N 1.
		/// </summary>
		public void VarsToRow58( SdtAppType obj58 )
		{
			obj58.gxTpr_Mode = Gx_mode;
			obj58.gxTpr_Apptypeupduser = A399AppTypeUpdUser;
			obj58.gxTpr_Apptypeupddate = A398AppTypeUpdDate;
			obj58.gxTpr_Apptypedsclocalized = A452AppTypeDscLocalized;
			obj58.gxTpr_Apptypename = A330AppTypeName;
			obj58.gxTpr_Apptypedsc = A332AppTypeDsc;
			obj58.gxTpr_Apptypeguid = A329AppTypeGUID;
			obj58.gxTpr_Apptypecredate = A396AppTypeCreDate;
			obj58.gxTpr_Apptypecreuser = A397AppTypeCreUser;
			obj58.gxTpr_Repid = A1RepId;
			obj58.gxTpr_Apptypeid = A328AppTypeId;
			obj58.gxTpr_Repid_Z = Z1RepId;
			obj58.gxTpr_Apptypeid_Z = Z328AppTypeId;
			obj58.gxTpr_Apptypeguid_Z = Z329AppTypeGUID;
			obj58.gxTpr_Apptypename_Z = Z330AppTypeName;
			obj58.gxTpr_Apptypedsc_Z = Z332AppTypeDsc;
			obj58.gxTpr_Apptypecredate_Z = Z396AppTypeCreDate;
			obj58.gxTpr_Apptypecreuser_Z = Z397AppTypeCreUser;
			obj58.gxTpr_Apptypeupddate_Z = Z398AppTypeUpdDate;
			obj58.gxTpr_Apptypeupduser_Z = Z399AppTypeUpdUser;
			obj58.gxTpr_Apptypedsclocalized_Z = Z452AppTypeDscLocalized;
			obj58.gxTpr_Apptypedsc_N = (short)(Convert.ToInt16(n332AppTypeDsc));
			obj58.gxTpr_Apptypecredate_N = (short)(Convert.ToInt16(n396AppTypeCreDate));
			obj58.gxTpr_Apptypecreuser_N = (short)(Convert.ToInt16(n397AppTypeCreUser));
			obj58.gxTpr_Apptypeupddate_N = (short)(Convert.ToInt16(n398AppTypeUpdDate));
			obj58.gxTpr_Apptypeupduser_N = (short)(Convert.ToInt16(n399AppTypeUpdUser));
			obj58.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Copies only the two key values into the object.
		/// </summary>
		public void KeyVarsToRow58( SdtAppType obj58 )
		{
			obj58.gxTpr_Repid = A1RepId;
			obj58.gxTpr_Apptypeid = A328AppTypeId;
			return  ;
		}

		/// <summary>
		/// With forceLoad 0, as used by Load, Save and Check, UpdUser, UpdDate, CreDate, CreUser
		/// and A328AppTypeId are not read from the object and keep their field values. A change to
		/// the object's AppTypeId is therefore not seen by Save until SetSDT or ReloadFromSDT runs.
		/// </summary>
		public void RowToVars58( SdtAppType obj58 ,
										 int forceLoad )
		{
			Gx_mode = obj58.gxTpr_Mode;
			if ( forceLoad == 1 )
			{
				A399AppTypeUpdUser = obj58.gxTpr_Apptypeupduser;
				n399AppTypeUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A398AppTypeUpdDate = obj58.gxTpr_Apptypeupddate;
				n398AppTypeUpdDate = false;
			}
			A452AppTypeDscLocalized = obj58.gxTpr_Apptypedsclocalized;
			A330AppTypeName = obj58.gxTpr_Apptypename;
			A332AppTypeDsc = obj58.gxTpr_Apptypedsc;
			// This false is overwritten further down, because the null flags are always copied
			// from the object's _N values.
			n332AppTypeDsc = false;
			A329AppTypeGUID = obj58.gxTpr_Apptypeguid;
			if ( forceLoad == 1 )
			{
				A396AppTypeCreDate = obj58.gxTpr_Apptypecredate;
				n396AppTypeCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A397AppTypeCreUser = obj58.gxTpr_Apptypecreuser;
				n397AppTypeCreUser = false;
			}
			A1RepId = obj58.gxTpr_Repid;
			if ( forceLoad == 1 )
			{
				A328AppTypeId = obj58.gxTpr_Apptypeid;
			}
			Z1RepId = obj58.gxTpr_Repid_Z;
			Z328AppTypeId = obj58.gxTpr_Apptypeid_Z;
			Z329AppTypeGUID = obj58.gxTpr_Apptypeguid_Z;
			Z330AppTypeName = obj58.gxTpr_Apptypename_Z;
			Z332AppTypeDsc = obj58.gxTpr_Apptypedsc_Z;
			Z396AppTypeCreDate = obj58.gxTpr_Apptypecredate_Z;
			Z397AppTypeCreUser = obj58.gxTpr_Apptypecreuser_Z;
			Z398AppTypeUpdDate = obj58.gxTpr_Apptypeupddate_Z;
			Z399AppTypeUpdUser = obj58.gxTpr_Apptypeupduser_Z;
			Z452AppTypeDscLocalized = obj58.gxTpr_Apptypedsclocalized_Z;
			n332AppTypeDsc = Convert.ToBoolean(obj58.gxTpr_Apptypedsc_N);
			n396AppTypeCreDate = Convert.ToBoolean(obj58.gxTpr_Apptypecredate_N);
			n397AppTypeCreUser = Convert.ToBoolean(obj58.gxTpr_Apptypecreuser_N);
			n398AppTypeUpdDate = Convert.ToBoolean(obj58.gxTpr_Apptypeupddate_N);
			n399AppTypeUpdUser = Convert.ToBoolean(obj58.gxTpr_Apptypeupduser_N);
			Gx_mode = obj58.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Loads by explicit key: obj[0] must hold a boxed int and obj[1] a boxed long, since
		/// unboxing to another type throws; a boxed int 5 in obj[1] fails the long cast. A missing
		/// key leaves mode "INS" in the object and also reports PrimaryKeyNotFound, after cursor 15
		/// checks that the repository exists.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = ((int)getParm(obj,0));
			A328AppTypeId = ((long)getParm(obj,1));
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0V58( ) ;
			ScanKeyStart0V58( ) ;
			if ( RcdFound58 == 0 )
			{
				Gx_mode = "INS";
				pr_default.execute(15, new Object[] {A1RepId});
				if ( (pr_default.getStatus(15) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(15);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
			}
			ZM0V58( -9) ;
			OnLoadActions0V58( ) ;
			AddRow0V58( ) ;
			ScanKeyEnd0V58( ) ;
			if ( RcdFound58 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, but the keys come from bcAppType through RowToVars58 with forceLoad 0.
		/// A1RepId comes from the object, while A328AppTypeId keeps whatever value the field
		/// already holds.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars58( bcAppType, 0) ;
			ScanKeyStart0V58( ) ;
			if ( RcdFound58 == 0 )
			{
				Gx_mode = "INS";
				pr_default.execute(15, new Object[] {A1RepId});
				if ( (pr_default.getStatus(15) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(15);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
			}
			ZM0V58( -9) ;
			OnLoadActions0V58( ) ;
			AddRow0V58( ) ;
			ScanKeyEnd0V58( ) ;
			if ( RcdFound58 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from mode and key existence. "INS" always inserts. An existing row
		/// with unchanged keys is deleted in "DLT" or otherwise updated. Keys that differ from Z on
		/// an existing row are reset and rejected. A missing row with mode "UPD" and unchanged keys
		/// reports the record as deleted. For example, mode "UPD", row found, keys equal to Z leads
		/// to Update0V58.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars58( bcAppType, 0) ;
			nKeyPressed = 1;
			GetKey0V58( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert0V58( ) ;
			}
			else
			{
				if ( RcdFound58 == 1 )
				{
					// A key differing from its Z value means the caller changed the key without
					// reloading; the keys are put back so the object is not left pointing at
					// another row.
					if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) )
					{
						A1RepId = Z1RepId;
						A328AppTypeId = Z328AppTypeId;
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
						Gx_mode = "UPD";
						/* Update record */
						Update0V58( ) ;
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
						// A missing row whose keys differ from Z is inserted unless the mode is
						// "UPD".
						if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert0V58( ) ;
							}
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
								/* Insert record */
								Insert0V58( ) ;
							}
						}
					}
				}
			}
			// Runs after every branch; after a delete it has already run once and, with trnEnded
			// back at 0, does nothing the second time.
			AfterTrn( ) ;
			VarsToRow58( bcAppType) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Follows the same decision table as Save but calls the *_Check methods. It then rolls
		/// back the data stores, so nothing done here is committed. An existing key in "INS" mode
		/// is reported as a duplicate.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars58( bcAppType, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0V58( ) ;
			if ( RcdFound58 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) )
				{
					A1RepId = Z1RepId;
					A328AppTypeId = Z328AppTypeId;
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
				if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) )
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
			// These closes cover cursors 1 and 15, which the paths above may leave open.
			pr_default.close(1);
			pr_default.close(15);
			context.RollbackDataStores( "AppType_BC");
			VarsToRow58( bcAppType) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Collapses AnyError to 0 or 1 for callers.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (int)(0) ;
			}
			else
			{
				return (int)(1) ;
			}
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the object's mode into Gx_mode, so the object's value takes precedence.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcAppType.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcAppType.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Adopting a different object sets an empty mode to "INS". sdtToBc 1 pushes the current
		/// fields into it, overwriting its content; any other value pulls its values in with
		/// forceLoad 1. Passing the same object only fills in an empty mode.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
									short sdtToBc )
		{
			if ( sdt != bcAppType )
			{
				bcAppType = (SdtAppType)(sdt);
				if ( StringUtil.StrCmp(bcAppType.gxTpr_Mode, "") == 0 )
				{
					bcAppType.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow58( bcAppType) ;
				}
				else
				{
					RowToVars58( bcAppType, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcAppType.gxTpr_Mode, "") == 0 )
				{
					bcAppType.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars58( bcAppType, 1) ;
		}

		public SdtAppType AppType_BC
		{
			get {
				return bcAppType ;
			}

		}

		/// <summary>
		/// Builds objects and initializes but runs no request processing.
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
		/// Looks up a localized text for a description: cursor 16 is given nA332AppTypeDsc and the
		/// text, and rows are walked until one has the same Literal and the current language. That
		/// row's LiteralLocalized is returned; if none matches, the result is "". The current
		/// language is fetched again for each row read.
		/// </summary>
		protected string GetAppTypeDscLocalized0( string E332AppTypeDsc )
		{
			X444LiteralLocalized = "";
			Gx_first = true;
			pr_default.execute(16, new Object[] {nA332AppTypeDsc, E332AppTypeDsc});
			while ( (pr_default.getStatus(16) != 101) )
			{
				if ( ( StringUtil.StrCmp(BC000V18_A443Literal[0], E332AppTypeDsc) == 0 ) && ( StringUtil.StrCmp(BC000V18_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
				{
					X444LiteralLocalized = BC000V18_A444LiteralLocalized[0];
					break;
				}
				pr_default.readNext(16);
			}
			pr_default.close(16);
			return X444LiteralLocalized ;
		}

		/// <summary>
		/// Flushes output and closes cursors 1 and 15; the connections are closed only when this
		/// instance created its own context.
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

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(15);
		}

		/// <summary>
		/// Must run before any data access. It creates the one-element buffer arrays and then hands
		/// them to the DataStoreProvider, which fills them on each cursor read. Slot k of the array
		/// list belongs to cursor BC000V(k+2), and slots 6 to 8 are empty for insert, update and
		/// delete.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z399AppTypeUpdUser = "";
			A399AppTypeUpdUser = "";
			Z398AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			A398AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			Z329AppTypeGUID = "";
			A329AppTypeGUID = "";
			Z330AppTypeName = "";
			A330AppTypeName = "";
			Z332AppTypeDsc = "";
			A332AppTypeDsc = "";
			Z396AppTypeCreDate = (DateTime)(DateTime.MinValue);
			A396AppTypeCreDate = (DateTime)(DateTime.MinValue);
			Z397AppTypeCreUser = "";
			A397AppTypeCreUser = "";
			Z452AppTypeDscLocalized = "";
			A452AppTypeDscLocalized = "";
			// These arrays must exist before pr_default is built; assigning a new array to one of
			// them afterwards would leave the provider filling the old one.
			BC000V5_A328AppTypeId = new long[1] ;
			BC000V5_A399AppTypeUpdUser = new string[] {""} ;
			BC000V5_n399AppTypeUpdUser = new bool[] {false} ;
			BC000V5_A398AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V5_n398AppTypeUpdDate = new bool[] {false} ;
			BC000V5_A329AppTypeGUID = new string[] {""} ;
			BC000V5_A330AppTypeName = new string[] {""} ;
			BC000V5_A332AppTypeDsc = new string[] {""} ;
			BC000V5_n332AppTypeDsc = new bool[] {false} ;
			BC000V5_A396AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V5_n396AppTypeCreDate = new bool[] {false} ;
			BC000V5_A397AppTypeCreUser = new string[] {""} ;
			BC000V5_n397AppTypeCreUser = new bool[] {false} ;
			BC000V5_A1RepId = new int[1] ;
			BC000V4_A1RepId = new int[1] ;
			BC000V6_A1RepId = new int[1] ;
			BC000V3_n332AppTypeDsc = new bool[] {false} ;
			BC000V7_A1RepId = new int[1] ;
			BC000V7_A328AppTypeId = new long[1] ;
			BC000V3_A328AppTypeId = new long[1] ;
			BC000V3_A399AppTypeUpdUser = new string[] {""} ;
			BC000V3_n399AppTypeUpdUser = new bool[] {false} ;
			BC000V3_A398AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V3_n398AppTypeUpdDate = new bool[] {false} ;
			BC000V3_A329AppTypeGUID = new string[] {""} ;
			BC000V3_A330AppTypeName = new string[] {""} ;
			BC000V3_A332AppTypeDsc = new string[] {""} ;
			BC000V3_A396AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V3_n396AppTypeCreDate = new bool[] {false} ;
			BC000V3_A397AppTypeCreUser = new string[] {""} ;
			BC000V3_n397AppTypeCreUser = new bool[] {false} ;
			BC000V3_A1RepId = new int[1] ;
			sMode58 = "";
			BC000V2_A328AppTypeId = new long[1] ;
			BC000V2_A399AppTypeUpdUser = new string[] {""} ;
			BC000V2_n399AppTypeUpdUser = new bool[] {false} ;
			BC000V2_A398AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V2_n398AppTypeUpdDate = new bool[] {false} ;
			BC000V2_A329AppTypeGUID = new string[] {""} ;
			BC000V2_A330AppTypeName = new string[] {""} ;
			BC000V2_A332AppTypeDsc = new string[] {""} ;
			BC000V2_n332AppTypeDsc = new bool[] {false} ;
			BC000V2_A396AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V2_n396AppTypeCreDate = new bool[] {false} ;
			BC000V2_A397AppTypeCreUser = new string[] {""} ;
			BC000V2_n397AppTypeCreUser = new bool[] {false} ;
			BC000V2_A1RepId = new int[1] ;
			BC000V11_A1RepId = new int[1] ;
			BC000V11_A2RoleId = new long[1] ;
			BC000V11_A328AppTypeId = new long[1] ;
			BC000V11_A169AppTypePrmId = new long[1] ;
			BC000V12_A1RepId = new int[1] ;
			BC000V12_A328AppTypeId = new long[1] ;
			BC000V12_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000V12_A338AppTypePrmMemPrmChiId = new long[1] ;
			BC000V13_A1RepId = new int[1] ;
			BC000V13_A328AppTypeId = new long[1] ;
			BC000V13_A322AppTypeActId = new long[1] ;
			BC000V14_A1RepId = new int[1] ;
			BC000V14_A328AppTypeId = new long[1] ;
			BC000V14_A319AppTypeResId = new long[1] ;
			BC000V15_A1RepId = new int[1] ;
			BC000V15_A131AppId = new long[1] ;
			BC000V16_A328AppTypeId = new long[1] ;
			BC000V16_A399AppTypeUpdUser = new string[] {""} ;
			BC000V16_n399AppTypeUpdUser = new bool[] {false} ;
			BC000V16_A398AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V16_n398AppTypeUpdDate = new bool[] {false} ;
			BC000V16_A329AppTypeGUID = new string[] {""} ;
			BC000V16_A330AppTypeName = new string[] {""} ;
			BC000V16_A332AppTypeDsc = new string[] {""} ;
			BC000V16_n332AppTypeDsc = new bool[] {false} ;
			BC000V16_A396AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V16_n396AppTypeCreDate = new bool[] {false} ;
			BC000V16_A397AppTypeCreUser = new string[] {""} ;
			BC000V16_n397AppTypeCreUser = new bool[] {false} ;
			BC000V16_A1RepId = new int[1] ;
			GXt_char1 = "";
			i397AppTypeCreUser = "";
			i396AppTypeCreDate = (DateTime)(DateTime.MinValue);
			i329AppTypeGUID = "";
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC000V17_A1RepId = new int[1] ;
			X444LiteralLocalized = "";
			E332AppTypeDsc = "";
			BC000V18_A443Literal = new string[] {""} ;
			BC000V18_A97LanguageId = new string[] {""} ;
			BC000V18_A444LiteralLocalized = new string[] {""} ;
			pr_default = new DataStoreProvider(context, new apptype_bc__default(),
				new Object[][] {
					new Object[] {
					BC000V2_A328AppTypeId, BC000V2_A399AppTypeUpdUser, BC000V2_n399AppTypeUpdUser, BC000V2_A398AppTypeUpdDate, BC000V2_n398AppTypeUpdDate, BC000V2_A329AppTypeGUID, BC000V2_A330AppTypeName, BC000V2_A332AppTypeDsc, BC000V2_n332AppTypeDsc, BC000V2_A396AppTypeCreDate,
					BC000V2_n396AppTypeCreDate, BC000V2_A397AppTypeCreUser, BC000V2_n397AppTypeCreUser, BC000V2_A1RepId
					}
					, new Object[] {
					BC000V3_A328AppTypeId, BC000V3_A399AppTypeUpdUser, BC000V3_n399AppTypeUpdUser, BC000V3_A398AppTypeUpdDate, BC000V3_n398AppTypeUpdDate, BC000V3_A329AppTypeGUID, BC000V3_A330AppTypeName, BC000V3_A332AppTypeDsc, BC000V3_n332AppTypeDsc, BC000V3_A396AppTypeCreDate,
					BC000V3_n396AppTypeCreDate, BC000V3_A397AppTypeCreUser, BC000V3_n397AppTypeCreUser, BC000V3_A1RepId
					}
					, new Object[] {
					BC000V4_A1RepId
					}
					, new Object[] {
					BC000V5_A328AppTypeId, BC000V5_A399AppTypeUpdUser, BC000V5_n399AppTypeUpdUser, BC000V5_A398AppTypeUpdDate, BC000V5_n398AppTypeUpdDate, BC000V5_A329AppTypeGUID, BC000V5_A330AppTypeName, BC000V5_A332AppTypeDsc, BC000V5_n332AppTypeDsc, BC000V5_A396AppTypeCreDate,
					BC000V5_n396AppTypeCreDate, BC000V5_A397AppTypeCreUser, BC000V5_n397AppTypeCreUser, BC000V5_A1RepId
					}
					, new Object[] {
					BC000V6_A1RepId
					}
					, new Object[] {
					BC000V7_A1RepId, BC000V7_A328AppTypeId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000V11_A1RepId, BC000V11_A2RoleId, BC000V11_A328AppTypeId, BC000V11_A169AppTypePrmId
					}
					, new Object[] {
					BC000V12_A1RepId, BC000V12_A328AppTypeId, BC000V12_A337AppTypePrmMemPrmParId, BC000V12_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000V13_A1RepId, BC000V13_A328AppTypeId, BC000V13_A322AppTypeActId
					}
					, new Object[] {
					BC000V14_A1RepId, BC000V14_A328AppTypeId, BC000V14_A319AppTypeResId
					}
					, new Object[] {
					BC000V15_A1RepId, BC000V15_A131AppId
					}
					, new Object[] {
					BC000V16_A328AppTypeId, BC000V16_A399AppTypeUpdUser, BC000V16_n399AppTypeUpdUser, BC000V16_A398AppTypeUpdDate, BC000V16_n398AppTypeUpdDate, BC000V16_A329AppTypeGUID, BC000V16_A330AppTypeName, BC000V16_A332AppTypeDsc, BC000V16_n332AppTypeDsc, BC000V16_A396AppTypeCreDate,
					BC000V16_n396AppTypeCreDate, BC000V16_A397AppTypeCreUser, BC000V16_n397AppTypeCreUser, BC000V16_A1RepId
					}
					, new Object[] {
					BC000V17_A1RepId
					}
					, new Object[] {
					BC000V18_A443Literal, BC000V18_A97LanguageId, BC000V18_A444LiteralLocalized
					}
				}
			);
			// Z, A and i fields all start with a generated GUID, the server time and the login
			// value, and the i copies are what StandaloneModalInsert restores.
			Z329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			A329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			i329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			Z396AppTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n396AppTypeCreDate = false;
			A396AppTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n396AppTypeCreDate = false;
			i396AppTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n396AppTypeCreDate = false;
			Z397AppTypeCreUser = new usergetlogin(context).executeUdp( );
			n397AppTypeCreUser = false;
			A397AppTypeCreUser = new usergetlogin(context).executeUdp( );
			n397AppTypeCreUser = false;
			i397AppTypeCreUser = new usergetlogin(context).executeUdp( );
			n397AppTypeCreUser = false;
			// Runs the empty start hooks and sets Gx_BScreen to 0 so insert defaults are allowed.
			INITTRN();
			/* Execute Start event if defined. */
			/* Execute user event: Start */
			E120V2 ();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// 1 after CONFIRM_0V0 passes, and set to 1 by Save and 0 by Check.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Shared error flag: any check sets it to 1, each public call resets it to 0, and every
		/// later step tests it before continuing.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the last key lookup or scan found a row, 0 otherwise.
		/// </summary>
		private short RcdFound58 ;
		/// <summary>
		/// Set to 1 by EndLevel0V58 on success and consumed, then reset, by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z fields hold the values read from the table; CheckOptimisticConcurrency0V58 compares
		/// them with the stored row, and Save and Check compare the Z keys with the A keys.
		/// </summary>
		private int Z1RepId ;
		private int A1RepId ;
		private long Z328AppTypeId ;
		private long A328AppTypeId ;
		private long GXt_int2 ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Current operation; methods that need a temporary mode keep the caller's value in sMode58
		/// and restore it.
		/// </summary>
		private string Gx_mode ;
		private string Z329AppTypeGUID ;
		private string A329AppTypeGUID ;
		private string Z330AppTypeName ;
		private string A330AppTypeName ;
		private string Z332AppTypeDsc ;
		private string A332AppTypeDsc ;
		private string sMode58 ;
		private string GXt_char1 ;
		private string i329AppTypeGUID ;
		private string E332AppTypeDsc ;
		private DateTime Z398AppTypeUpdDate ;
		private DateTime A398AppTypeUpdDate ;
		private DateTime Z396AppTypeCreDate ;
		private DateTime A396AppTypeCreDate ;
		private DateTime i396AppTypeCreDate ;
		/// <summary>
		/// n fields are null flags that go to the cursors alongside each nullable value.
		/// </summary>
		private bool n397AppTypeCreUser ;
		private bool n396AppTypeCreDate ;
		private bool n399AppTypeUpdUser ;
		private bool n398AppTypeUpdDate ;
		private bool n332AppTypeDsc ;
		private bool Gx_longc ;
		private bool Gx_first ;
		private bool nA332AppTypeDsc ;
		private string Z399AppTypeUpdUser ;
		private string A399AppTypeUpdUser ;
		private string Z397AppTypeCreUser ;
		private string A397AppTypeCreUser ;
		private string Z452AppTypeDscLocalized ;
		private string A452AppTypeDscLocalized ;
		private string i397AppTypeCreUser ;
		private string X444LiteralLocalized ;
		/// <summary>
		/// The object every public call reads from and writes back to; it is set by SetSDT.
		/// </summary>
		private SdtAppType bcAppType ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs all cursors by index and fills the BC arrays passed to it in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private long[] BC000V5_A328AppTypeId ;
		private string[] BC000V5_A399AppTypeUpdUser ;
		private bool[] BC000V5_n399AppTypeUpdUser ;
		private DateTime[] BC000V5_A398AppTypeUpdDate ;
		private bool[] BC000V5_n398AppTypeUpdDate ;
		private string[] BC000V5_A329AppTypeGUID ;
		private string[] BC000V5_A330AppTypeName ;
		private string[] BC000V5_A332AppTypeDsc ;
		private bool[] BC000V5_n332AppTypeDsc ;
		private DateTime[] BC000V5_A396AppTypeCreDate ;
		private bool[] BC000V5_n396AppTypeCreDate ;
		private string[] BC000V5_A397AppTypeCreUser ;
		private bool[] BC000V5_n397AppTypeCreUser ;
		private int[] BC000V5_A1RepId ;
		private int[] BC000V4_A1RepId ;
		private int[] BC000V6_A1RepId ;
		private bool[] BC000V3_n332AppTypeDsc ;
		private int[] BC000V7_A1RepId ;
		private long[] BC000V7_A328AppTypeId ;
		private long[] BC000V3_A328AppTypeId ;
		private string[] BC000V3_A399AppTypeUpdUser ;
		private bool[] BC000V3_n399AppTypeUpdUser ;
		private DateTime[] BC000V3_A398AppTypeUpdDate ;
		private bool[] BC000V3_n398AppTypeUpdDate ;
		private string[] BC000V3_A329AppTypeGUID ;
		private string[] BC000V3_A330AppTypeName ;
		private string[] BC000V3_A332AppTypeDsc ;
		private DateTime[] BC000V3_A396AppTypeCreDate ;
		private bool[] BC000V3_n396AppTypeCreDate ;
		private string[] BC000V3_A397AppTypeCreUser ;
		private bool[] BC000V3_n397AppTypeCreUser ;
		private int[] BC000V3_A1RepId ;
		private long[] BC000V2_A328AppTypeId ;
		private string[] BC000V2_A399AppTypeUpdUser ;
		private bool[] BC000V2_n399AppTypeUpdUser ;
		private DateTime[] BC000V2_A398AppTypeUpdDate ;
		private bool[] BC000V2_n398AppTypeUpdDate ;
		private string[] BC000V2_A329AppTypeGUID ;
		private string[] BC000V2_A330AppTypeName ;
		private string[] BC000V2_A332AppTypeDsc ;
		private bool[] BC000V2_n332AppTypeDsc ;
		private DateTime[] BC000V2_A396AppTypeCreDate ;
		private bool[] BC000V2_n396AppTypeCreDate ;
		private string[] BC000V2_A397AppTypeCreUser ;
		private bool[] BC000V2_n397AppTypeCreUser ;
		private int[] BC000V2_A1RepId ;
		private int[] BC000V11_A1RepId ;
		private long[] BC000V11_A2RoleId ;
		private long[] BC000V11_A328AppTypeId ;
		private long[] BC000V11_A169AppTypePrmId ;
		private int[] BC000V12_A1RepId ;
		private long[] BC000V12_A328AppTypeId ;
		private long[] BC000V12_A337AppTypePrmMemPrmParId ;
		private long[] BC000V12_A338AppTypePrmMemPrmChiId ;
		private int[] BC000V13_A1RepId ;
		private long[] BC000V13_A328AppTypeId ;
		private long[] BC000V13_A322AppTypeActId ;
		private int[] BC000V14_A1RepId ;
		private long[] BC000V14_A328AppTypeId ;
		private long[] BC000V14_A319AppTypeResId ;
		private int[] BC000V15_A1RepId ;
		private long[] BC000V15_A131AppId ;
		private long[] BC000V16_A328AppTypeId ;
		private string[] BC000V16_A399AppTypeUpdUser ;
		private bool[] BC000V16_n399AppTypeUpdUser ;
		private DateTime[] BC000V16_A398AppTypeUpdDate ;
		private bool[] BC000V16_n398AppTypeUpdDate ;
		private string[] BC000V16_A329AppTypeGUID ;
		private string[] BC000V16_A330AppTypeName ;
		private string[] BC000V16_A332AppTypeDsc ;
		private bool[] BC000V16_n332AppTypeDsc ;
		private DateTime[] BC000V16_A396AppTypeCreDate ;
		private bool[] BC000V16_n396AppTypeCreDate ;
		private string[] BC000V16_A397AppTypeCreUser ;
		private bool[] BC000V16_n397AppTypeCreUser ;
		private int[] BC000V16_A1RepId ;
		/// <summary>
		/// BackMsgLst keeps the context's message list while LclMsgLst replaces it for the duration
		/// of a public call.
		/// </summary>
		private GeneXus.Application.msglist BackMsgLst ;
		private GeneXus.Application.msglist LclMsgLst ;
		private int[] BC000V17_A1RepId ;
		private string[] BC000V18_A443Literal ;
		private string[] BC000V18_A97LanguageId ;
		private string[] BC000V18_A444LiteralLocalized ;
	}

}
