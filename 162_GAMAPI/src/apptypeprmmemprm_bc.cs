/*
 * Reads, validates, inserts, updates and deletes single rows of a table keyed by four parts (a
 * RepId, an application type id, a parent id and a child id), which also carries creation and
 * update user/date audit columns. Callers attach an SdtAppTypePrmMemPrm with SetSDT, then call
 * Load or LoadKey, Save or Check; each of these routes messages into a local list and restores the
 * caller's list before returning. Field prefixes share one scheme: A holds current values, Z the
 * values last read from the database, n the null flags, and i the creation defaults captured in
 * initialize. Save chooses insert, update or delete from Gx_mode, from whether the key exists and
 * from whether the key differs from the Z snapshot. Every database access goes through pr_default
 * by cursor index, so initialize must run before any data call.
 */
using System;
using System.Diagnostics;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// Works as a silent transaction: it never renders a screen and reports only through its
	/// message list and the attached SDT.
	/// </summary>
	public class apptypeprmmemprm_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone constructor: it owns its context, so IsMain is true and cleanup closes the
		/// connections. pr_default and the message lists are only created in initialize.
		/// </summary>
		public apptypeprmmemprm_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor that shares the caller's context; IsMain is false, so cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public apptypeprmmemprm_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Builds the insert defaults in the SDT. It pulls the SDT into fields, replaces the
		/// non-key fields with defaults (creation date = server now, creation user = current login,
		/// update fields blank), and lets standaloneModal fill any creation field still empty. It
		/// then writes the result back to the SDT. Gx_mode becomes INS only after AddRow0W89 has
		/// run, so the SDT keeps the mode it arrived with.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0W89( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0W89( ) ;
			standaloneModal( ) ;
			AddRow0W89( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs only after EndLevel0W89 ends a level without errors, which sets trnEnded to 1. The
		/// flag is reset here, so a second call does nothing.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E110W2 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				// After a successful insert, the key is copied into the Z snapshot and the mode
				// (also the SDT's mode, through SetMode) switches to UPD. A following Save then
				// updates this same row instead of inserting it again.
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z1RepId = A1RepId;
					Z328AppTypeId = A328AppTypeId;
					Z337AppTypePrmMemPrmParId = A337AppTypePrmMemPrmParId;
					Z338AppTypePrmMemPrmChiId = A338AppTypePrmMemPrmChiId;
					SetMode( "UPD") ;
				}
			}
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return (GeneXus.Utils.GxContentInfo)(null) ;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Runs the validations a write would run, without writing. DLT only runs the delete
		/// controls; other modes check that both referenced application-type rows exist.
		/// IsConfirmed is set to 1 only when no error was raised.
		/// </summary>
		protected void CONFIRM_0W0( )
		{
			BeforeValidate0W89( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0W89( ) ;
				}
				else
				{
					CheckExtendedTable0W89( ) ;
					if ( AnyError == 0 )
					{
						// The 6 and 7 branches of ZM0W89 copy nothing, so these two calls leave
						// every field unchanged.
						ZM0W89( 6) ;
						ZM0W89( 7) ;
					}
					CloseExtendedTableCursors0W89( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E120W2( )
		{
			/* Start Routine */
		}

		protected void E110W2( )
		{
			/* After Trn Routine */
		}

		/// <summary>
		/// Copies current A values into the Z snapshot, and the code picks which fields. 5 or 0
		/// copies the four audit columns; -5 also copies the four key parts, which makes Z describe
		/// the stored row exactly. CheckOptimisticConcurrency0W89 later compares these Z values
		/// against a fresh read.
		/// </summary>
		protected void ZM0W89( short GX_JID )
		{
			if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
			{
				Z480AppTypePrmMemPrmUpdUser = A480AppTypePrmMemPrmUpdUser;
				Z479AppTypePrmMemPrmUpdDate = A479AppTypePrmMemPrmUpdDate;
				Z477AppTypePrmMemPrmCreDate = A477AppTypePrmMemPrmCreDate;
				Z478AppTypePrmMemPrmCreUser = A478AppTypePrmMemPrmCreUser;
			}
			if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
			}
			if ( GX_JID == -5 )
			{
				Z480AppTypePrmMemPrmUpdUser = A480AppTypePrmMemPrmUpdUser;
				Z479AppTypePrmMemPrmUpdDate = A479AppTypePrmMemPrmUpdDate;
				Z477AppTypePrmMemPrmCreDate = A477AppTypePrmMemPrmCreDate;
				Z478AppTypePrmMemPrmCreUser = A478AppTypePrmMemPrmCreUser;
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				Z337AppTypePrmMemPrmParId = A337AppTypePrmMemPrmParId;
				Z338AppTypePrmMemPrmChiId = A338AppTypePrmMemPrmChiId;
			}
		}

		/// <summary>
		/// standaloneModal applies its insert defaults only while Gx_BScreen is 0, and this step
		/// resets it to that value.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Fills the creation columns only in INS mode, so the stored creation data of existing
		/// rows is never replaced here.
		/// </summary>
		protected void standaloneModal( )
		{
			// RTrim makes an all-blank user count as empty. For example, "   " in INS mode is
			// replaced by the value usergetlogin returns.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A478AppTypePrmMemPrmCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A478AppTypePrmMemPrmCreUser;
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A478AppTypePrmMemPrmCreUser = GXt_char1;
				n478AppTypePrmMemPrmCreUser = false;
			}
			// DateTime.MinValue marks an unset creation date, which is replaced by the server
			// time.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A477AppTypePrmMemPrmCreDate) && ( Gx_BScreen == 0 ) )
			{
				A477AppTypePrmMemPrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n477AppTypePrmMemPrmCreDate = false;
			}
		}

		/// <summary>
		/// Re-reads the audit columns for the full key through cursor 4, then snapshots them with
		/// ZM0W89(-5). On a miss (status 101) the fields and RcdFound89 are left as they were.
		/// </summary>
		protected void Load0W89( )
		{
			/* Using cursor BC000W6 */
			pr_default.execute(4, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound89 = 1;
				A480AppTypePrmMemPrmUpdUser = BC000W6_A480AppTypePrmMemPrmUpdUser[0];
				n480AppTypePrmMemPrmUpdUser = BC000W6_n480AppTypePrmMemPrmUpdUser[0];
				A479AppTypePrmMemPrmUpdDate = BC000W6_A479AppTypePrmMemPrmUpdDate[0];
				n479AppTypePrmMemPrmUpdDate = BC000W6_n479AppTypePrmMemPrmUpdDate[0];
				A477AppTypePrmMemPrmCreDate = BC000W6_A477AppTypePrmMemPrmCreDate[0];
				n477AppTypePrmMemPrmCreDate = BC000W6_n477AppTypePrmMemPrmCreDate[0];
				A478AppTypePrmMemPrmCreUser = BC000W6_A478AppTypePrmMemPrmCreUser[0];
				n478AppTypePrmMemPrmCreUser = BC000W6_n478AppTypePrmMemPrmCreUser[0];
				ZM0W89( -5) ;
			}
			pr_default.close(4);
			OnLoadActions0W89( ) ;
		}

		protected void OnLoadActions0W89( )
		{
		}

		/// <summary>
		/// standaloneModal runs first so that the creation defaults exist before validation. Both
		/// lookups always run, so when neither reference exists, both messages are reported.
		/// </summary>
		protected void CheckExtendedTable0W89( )
		{
			standaloneModal( ) ;
			/* Using cursor BC000W4 */
			pr_default.execute(2, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No matching 'Application Type Parent'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC000W5 */
			pr_default.execute(3, new Object[] {A1RepId, A328AppTypeId, A338AppTypePrmMemPrmChiId});
			if ( (pr_default.getStatus(3) == 101) )
			{
				GX_msglist.addItem("No matching 'Application Type Child'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Closes the two lookup cursors again after insert and update, whatever the outcome, so
		/// neither stays open after an early error.
		/// </summary>
		protected void CloseExtendedTableCursors0W89( )
		{
			pr_default.close(2);
			pr_default.close(3);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Existence check only. It sets RcdFound89 to 1 or 0 and changes no other field, which is
		/// why Save and Check can call it before deciding on a mode.
		/// </summary>
		protected void GetKey0W89( )
		{
			/* Using cursor BC000W7 */
			pr_default.execute(5, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound89 = 1;
			}
			else
			{
				RcdFound89 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Reads the full row by key through cursor 1. ZM0W89(5) runs before the read, and Load0W89
		/// then re-snapshots with -5, so afterwards Z holds the stored values. While loading, the
		/// mode is briefly DSP so standaloneModal cannot apply insert defaults; sMode89 restores
		/// the caller's mode.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC000W3 */
			pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0W89( 5) ;
				RcdFound89 = 1;
				A480AppTypePrmMemPrmUpdUser = BC000W3_A480AppTypePrmMemPrmUpdUser[0];
				n480AppTypePrmMemPrmUpdUser = BC000W3_n480AppTypePrmMemPrmUpdUser[0];
				A479AppTypePrmMemPrmUpdDate = BC000W3_A479AppTypePrmMemPrmUpdDate[0];
				n479AppTypePrmMemPrmUpdDate = BC000W3_n479AppTypePrmMemPrmUpdDate[0];
				A477AppTypePrmMemPrmCreDate = BC000W3_A477AppTypePrmMemPrmCreDate[0];
				n477AppTypePrmMemPrmCreDate = BC000W3_n477AppTypePrmMemPrmCreDate[0];
				A478AppTypePrmMemPrmCreUser = BC000W3_A478AppTypePrmMemPrmCreUser[0];
				n478AppTypePrmMemPrmCreUser = BC000W3_n478AppTypePrmMemPrmCreUser[0];
				A1RepId = BC000W3_A1RepId[0];
				A328AppTypeId = BC000W3_A328AppTypeId[0];
				A337AppTypePrmMemPrmParId = BC000W3_A337AppTypePrmMemPrmParId[0];
				A338AppTypePrmMemPrmChiId = BC000W3_A338AppTypePrmMemPrmChiId[0];
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				Z337AppTypePrmMemPrmParId = A337AppTypePrmMemPrmParId;
				Z338AppTypePrmMemPrmChiId = A338AppTypePrmMemPrmChiId;
				sMode89 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0W89( ) ;
				// If an error flag is already set at this point, the loaded row is discarded: it
				// is reported as not found and the non-key fields are reset.
				if ( AnyError == 1 )
				{
					RcdFound89 = 0;
					InitializeNonKey0W89( ) ;
				}
				Gx_mode = sMode89;
			}
			else
			{
				RcdFound89 = 0;
				InitializeNonKey0W89( ) ;
				sMode89 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode89;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Chooses INS or UPD from whether the key exists, then loads the row, or the defaults if
		/// it is missing.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0W89( ) ;
			if ( RcdFound89 == 0 )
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
		/// Shared by the insert, update and delete checks, which differ only through Gx_mode inside
		/// CONFIRM_0W0. IsConfirmed is cleared afterwards so a check never leaves the transaction
		/// confirmed.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_0W0( ) ;
			IsConfirmed = 0;
		}

		protected void update_Check( )
		{
			insert_Check( ) ;
		}

		protected void delete_Check( )
		{
			insert_Check( ) ;
		}

		/// <summary>
		/// Checks that the row on the table has not been updated/modified by another user
		/// </summary>
		protected void CheckOptimisticConcurrency0W89( )
		{
			// Skipped in INS mode because no stored row exists to compare with. Cursor 0 stays
			// open here and is closed by EndLevel0W89 in every mode except INS.
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC000W2 */
				pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
				// Status 103 means another session holds a lock on the row.
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AppTypePrmMemPrm"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z480AppTypePrmMemPrmUpdUser, BC000W2_A480AppTypePrmMemPrmUpdUser[0]) != 0 ) || ( Z479AppTypePrmMemPrmUpdDate != BC000W2_A479AppTypePrmMemPrmUpdDate[0] ) || ( Z477AppTypePrmMemPrmCreDate != BC000W2_A477AppTypePrmMemPrmCreDate[0] ) || ( StringUtil.StrCmp(Z478AppTypePrmMemPrmCreUser, BC000W2_A478AppTypePrmMemPrmCreUser[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"AppTypePrmMemPrm"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Insert chain: validate, check references, snapshot, stamp the update audit in
		/// AfterConfirm0W89, then execute the insert on cursor 6. Each step runs only while
		/// AnyError is still 0.
		/// </summary>
		protected void Insert0W89( )
		{
			BeforeValidate0W89( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0W89( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0W89( 0) ;
				CheckOptimisticConcurrency0W89( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0W89( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0W89( ) ;
						if ( AnyError == 0 )
						{
							// Each nullable column is passed as its null flag followed by its
							// value, then the four key parts. This order must match the statement
							// at slot 6 of the provider built in initialize.
							pr_default.execute(6, new Object[] {n480AppTypePrmMemPrmUpdUser, A480AppTypePrmMemPrmUpdUser, n479AppTypePrmMemPrmUpdDate, A479AppTypePrmMemPrmUpdDate, n477AppTypePrmMemPrmCreDate, A477AppTypePrmMemPrmCreDate, n478AppTypePrmMemPrmCreUser, A478AppTypePrmMemPrmCreUser, A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
							pr_default.close(6);
							// The cached data for this table is marked as changed before the
							// status is read, so this happens even when the insert fails.
							dsDefault.SmartCacheProvider.SetUpdated("AppTypePrmMemPrm") ;
							// Status 1 from the insert means a row with this key already exists.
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
					// When the concurrency check fails, the stored values are reloaded into the
					// fields.
					Load0W89( ) ;
				}
				EndLevel0W89( ) ;
			}
			CloseExtendedTableCursors0W89( ) ;
		}

		/// <summary>
		/// Same chain as Insert0W89, but it writes through cursor 7. It does not take the ZM0W89(0)
		/// snapshot, because the Z values from the last read are needed by the concurrency check.
		/// </summary>
		protected void Update0W89( )
		{
			BeforeValidate0W89( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0W89( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0W89( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0W89( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0W89( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(7, new Object[] {n480AppTypePrmMemPrmUpdUser, A480AppTypePrmMemPrmUpdUser, n479AppTypePrmMemPrmUpdDate, A479AppTypePrmMemPrmUpdDate, n477AppTypePrmMemPrmCreDate, A477AppTypePrmMemPrmCreDate, n478AppTypePrmMemPrmCreUser, A478AppTypePrmMemPrmCreUser, A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("AppTypePrmMemPrm") ;
							// Status 103 means the row was locked. AnyError is then 1, so the
							// branch below also adds the unexpected-error message.
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"AppTypePrmMemPrm"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0W89( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// After a successful update, the row is re-read so the fields
									// and Z snapshot match what is now stored, and another Save
									// can pass the concurrency check.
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
				EndLevel0W89( ) ;
			}
			CloseExtendedTableCursors0W89( ) ;
		}

		protected void DeferredUpdate0W89( )
		{
		}

		/// <summary>
		/// Deletes by key without checking references. AfterConfirm0W89 still stamps the update
		/// user and date in memory before the row is removed.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0W89( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0W89( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0W89( ) ;
				AfterConfirm0W89( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0W89( ) ;
					if ( AnyError == 0 )
					{
						// Cursor 8 deletes by the four key parts only; the audit columns play no
						// part in the delete itself.
						pr_default.execute(8, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
						pr_default.close(8);
						dsDefault.SmartCacheProvider.SetUpdated("AppTypePrmMemPrm") ;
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
			// Gx_mode is saved and forced to DLT around EndLevel0W89, which uses the mode to
			// decide whether to close the concurrency cursor.
			sMode89 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0W89( ) ;
			Gx_mode = sMode89;
		}

		protected void OnDeleteControls0W89( )
		{
			standaloneModal( ) ;
		}

		/// <summary>
		/// Closes cursor 0, which the concurrency check opens in every mode except INS. trnEnded is
		/// set only when no error occurred, which is what lets AfterTrn run its step.
		/// </summary>
		protected void EndLevel0W89( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0W89( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			IsModified = 0;
			// On error, the redirect location and user-return flag of the context are cleared.
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 9 for the full key and copies its first row into the fields. The cursor
		/// stays open until ScanKeyEnd0W89 closes it, so every caller must pair the two.
		/// </summary>
		public void ScanKeyStart0W89( )
		{
			/* Scan By routine */
			/* Using cursor BC000W11 */
			pr_default.execute(9, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId, A338AppTypePrmMemPrmChiId});
			RcdFound89 = 0;
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound89 = 1;
				A480AppTypePrmMemPrmUpdUser = BC000W11_A480AppTypePrmMemPrmUpdUser[0];
				n480AppTypePrmMemPrmUpdUser = BC000W11_n480AppTypePrmMemPrmUpdUser[0];
				A479AppTypePrmMemPrmUpdDate = BC000W11_A479AppTypePrmMemPrmUpdDate[0];
				n479AppTypePrmMemPrmUpdDate = BC000W11_n479AppTypePrmMemPrmUpdDate[0];
				A477AppTypePrmMemPrmCreDate = BC000W11_A477AppTypePrmMemPrmCreDate[0];
				n477AppTypePrmMemPrmCreDate = BC000W11_n477AppTypePrmMemPrmCreDate[0];
				A478AppTypePrmMemPrmCreUser = BC000W11_A478AppTypePrmMemPrmCreUser[0];
				n478AppTypePrmMemPrmCreUser = BC000W11_n478AppTypePrmMemPrmCreUser[0];
				A1RepId = BC000W11_A1RepId[0];
				A328AppTypeId = BC000W11_A328AppTypeId[0];
				A337AppTypePrmMemPrmParId = BC000W11_A337AppTypePrmMemPrmParId[0];
				A338AppTypePrmMemPrmChiId = BC000W11_A338AppTypePrmMemPrmChiId[0];
			}
		}

		/// <summary>
		/// Advances cursor 9 and reloads the fields; RcdFound89 stays 0 once the cursor runs out
		/// (status 101).
		/// </summary>
		protected void ScanKeyNext0W89( )
		{
			/* Scan next routine */
			pr_default.readNext(9);
			RcdFound89 = 0;
			ScanKeyLoad0W89( ) ;
		}

		/// <summary>
		/// Copies the current buffer of cursor 9 into the fields under DSP mode, then restores the
		/// mode.
		/// </summary>
		protected void ScanKeyLoad0W89( )
		{
			sMode89 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound89 = 1;
				A480AppTypePrmMemPrmUpdUser = BC000W11_A480AppTypePrmMemPrmUpdUser[0];
				n480AppTypePrmMemPrmUpdUser = BC000W11_n480AppTypePrmMemPrmUpdUser[0];
				A479AppTypePrmMemPrmUpdDate = BC000W11_A479AppTypePrmMemPrmUpdDate[0];
				n479AppTypePrmMemPrmUpdDate = BC000W11_n479AppTypePrmMemPrmUpdDate[0];
				A477AppTypePrmMemPrmCreDate = BC000W11_A477AppTypePrmMemPrmCreDate[0];
				n477AppTypePrmMemPrmCreDate = BC000W11_n477AppTypePrmMemPrmCreDate[0];
				A478AppTypePrmMemPrmCreUser = BC000W11_A478AppTypePrmMemPrmCreUser[0];
				n478AppTypePrmMemPrmCreUser = BC000W11_n478AppTypePrmMemPrmCreUser[0];
				A1RepId = BC000W11_A1RepId[0];
				A328AppTypeId = BC000W11_A328AppTypeId[0];
				A337AppTypePrmMemPrmParId = BC000W11_A337AppTypePrmMemPrmParId[0];
				A338AppTypePrmMemPrmChiId = BC000W11_A338AppTypePrmMemPrmChiId[0];
			}
			Gx_mode = sMode89;
		}

		protected void ScanKeyEnd0W89( )
		{
			pr_default.close(9);
		}

		/// <summary>
		/// Runs on every insert, update and delete. It stamps the update user with the current
		/// login and the update date with the server clock, and marks both as not null.
		/// </summary>
		protected void AfterConfirm0W89( )
		{
			/* After Confirm Rules */
			GXt_char1 = A480AppTypePrmMemPrmUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A480AppTypePrmMemPrmUpdUser = GXt_char1;
			n480AppTypePrmMemPrmUpdUser = false;
			A479AppTypePrmMemPrmUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n479AppTypePrmMemPrmUpdDate = false;
		}

		protected void BeforeInsert0W89( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate0W89( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete0W89( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete0W89( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate0W89( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes0W89( )
		{
		}

		protected void AddRow0W89( )
		{
			VarsToRow89( bcAppTypePrmMemPrm) ;
		}

		protected void ReadRow0W89( )
		{
			RowToVars89( bcAppTypePrmMemPrm, 1) ;
		}

		/// <summary>
		/// Resets only the non-key fields: update fields blank or MinValue, creation fields to now
		/// and the current login. The Z audit values are cleared so the snapshot no longer
		/// describes any stored row.
		/// </summary>
		protected void InitializeNonKey0W89( )
		{
			A480AppTypePrmMemPrmUpdUser = "";
			n480AppTypePrmMemPrmUpdUser = false;
			A479AppTypePrmMemPrmUpdDate = DateTime.MinValue;
			n479AppTypePrmMemPrmUpdDate = false;
			A477AppTypePrmMemPrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n477AppTypePrmMemPrmCreDate = false;
			A478AppTypePrmMemPrmCreUser = new usergetlogin(context).executeUdp( );
			n478AppTypePrmMemPrmCreUser = false;
			Z480AppTypePrmMemPrmUpdUser = "";
			Z479AppTypePrmMemPrmUpdDate = DateTime.MinValue;
			Z477AppTypePrmMemPrmCreDate = DateTime.MinValue;
			Z478AppTypePrmMemPrmCreUser = "";
		}

		/// <summary>
		/// Zeros all four key parts, then resets the non-key fields.
		/// </summary>
		protected void InitAll0W89( )
		{
			A1RepId = 0;
			A328AppTypeId = 0;
			A337AppTypePrmMemPrmParId = 0;
			A338AppTypePrmMemPrmChiId = 0;
			InitializeNonKey0W89( ) ;
		}

		/// <summary>
		/// Restores the creation defaults that initialize captured in the i fields.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A478AppTypePrmMemPrmCreUser = i478AppTypePrmMemPrmCreUser;
			n478AppTypePrmMemPrmCreUser = false;
			A477AppTypePrmMemPrmCreDate = i477AppTypePrmMemPrmCreDate;
			n477AppTypePrmMemPrmCreDate = false;
		}

		/// <summary>
		/// Writes current values, Z snapshots and null flags into the SDT. Each null flag becomes 1
		/// for true and 0 for false, and the mode is written both first and last.
		/// </summary>
		public void VarsToRow89( SdtAppTypePrmMemPrm obj89 )
		{
			obj89.gxTpr_Mode = Gx_mode;
			obj89.gxTpr_Apptypeprmmemprmupduser = A480AppTypePrmMemPrmUpdUser;
			obj89.gxTpr_Apptypeprmmemprmupddate = A479AppTypePrmMemPrmUpdDate;
			obj89.gxTpr_Apptypeprmmemprmcredate = A477AppTypePrmMemPrmCreDate;
			obj89.gxTpr_Apptypeprmmemprmcreuser = A478AppTypePrmMemPrmCreUser;
			obj89.gxTpr_Repid = A1RepId;
			obj89.gxTpr_Apptypeid = A328AppTypeId;
			obj89.gxTpr_Apptypeprmmemprmparid = A337AppTypePrmMemPrmParId;
			obj89.gxTpr_Apptypeprmmemprmchiid = A338AppTypePrmMemPrmChiId;
			obj89.gxTpr_Repid_Z = Z1RepId;
			obj89.gxTpr_Apptypeid_Z = Z328AppTypeId;
			obj89.gxTpr_Apptypeprmmemprmparid_Z = Z337AppTypePrmMemPrmParId;
			obj89.gxTpr_Apptypeprmmemprmchiid_Z = Z338AppTypePrmMemPrmChiId;
			obj89.gxTpr_Apptypeprmmemprmcredate_Z = Z477AppTypePrmMemPrmCreDate;
			obj89.gxTpr_Apptypeprmmemprmcreuser_Z = Z478AppTypePrmMemPrmCreUser;
			obj89.gxTpr_Apptypeprmmemprmupddate_Z = Z479AppTypePrmMemPrmUpdDate;
			obj89.gxTpr_Apptypeprmmemprmupduser_Z = Z480AppTypePrmMemPrmUpdUser;
			obj89.gxTpr_Apptypeprmmemprmcredate_N = (short)(Convert.ToInt16(n477AppTypePrmMemPrmCreDate));
			obj89.gxTpr_Apptypeprmmemprmcreuser_N = (short)(Convert.ToInt16(n478AppTypePrmMemPrmCreUser));
			obj89.gxTpr_Apptypeprmmemprmupddate_N = (short)(Convert.ToInt16(n479AppTypePrmMemPrmUpdDate));
			obj89.gxTpr_Apptypeprmmemprmupduser_N = (short)(Convert.ToInt16(n480AppTypePrmMemPrmUpdUser));
			obj89.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Copies only the four key parts into the SDT.
		/// </summary>
		public void KeyVarsToRow89( SdtAppTypePrmMemPrm obj89 )
		{
			obj89.gxTpr_Repid = A1RepId;
			obj89.gxTpr_Apptypeid = A328AppTypeId;
			obj89.gxTpr_Apptypeprmmemprmparid = A337AppTypePrmMemPrmParId;
			obj89.gxTpr_Apptypeprmmemprmchiid = A338AppTypePrmMemPrmChiId;
		}

		/// <summary>
		/// Pulls the SDT into the fields. forceLoad 1 also takes the audit columns; Load, Save and
		/// Check pass 0, which keeps the fields' own audit values. Keys, Z snapshots and null flags
		/// are always taken.
		/// </summary>
		public void RowToVars89( SdtAppTypePrmMemPrm obj89 ,
		                         int forceLoad )
		{
			Gx_mode = obj89.gxTpr_Mode;
			if ( ( forceLoad == 1 ) )
			{
				A480AppTypePrmMemPrmUpdUser = obj89.gxTpr_Apptypeprmmemprmupduser;
				n480AppTypePrmMemPrmUpdUser = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A479AppTypePrmMemPrmUpdDate = obj89.gxTpr_Apptypeprmmemprmupddate;
				n479AppTypePrmMemPrmUpdDate = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A477AppTypePrmMemPrmCreDate = obj89.gxTpr_Apptypeprmmemprmcredate;
				n477AppTypePrmMemPrmCreDate = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A478AppTypePrmMemPrmCreUser = obj89.gxTpr_Apptypeprmmemprmcreuser;
				n478AppTypePrmMemPrmCreUser = false;
			}
			A1RepId = obj89.gxTpr_Repid;
			A328AppTypeId = obj89.gxTpr_Apptypeid;
			A337AppTypePrmMemPrmParId = obj89.gxTpr_Apptypeprmmemprmparid;
			A338AppTypePrmMemPrmChiId = obj89.gxTpr_Apptypeprmmemprmchiid;
			Z1RepId = obj89.gxTpr_Repid_Z;
			Z328AppTypeId = obj89.gxTpr_Apptypeid_Z;
			Z337AppTypePrmMemPrmParId = obj89.gxTpr_Apptypeprmmemprmparid_Z;
			Z338AppTypePrmMemPrmChiId = obj89.gxTpr_Apptypeprmmemprmchiid_Z;
			Z477AppTypePrmMemPrmCreDate = obj89.gxTpr_Apptypeprmmemprmcredate_Z;
			Z478AppTypePrmMemPrmCreUser = obj89.gxTpr_Apptypeprmmemprmcreuser_Z;
			Z479AppTypePrmMemPrmUpdDate = obj89.gxTpr_Apptypeprmmemprmupddate_Z;
			Z480AppTypePrmMemPrmUpdUser = obj89.gxTpr_Apptypeprmmemprmupduser_Z;
			// These assignments override the false flags set in the forceLoad branches, so the
			// SDT's null flags always win. Any nonzero short becomes true.
			n477AppTypePrmMemPrmCreDate = (bool)(Convert.ToBoolean(obj89.gxTpr_Apptypeprmmemprmcredate_N));
			n478AppTypePrmMemPrmCreUser = (bool)(Convert.ToBoolean(obj89.gxTpr_Apptypeprmmemprmcreuser_N));
			n479AppTypePrmMemPrmUpdDate = (bool)(Convert.ToBoolean(obj89.gxTpr_Apptypeprmmemprmupddate_N));
			n480AppTypePrmMemPrmUpdUser = (bool)(Convert.ToBoolean(obj89.gxTpr_Apptypeprmmemprmupduser_N));
			Gx_mode = obj89.gxTpr_Mode;
		}

		/// <summary>
		/// Loads by explicit key. Array positions 0 to 3 hold RepId (int), application type id,
		/// parent id and child id (long each). Messages go to the local list until the caller's
		/// list is restored at the end.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			A328AppTypeId = (long)getParm(obj,1);
			A337AppTypePrmMemPrmParId = (long)getParm(obj,2);
			A338AppTypePrmMemPrmChiId = (long)getParm(obj,3);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0W89( ) ;
			ScanKeyStart0W89( ) ;
			// On a miss the mode becomes INS and both references are checked, but the call still
			// ends with PrimaryKeyNotFound and AnyError 1.
			if ( RcdFound89 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000W12 */
				pr_default.execute(10, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Parent'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC000W13 */
				pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId, A338AppTypePrmMemPrmChiId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Child'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(11);
			}
			else
			{
				// On a hit the mode becomes UPD and the key snapshot equals the loaded key, so
				// Save treats the key as unchanged.
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				Z337AppTypePrmMemPrmParId = A337AppTypePrmMemPrmParId;
				Z338AppTypePrmMemPrmChiId = A338AppTypePrmMemPrmChiId;
			}
			ZM0W89( -5) ;
			OnLoadActions0W89( ) ;
			// The SDT receives the loaded row, or the defaults set by InitializeNonKey0W89 on a
			// miss, before cursor 9 is closed.
			AddRow0W89( ) ;
			ScanKeyEnd0W89( ) ;
			if ( RcdFound89 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the attached SDT (forceLoad 0), and the
		/// non-key fields are not reset before the scan.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars89( bcAppTypePrmMemPrm, 0) ;
			ScanKeyStart0W89( ) ;
			if ( RcdFound89 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000W12 */
				pr_default.execute(10, new Object[] {A1RepId, A328AppTypeId, A337AppTypePrmMemPrmParId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Parent'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC000W13 */
				pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId, A338AppTypePrmMemPrmChiId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Child'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(11);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				Z337AppTypePrmMemPrmParId = A337AppTypePrmMemPrmParId;
				Z338AppTypePrmMemPrmChiId = A338AppTypePrmMemPrmChiId;
			}
			ZM0W89( -5) ;
			OnLoadActions0W89( ) ;
			AddRow0W89( ) ;
			ScanKeyEnd0W89( ) ;
			if ( RcdFound89 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Decides the write from the mode, from whether the key exists and from whether the key
		/// differs from Z. INS always inserts, and a duplicate is caught by the insert status. Z
		/// lets the code see a key that was changed after loading; for example, key (1,10,20,30) in
		/// UPD mode with Z (1,10,20,31) is refused.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars89( bcAppTypePrmMemPrm, 0) ;
			nKeyPressed = 1;
			GetKey0W89( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert0W89( ) ;
			}
			else
			{
				if ( RcdFound89 == 1 )
				{
					// A changed key on an existing row is refused, and the fields are put back to
					// the Z key so the SDT does not carry the edited key.
					if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A337AppTypePrmMemPrmParId != Z337AppTypePrmMemPrmParId ) || ( A338AppTypePrmMemPrmChiId != Z338AppTypePrmMemPrmChiId ) )
					{
						A1RepId = Z1RepId;
						A328AppTypeId = Z328AppTypeId;
						A337AppTypePrmMemPrmParId = Z337AppTypePrmMemPrmParId;
						A338AppTypePrmMemPrmChiId = Z338AppTypePrmMemPrmChiId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						delete( ) ;
						// AfterTrn also runs at the end of Save. Because AfterTrn resets trnEnded,
						// that second call does nothing.
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update0W89( ) ;
					}
				}
				else
				{
					// Deleting a missing row is refused.
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A337AppTypePrmMemPrmParId != Z337AppTypePrmMemPrmParId ) || ( A338AppTypePrmMemPrmChiId != Z338AppTypePrmMemPrmChiId ) )
					{
						// A missing key that differs from Z is a new row unless the mode is UPD,
						// which requires the row to exist.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0W89( ) ;
						}
					}
					else
					{
						// The same key as loaded but no longer stored means the row was deleted
						// meanwhile; UPD fails, other modes insert.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							/* Insert record */
							Insert0W89( ) ;
						}
					}
				}
			}
			// Writing back to the SDT passes the final mode and values (for example UPD after an
			// insert) to the caller.
			AfterTrn( ) ;
			VarsToRow89( bcAppTypePrmMemPrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Runs the same decision as Save through the _Check methods, so nothing is written. Unlike
		/// Save, INS on an existing key is refused here by GetKey0W89.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars89( bcAppTypePrmMemPrm, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0W89( ) ;
			if ( RcdFound89 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A337AppTypePrmMemPrmParId != Z337AppTypePrmMemPrmParId ) || ( A338AppTypePrmMemPrmChiId != Z338AppTypePrmMemPrmChiId ) )
				{
					A1RepId = Z1RepId;
					A328AppTypeId = Z328AppTypeId;
					A337AppTypePrmMemPrmParId = Z337AppTypePrmMemPrmParId;
					A338AppTypePrmMemPrmChiId = Z338AppTypePrmMemPrmChiId;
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
				if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A337AppTypePrmMemPrmParId != Z337AppTypePrmMemPrmParId ) || ( A338AppTypePrmMemPrmChiId != Z338AppTypePrmMemPrmChiId ) )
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
			// Closes the lookup cursors and rolls back the named data stores, so no work done by
			// the check persists.
			pr_default.close(1);
			pr_default.close(10);
			pr_default.close(11);
			context.RollbackDataStores( "AppTypePrmMemPrm_BC");
			VarsToRow89( bcAppTypePrmMemPrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Collapses AnyError to 0 or 1 for callers.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		/// <summary>
		/// Returns the local list, which holds only the messages of the latest Load, LoadKey, Save
		/// or Check, because each clears it first.
		/// </summary>
		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Takes the mode from the SDT and syncs the internal field with it.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcAppTypePrmMemPrm.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Keeps the internal mode and the SDT's mode equal.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcAppTypePrmMemPrm.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Attaches a new SDT and defaults a blank mode to INS. sdtToBc 1 writes the fields into
		/// the SDT (VarsToRow89); any other value reads the SDT into the fields with forceLoad 1.
		/// Passing the already attached SDT only defaults its mode.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			if ( sdt != bcAppTypePrmMemPrm )
			{
				bcAppTypePrmMemPrm = (SdtAppTypePrmMemPrm)(sdt);
				if ( StringUtil.StrCmp(bcAppTypePrmMemPrm.gxTpr_Mode, "") == 0 )
				{
					bcAppTypePrmMemPrm.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow89( bcAppTypePrmMemPrm) ;
				}
				else
				{
					RowToVars89( bcAppTypePrmMemPrm, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcAppTypePrmMemPrm.gxTpr_Mode, "") == 0 )
				{
					bcAppTypePrmMemPrm.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Re-reads every field from the attached SDT, including the audit columns.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars89( bcAppTypePrmMemPrm, 1) ;
		}

		public SdtAppTypePrmMemPrm AppTypePrmMemPrm_BC
		{
			get {
				return bcAppTypePrmMemPrm ;
			}

		}

		/// <summary>
		/// createObjects is empty, so this step amounts to running initialize.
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
		/// Closes the cursors that Check also closes, and closes the connections only when this
		/// instance owns its context.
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
			pr_default.close(10);
			pr_default.close(11);
		}

		/// <summary>
		/// Resets every field and allocates a one-element result buffer for each cursor, since each
		/// read fills position 0.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z480AppTypePrmMemPrmUpdUser = "";
			A480AppTypePrmMemPrmUpdUser = "";
			Z479AppTypePrmMemPrmUpdDate = (DateTime)(DateTime.MinValue);
			A479AppTypePrmMemPrmUpdDate = (DateTime)(DateTime.MinValue);
			Z477AppTypePrmMemPrmCreDate = (DateTime)(DateTime.MinValue);
			A477AppTypePrmMemPrmCreDate = (DateTime)(DateTime.MinValue);
			Z478AppTypePrmMemPrmCreUser = "";
			A478AppTypePrmMemPrmCreUser = "";
			BC000W6_A480AppTypePrmMemPrmUpdUser = new string[] {""} ;
			BC000W6_n480AppTypePrmMemPrmUpdUser = new bool[] {false} ;
			BC000W6_A479AppTypePrmMemPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000W6_n479AppTypePrmMemPrmUpdDate = new bool[] {false} ;
			BC000W6_A477AppTypePrmMemPrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000W6_n477AppTypePrmMemPrmCreDate = new bool[] {false} ;
			BC000W6_A478AppTypePrmMemPrmCreUser = new string[] {""} ;
			BC000W6_n478AppTypePrmMemPrmCreUser = new bool[] {false} ;
			BC000W6_A1RepId = new int[1] ;
			BC000W6_A328AppTypeId = new long[1] ;
			BC000W6_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000W6_A338AppTypePrmMemPrmChiId = new long[1] ;
			BC000W4_A1RepId = new int[1] ;
			BC000W5_A1RepId = new int[1] ;
			BC000W7_A1RepId = new int[1] ;
			BC000W7_A328AppTypeId = new long[1] ;
			BC000W7_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000W7_A338AppTypePrmMemPrmChiId = new long[1] ;
			BC000W3_A480AppTypePrmMemPrmUpdUser = new string[] {""} ;
			BC000W3_n480AppTypePrmMemPrmUpdUser = new bool[] {false} ;
			BC000W3_A479AppTypePrmMemPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000W3_n479AppTypePrmMemPrmUpdDate = new bool[] {false} ;
			BC000W3_A477AppTypePrmMemPrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000W3_n477AppTypePrmMemPrmCreDate = new bool[] {false} ;
			BC000W3_A478AppTypePrmMemPrmCreUser = new string[] {""} ;
			BC000W3_n478AppTypePrmMemPrmCreUser = new bool[] {false} ;
			BC000W3_A1RepId = new int[1] ;
			BC000W3_A328AppTypeId = new long[1] ;
			BC000W3_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000W3_A338AppTypePrmMemPrmChiId = new long[1] ;
			sMode89 = "";
			BC000W2_A480AppTypePrmMemPrmUpdUser = new string[] {""} ;
			BC000W2_n480AppTypePrmMemPrmUpdUser = new bool[] {false} ;
			BC000W2_A479AppTypePrmMemPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000W2_n479AppTypePrmMemPrmUpdDate = new bool[] {false} ;
			BC000W2_A477AppTypePrmMemPrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000W2_n477AppTypePrmMemPrmCreDate = new bool[] {false} ;
			BC000W2_A478AppTypePrmMemPrmCreUser = new string[] {""} ;
			BC000W2_n478AppTypePrmMemPrmCreUser = new bool[] {false} ;
			BC000W2_A1RepId = new int[1] ;
			BC000W2_A328AppTypeId = new long[1] ;
			BC000W2_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000W2_A338AppTypePrmMemPrmChiId = new long[1] ;
			BC000W11_A480AppTypePrmMemPrmUpdUser = new string[] {""} ;
			BC000W11_n480AppTypePrmMemPrmUpdUser = new bool[] {false} ;
			BC000W11_A479AppTypePrmMemPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000W11_n479AppTypePrmMemPrmUpdDate = new bool[] {false} ;
			BC000W11_A477AppTypePrmMemPrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000W11_n477AppTypePrmMemPrmCreDate = new bool[] {false} ;
			BC000W11_A478AppTypePrmMemPrmCreUser = new string[] {""} ;
			BC000W11_n478AppTypePrmMemPrmCreUser = new bool[] {false} ;
			BC000W11_A1RepId = new int[1] ;
			BC000W11_A328AppTypeId = new long[1] ;
			BC000W11_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000W11_A338AppTypePrmMemPrmChiId = new long[1] ;
			GXt_char1 = "";
			i478AppTypePrmMemPrmCreUser = "";
			i477AppTypePrmMemPrmCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC000W12_A1RepId = new int[1] ;
			BC000W13_A1RepId = new int[1] ;
			// The position of each buffer group in this array is the cursor index used in execute
			// and close. Positions: 0 concurrency read, 1 read by key, 2 and 3 parent and child
			// checks, 4 reload, 5 key existence, 6 to 8 insert, update and delete (no result
			// columns), 9 key scan, 10 and 11 the reference checks of Load. Reordering the array
			// breaks every call that uses these indices.
			pr_default = new DataStoreProvider(context, new apptypeprmmemprm_bc__default(),
				new Object[][] {
					new Object[] {
					BC000W2_A480AppTypePrmMemPrmUpdUser, BC000W2_n480AppTypePrmMemPrmUpdUser, BC000W2_A479AppTypePrmMemPrmUpdDate, BC000W2_n479AppTypePrmMemPrmUpdDate, BC000W2_A477AppTypePrmMemPrmCreDate, BC000W2_n477AppTypePrmMemPrmCreDate, BC000W2_A478AppTypePrmMemPrmCreUser, BC000W2_n478AppTypePrmMemPrmCreUser, BC000W2_A1RepId, BC000W2_A328AppTypeId,
					BC000W2_A337AppTypePrmMemPrmParId, BC000W2_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000W3_A480AppTypePrmMemPrmUpdUser, BC000W3_n480AppTypePrmMemPrmUpdUser, BC000W3_A479AppTypePrmMemPrmUpdDate, BC000W3_n479AppTypePrmMemPrmUpdDate, BC000W3_A477AppTypePrmMemPrmCreDate, BC000W3_n477AppTypePrmMemPrmCreDate, BC000W3_A478AppTypePrmMemPrmCreUser, BC000W3_n478AppTypePrmMemPrmCreUser, BC000W3_A1RepId, BC000W3_A328AppTypeId,
					BC000W3_A337AppTypePrmMemPrmParId, BC000W3_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000W4_A1RepId
					}
					, new Object[] {
					BC000W5_A1RepId
					}
					, new Object[] {
					BC000W6_A480AppTypePrmMemPrmUpdUser, BC000W6_n480AppTypePrmMemPrmUpdUser, BC000W6_A479AppTypePrmMemPrmUpdDate, BC000W6_n479AppTypePrmMemPrmUpdDate, BC000W6_A477AppTypePrmMemPrmCreDate, BC000W6_n477AppTypePrmMemPrmCreDate, BC000W6_A478AppTypePrmMemPrmCreUser, BC000W6_n478AppTypePrmMemPrmCreUser, BC000W6_A1RepId, BC000W6_A328AppTypeId,
					BC000W6_A337AppTypePrmMemPrmParId, BC000W6_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000W7_A1RepId, BC000W7_A328AppTypeId, BC000W7_A337AppTypePrmMemPrmParId, BC000W7_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000W11_A480AppTypePrmMemPrmUpdUser, BC000W11_n480AppTypePrmMemPrmUpdUser, BC000W11_A479AppTypePrmMemPrmUpdDate, BC000W11_n479AppTypePrmMemPrmUpdDate, BC000W11_A477AppTypePrmMemPrmCreDate, BC000W11_n477AppTypePrmMemPrmCreDate, BC000W11_A478AppTypePrmMemPrmCreUser, BC000W11_n478AppTypePrmMemPrmCreUser, BC000W11_A1RepId, BC000W11_A328AppTypeId,
					BC000W11_A337AppTypePrmMemPrmParId, BC000W11_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000W12_A1RepId
					}
					, new Object[] {
					BC000W13_A1RepId
					}
				}
			);
			// Creation defaults go into the current, snapshot and i fields; StandaloneModalInsert
			// later restores the i values.
			Z477AppTypePrmMemPrmCreDate = DateTimeUtil.ServerNow(context, "DEFAULT");
			n477AppTypePrmMemPrmCreDate = false;
			A477AppTypePrmMemPrmCreDate = DateTimeUtil.ServerNow(context, "DEFAULT");
			n477AppTypePrmMemPrmCreDate = false;
			i477AppTypePrmMemPrmCreDate = DateTimeUtil.ServerNow(context, "DEFAULT");
			n477AppTypePrmMemPrmCreDate = false;
			Z478AppTypePrmMemPrmCreUser = new usergetlogin(context).executeUdp( );
			n478AppTypePrmMemPrmCreUser = false;
			A478AppTypePrmMemPrmCreUser = new usergetlogin(context).executeUdp( );
			n478AppTypePrmMemPrmCreUser = false;
			i478AppTypePrmMemPrmCreUser = new usergetlogin(context).executeUdp( );
			n478AppTypePrmMemPrmCreUser = false;
			// INITTRN and the Start event E120W2 have empty bodies; standaloneNotModal then sets
			// Gx_BScreen to 0 so the insert defaults can apply.
			INITTRN();
			/* Execute Start event if defined. */
			/* Execute user event: Start */
			E120W2 ();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// 1 while a Save is in progress; CONFIRM_0W0 sets it only without errors, and insert_Check
		/// clears it again.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Single error flag; every step checks it before continuing, and Load, LoadKey, Save and
		/// Check reset it at their start.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the latest key lookup or scan found a row, otherwise 0.
		/// </summary>
		private short RcdFound89 ;
		/// <summary>
		/// Set by EndLevel0W89 on success and consumed by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z fields hold the values as last read and serve both key-change detection and the
		/// concurrency check.
		/// </summary>
		private int Z1RepId ;
		private int A1RepId ;
		private long Z328AppTypeId ;
		private long A328AppTypeId ;
		private long Z337AppTypePrmMemPrmParId ;
		private long A337AppTypePrmMemPrmParId ;
		private long Z338AppTypePrmMemPrmChiId ;
		private long A338AppTypePrmMemPrmChiId ;
		private String scmdbuf ;
		private String PreviousTooltip ;
		private String PreviousCaption ;
		/// <summary>
		/// One of INS, UPD, DLT, or DSP while rows are loaded; "" right after initialize.
		/// </summary>
		private String Gx_mode ;
		/// <summary>
		/// Holds the caller's mode while it is temporarily swapped to DSP or DLT.
		/// </summary>
		private String sMode89 ;
		/// <summary>
		/// Temporary out argument for usergetlogin.
		/// </summary>
		private String GXt_char1 ;
		private DateTime Z479AppTypePrmMemPrmUpdDate ;
		private DateTime A479AppTypePrmMemPrmUpdDate ;
		private DateTime Z477AppTypePrmMemPrmCreDate ;
		private DateTime A477AppTypePrmMemPrmCreDate ;
		/// <summary>
		/// Creation defaults captured in initialize and restored by StandaloneModalInsert.
		/// </summary>
		private DateTime i477AppTypePrmMemPrmCreDate ;
		/// <summary>
		/// True marks the column as null for the insert and update statements, which receive each
		/// flag just before its value.
		/// </summary>
		private bool n478AppTypePrmMemPrmCreUser ;
		private bool n477AppTypePrmMemPrmCreDate ;
		private bool n480AppTypePrmMemPrmUpdUser ;
		private bool n479AppTypePrmMemPrmUpdDate ;
		private String Z480AppTypePrmMemPrmUpdUser ;
		private String A480AppTypePrmMemPrmUpdUser ;
		private String Z478AppTypePrmMemPrmCreUser ;
		private String A478AppTypePrmMemPrmCreUser ;
		private String i478AppTypePrmMemPrmCreUser ;
		/// <summary>
		/// The attached SDT; RowToVars89 and VarsToRow89 move data between it and the fields.
		/// </summary>
		private SdtAppTypePrmMemPrm bcAppTypePrmMemPrm ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs every statement by cursor index; built in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers filled by cursor 4; the other BC000W groups serve the cursor at
		/// their position in the provider array.
		/// </summary>
		private String[] BC000W6_A480AppTypePrmMemPrmUpdUser ;
		private bool[] BC000W6_n480AppTypePrmMemPrmUpdUser ;
		private DateTime[] BC000W6_A479AppTypePrmMemPrmUpdDate ;
		private bool[] BC000W6_n479AppTypePrmMemPrmUpdDate ;
		private DateTime[] BC000W6_A477AppTypePrmMemPrmCreDate ;
		private bool[] BC000W6_n477AppTypePrmMemPrmCreDate ;
		private String[] BC000W6_A478AppTypePrmMemPrmCreUser ;
		private bool[] BC000W6_n478AppTypePrmMemPrmCreUser ;
		private int[] BC000W6_A1RepId ;
		private long[] BC000W6_A328AppTypeId ;
		private long[] BC000W6_A337AppTypePrmMemPrmParId ;
		private long[] BC000W6_A338AppTypePrmMemPrmChiId ;
		private int[] BC000W4_A1RepId ;
		private int[] BC000W5_A1RepId ;
		private int[] BC000W7_A1RepId ;
		private long[] BC000W7_A328AppTypeId ;
		private long[] BC000W7_A337AppTypePrmMemPrmParId ;
		private long[] BC000W7_A338AppTypePrmMemPrmChiId ;
		private String[] BC000W3_A480AppTypePrmMemPrmUpdUser ;
		private bool[] BC000W3_n480AppTypePrmMemPrmUpdUser ;
		private DateTime[] BC000W3_A479AppTypePrmMemPrmUpdDate ;
		private bool[] BC000W3_n479AppTypePrmMemPrmUpdDate ;
		private DateTime[] BC000W3_A477AppTypePrmMemPrmCreDate ;
		private bool[] BC000W3_n477AppTypePrmMemPrmCreDate ;
		private String[] BC000W3_A478AppTypePrmMemPrmCreUser ;
		private bool[] BC000W3_n478AppTypePrmMemPrmCreUser ;
		private int[] BC000W3_A1RepId ;
		private long[] BC000W3_A328AppTypeId ;
		private long[] BC000W3_A337AppTypePrmMemPrmParId ;
		private long[] BC000W3_A338AppTypePrmMemPrmChiId ;
		private String[] BC000W2_A480AppTypePrmMemPrmUpdUser ;
		private bool[] BC000W2_n480AppTypePrmMemPrmUpdUser ;
		private DateTime[] BC000W2_A479AppTypePrmMemPrmUpdDate ;
		private bool[] BC000W2_n479AppTypePrmMemPrmUpdDate ;
		private DateTime[] BC000W2_A477AppTypePrmMemPrmCreDate ;
		private bool[] BC000W2_n477AppTypePrmMemPrmCreDate ;
		private String[] BC000W2_A478AppTypePrmMemPrmCreUser ;
		private bool[] BC000W2_n478AppTypePrmMemPrmCreUser ;
		private int[] BC000W2_A1RepId ;
		private long[] BC000W2_A328AppTypeId ;
		private long[] BC000W2_A337AppTypePrmMemPrmParId ;
		private long[] BC000W2_A338AppTypePrmMemPrmChiId ;
		private String[] BC000W11_A480AppTypePrmMemPrmUpdUser ;
		private bool[] BC000W11_n480AppTypePrmMemPrmUpdUser ;
		private DateTime[] BC000W11_A479AppTypePrmMemPrmUpdDate ;
		private bool[] BC000W11_n479AppTypePrmMemPrmUpdDate ;
		private DateTime[] BC000W11_A477AppTypePrmMemPrmCreDate ;
		private bool[] BC000W11_n477AppTypePrmMemPrmCreDate ;
		private String[] BC000W11_A478AppTypePrmMemPrmCreUser ;
		private bool[] BC000W11_n478AppTypePrmMemPrmCreUser ;
		private int[] BC000W11_A1RepId ;
		private long[] BC000W11_A328AppTypeId ;
		private long[] BC000W11_A337AppTypePrmMemPrmParId ;
		private long[] BC000W11_A338AppTypePrmMemPrmChiId ;
		/// <summary>
		/// The caller's message list, saved while LclMsgLst is active and restored at the end of
		/// each public call.
		/// </summary>
		private msglist BackMsgLst;
		private msglist LclMsgLst;
		private int[] BC000W12_A1RepId ;
		private int[] BC000W13_A1RepId ;
	}

}
