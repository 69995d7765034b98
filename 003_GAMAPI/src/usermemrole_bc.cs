/*
 * Loads, validates and saves one row keyed by user id, repository id and role id, and exchanges
 * its values with a SdtUserMemRole object. The public entry points (LoadKey, Load, Save, Check)
 * send messages to a local list, copy the SDT into the A-, Z- and n-fields with RowToVars82, probe
 * the key through the numbered pr_default cursors, and then branch on Gx_mode (INS, UPD, DLT) and
 * on whether the row exists. Inserts and updates check both foreign keys, updates and deletes
 * compare audit columns against the Z snapshot, and all three stamp the update user and date
 * before writing. Results go back to the SDT through VarsToRow82, while AnyError and LclMsgLst
 * carry the outcome to Errors and GetMessages. Check runs the same decisions without writing and
 * then rolls back the data stores.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// usermemrole_bc
    /// <remarks>This class is generated from usermemrole_bc</remarks>
    /// </summary>
	public class usermemrole_bc : GXHttpHandler, IGxSilentTrn
   	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain is true, so cleanup later
		/// closes this context's connections.
		/// </summary>
		public usermemrole_bc( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore( "Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves that context's
		/// connections open for the caller.
		/// </summary>
		public usermemrole_bc(IGxContext context)
		{
			this.context = context;
			IsMain = false;
         dsDefault = context.GetDataStore( "Default");;
		}

		protected void INITTRN( )
		{
		}

		#region ITransactionContext Members


		/// <summary>
		/// Reads the SDT into the fields with forceLoad 1, resets the non-key fields to their
		/// defaults (creation date from the server clock, creation user from usergetlogin), applies
		/// the insert defaults and writes everything back. Gx_mode becomes INS only after
		/// AddRow0882 has copied the fields out, so the SDT keeps the mode it came in with.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0882( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0882( ) ;
			standaloneModal( ) ;
			AddRow0882( );
			Gx_mode = "INS";
		}

		/// <summary>
		/// Acts only when EndLevel0882 set trnEnded to 1, which means the last operation ended with
		/// AnyError 0. After a successful insert it copies the key into the Z fields and switches
		/// the mode to UPD. Example: Save in INS with key (5, 1, 2) succeeds, Z becomes (5, 1, 2),
		/// the mode becomes UPD, and the next Save of the same key takes the update branch.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11082 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z38UserId = A38UserId;
					Z1RepId = A1RepId;
					Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
					SetMode( "UPD") ;
				}
			}
		}

		public override string ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return (GeneXus.Utils.GxContentInfo)null ;
		}

		/// <summary>
		/// Reports success without doing any work.
		/// </summary>
		public bool Reindex( )
		{
			return true ;
		}

		#endregion

		/// <summary>
		/// CONFIRM_080
		/// </summary>
		protected void CONFIRM_080( )
		{
			// Runs the write-time checks without writing. DLT looks for referencing rows; every
			// other mode checks both foreign keys. IsConfirmed becomes 1 only when no check raised
			// AnyError.
			BeforeValidate0882( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0882( ) ;
				}
				else
				{
					CheckExtendedTable0882( ) ;
					if ( AnyError == 0 )
					{
						ZM0882( 7) ;
						ZM0882( 8) ;
					}
					CloseExtendedTableCursors0882( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E12082( )
		{
		}

		protected void E11082( )
		{
			/* After Trn Routine */
		}

		/// <summary>
		/// Copies current values into the Z snapshot. GX_JID 6 or 0 copies the four audit fields;
		/// -6 also copies the three key parts. Insert0882 passes 0, getByPrimaryKey passes 6, and
		/// every row load passes -6.
		/// </summary>
		protected void ZM0882( short GX_JID )
		{
			if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
			{
				Z375UserMemRoleUpdUser = A375UserMemRoleUpdUser;
				Z374UserMemRoleUpdDate = A374UserMemRoleUpdDate;
				Z372UserMemRoleCreDate = A372UserMemRoleCreDate;
				Z373UserMemRoleCreUser = A373UserMemRoleCreUser;
			}
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
			{
			}
			// Copying the key here makes the Z key equal the loaded key, which Save and Check
			// later compare against to detect a changed key.
			if ( ( GX_JID == -6 ) )
			{
				Z375UserMemRoleUpdUser = A375UserMemRoleUpdUser;
				Z374UserMemRoleUpdDate = A374UserMemRoleUpdDate;
				Z372UserMemRoleCreDate = A372UserMemRoleCreDate;
				Z373UserMemRoleCreUser = A373UserMemRoleCreUser;
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
			}
		}

		protected void standaloneNotModal( )
		{
			// Gx_BScreen 0 is the condition standaloneModal needs before it applies its insert
			// defaults.
			Gx_BScreen = 0;
		}

		/// <summary>
		/// In INS mode only, fills in the creation user when it is blank after right-trimming and
		/// the creation date when it equals DateTime.MinValue. Values already present are kept.
		/// Example: A373 = "  " trims to "", so it is replaced by the usergetlogin result.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A38UserId) && ( Gx_BScreen == 0 ) )
			{
				A38UserId = 0;
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && String.IsNullOrEmpty(StringUtil.RTrim( A373UserMemRoleCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A373UserMemRoleCreUser;
				// GXt_char1 is scratch storage shared with AfterConfirm0882; the login comes back
				// through the out parameter.
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A373UserMemRoleCreUser = GXt_char1;
				n373UserMemRoleCreUser = false;
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && ( DateTime.MinValue == A372UserMemRoleCreDate ) && ( Gx_BScreen == 0 ) )
			{
				A372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n372UserMemRoleCreDate = false;
			}
		}

		/// <summary>
		/// Re-reads the audit columns by full key through cursor 4 and snapshots them with
		/// ZM0882(-6). On a miss it leaves the fields and RcdFound82 untouched, because the flag is
		/// set only on a hit.
		/// </summary>
		protected void Load0882( )
		{
			/* Using cursor BC00086 */
			pr_default.execute(4, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
			// Throughout this class a status of 101 is handled as "no row"; any other status
			// counts as a hit.
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound82 = 1;
				A375UserMemRoleUpdUser = BC00086_A375UserMemRoleUpdUser[0];
				n375UserMemRoleUpdUser = BC00086_n375UserMemRoleUpdUser[0];
				A374UserMemRoleUpdDate = BC00086_A374UserMemRoleUpdDate[0];
				n374UserMemRoleUpdDate = BC00086_n374UserMemRoleUpdDate[0];
				A372UserMemRoleCreDate = BC00086_A372UserMemRoleCreDate[0];
				n372UserMemRoleCreDate = BC00086_n372UserMemRoleCreDate[0];
				A373UserMemRoleCreUser = BC00086_A373UserMemRoleCreUser[0];
				n373UserMemRoleCreUser = BC00086_n373UserMemRoleCreUser[0];
				ZM0882( -6) ;
			}
			pr_default.close(4);
			OnLoadActions0882( ) ;
		}

		protected void OnLoadActions0882( )
		{
		}

		/// <summary>
		/// Reapplies the insert defaults, then runs both foreign-key probes. Cursor 2 takes
		/// (UserId, RepId) and reports against USERID; cursor 3 takes (RepId, RoleId) and reports
		/// against REPID. The second probe runs even when the first fails, so one call can add two
		/// messages. AnyError is only ever set to 1 here, never cleared.
		/// </summary>
		protected void CheckExtendedTable0882( )
		{
			standaloneModal( ) ;
			/* Using cursor BC00084 */
			pr_default.execute(2, new Object[] {A38UserId, A1RepId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC00085 */
			pr_default.execute(3, new Object[] {A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(3) == 101) )
			{
				GX_msglist.addItem("No matching 'User Role'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Called on every Insert, Update and confirm path, including when CheckExtendedTable0882
		/// was skipped because an earlier error had been raised.
		/// </summary>
		protected void CloseExtendedTableCursors0882( )
		{
			pr_default.close(2);
			pr_default.close(3);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Only tests whether the key exists through cursor 5. It loads no column values, so the A
		/// fields keep whatever the SDT supplied.
		/// </summary>
		protected void GetKey0882( )
		{
			/* Using cursor BC00087 */
			pr_default.execute(5, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound82 = 1;
			}
			else
			{
				RcdFound82 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Fetches the full row through cursor 1. ZM0882(6) runs before the A fields are
		/// overwritten, so the audit snapshot first holds the old values; Load0882 then replaces it
		/// with the re-read row's values through ZM0882(-6).
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00083 */
			pr_default.execute(1, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0882( 6) ;
				RcdFound82 = 1;
				A375UserMemRoleUpdUser = BC00083_A375UserMemRoleUpdUser[0];
				n375UserMemRoleUpdUser = BC00083_n375UserMemRoleUpdUser[0];
				A374UserMemRoleUpdDate = BC00083_A374UserMemRoleUpdDate[0];
				n374UserMemRoleUpdDate = BC00083_n374UserMemRoleUpdDate[0];
				A372UserMemRoleCreDate = BC00083_A372UserMemRoleCreDate[0];
				n372UserMemRoleCreDate = BC00083_n372UserMemRoleCreDate[0];
				A373UserMemRoleCreUser = BC00083_A373UserMemRoleCreUser[0];
				n373UserMemRoleCreUser = BC00083_n373UserMemRoleCreUser[0];
				A38UserId = BC00083_A38UserId[0];
				A1RepId = BC00083_A1RepId[0];
				A78UserMemRoleRoleId = BC00083_A78UserMemRoleRoleId[0];
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
				// Switching to DSP keeps standaloneModal's INS-only defaults from overwriting the
				// fetched creation user and date.
				sMode82 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0882( ) ;
				// This tests the shared AnyError, so an error raised before this call also makes
				// the row count as not found and resets its non-key fields.
				if ( AnyError == 1 )
				{
				RcdFound82 = 0;
				InitializeNonKey0882( ) ;
				}
				Gx_mode = sMode82;
			}
			else
			{
				// On a miss the non-key fields go back to defaults. standaloneModal runs under DSP
				// here and changes nothing.
				RcdFound82 = 0;
				InitializeNonKey0882( ) ;
				sMode82 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode82;
			}
			// Cursor 1 is closed on both the hit and the miss path.
			pr_default.close(1);
		}

		/// <summary>
		/// Chooses the mode from existence before loading. Example: key (9, 1, 4) absent gives INS;
		/// present gives UPD; either way getByPrimaryKey then fills the fields.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0882( ) ;
			if ( RcdFound82 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
			}
			getByPrimaryKey( );
		}

		/// <summary>
		/// IsConfirmed is reset after the confirm, so a Check never leaves the object in a
		/// confirmed state. update_Check and delete_Check delegate here, and CONFIRM_080 picks the
		/// branch from Gx_mode.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_080( ) ;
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
		#region Non Transactional routine

		/// <summary>
		/// Skipped in INS. Otherwise it re-reads the row by key through cursor 0. Status 103 is
		/// reported as RecordIsLocked; status 101, or any of the four audit columns differing from
		/// its Z value, is reported as RecordWasChanged. Example: the loaded Z374 is 10:00 but the
		/// stored update date is now 10:05, so the save fails. Cursor 0 stays open until
		/// EndLevel0882 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency0882( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC00082 */
				pr_default.execute(0, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRole"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					// The key columns are not compared because the row is selected by that key.
					// When the status is 101, the || stops before the stale buffer values are
					// read.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z375UserMemRoleUpdUser, BC00082_A375UserMemRoleUpdUser[0]) != 0 ) || ( Z374UserMemRoleUpdDate != BC00082_A374UserMemRoleUpdDate[0] ) || ( Z372UserMemRoleCreDate != BC00082_A372UserMemRoleCreDate[0] ) || ( StringUtil.StrCmp(Z373UserMemRoleCreUser, BC00082_A373UserMemRoleCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"UserMemRole"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Order: BeforeValidate hook, foreign-key probes, ZM0882(0) audit snapshot, concurrency
		/// check (a no-op while the mode is INS), AfterConfirm stamp, BeforeInsert hook, then the
		/// write through cursor 6. EndLevel0882 runs whenever the foreign keys passed.
		/// </summary>
		protected void Insert0882( )
		{
			BeforeValidate0882( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0882( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0882( 0) ;
				CheckOptimisticConcurrency0882( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0882( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0882( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC00088 */
							pr_default.execute(6, new Object[] {n375UserMemRoleUpdUser, A375UserMemRoleUpdUser, n374UserMemRoleUpdDate, A374UserMemRoleUpdDate, n372UserMemRoleCreDate, A372UserMemRoleCreDate, n373UserMemRoleCreUser, A373UserMemRoleCreUser, A38UserId, A1RepId, A78UserMemRoleRoleId});
							pr_default.close(6);
							// The table is marked updated in the smart cache before the status is
							// read, so this also happens when the insert reports a duplicate key.
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
							// The code reports status 1 from the insert cursor as
							// DuplicatePrimaryKey.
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
							// Reached only when BeforeInsert0882 raises an error.
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// After a failed concurrency check, the current stored values are reloaded
					// into the fields.
					Load0882( ) ;
				}
				EndLevel0882( ) ;
			}
			CloseExtendedTableCursors0882( ) ;
		}

		/// <summary>
		/// Same order as Insert0882 without the ZM0882(0) snapshot, writing through cursor 7. A
		/// successful update is followed by a re-read, so both the fields and the Z snapshot
		/// reflect the stored row.
		/// </summary>
		protected void Update0882( )
		{
			BeforeValidate0882( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0882( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0882( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0882( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0882( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC00089 */
							pr_default.execute(7, new Object[] {n375UserMemRoleUpdUser, A375UserMemRoleUpdUser, n374UserMemRoleUpdDate, A374UserMemRoleUpdDate, n372UserMemRoleCreDate, A372UserMemRoleCreDate, n373UserMemRoleCreUser, A373UserMemRoleCreUser, A38UserId, A1RepId, A78UserMemRoleRoleId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
							// A lock on the update also falls through to the GXM_unexp branch
							// below, so a locked row produces two messages.
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"UserMemRole"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0882( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Refreshing the Z snapshot here means a later update compares
									// against what was just written, not against the values loaded
									// before it.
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
				EndLevel0882( ) ;
			}
			CloseExtendedTableCursors0882( ) ;
		}

		protected void DeferredUpdate0882( )
		{
		}

		/// <summary>
		/// Forces DLT, runs the concurrency check, refuses the delete when referencing rows exist,
		/// stamps the update fields in memory and then deletes by key through cursor 8. No
		/// foreign-key probe runs on this path.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0882( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0882( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0882( ) ;
				AfterConfirm0882( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0882( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC000810 */
						pr_default.execute(8, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
						pr_default.close(8);
						dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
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
			// EndLevel0882 runs under DLT so that it closes cursor 0, which the concurrency check
			// opened; the previous mode is then restored.
			sMode82 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0882( ) ;
			Gx_mode = sMode82;
		}

		/// <summary>
		/// Cursor 9 takes the full key; finding any row blocks the delete with
		/// CannotDeleteReferencedRecord.
		/// </summary>
		protected void OnDeleteControls0882( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC000811 */
				pr_default.execute(9, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new Object[] {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
			}
		}

		/// <summary>
		/// Cursor 0 is opened only by the concurrency check, which runs only outside INS, so it is
		/// closed here only outside INS. On success trnEnded is set for AfterTrn; on error the
		/// context's wjLoc and nUserReturn are cleared.
		/// </summary>
		protected void EndLevel0882( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0882( ) ;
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
		/// Opens cursor 10 by full key and leaves it open for ScanKeyNext0882 and ScanKeyEnd0882.
		/// RcdFound82 is cleared first, so a miss reliably reports 0. On a hit every column is
		/// copied, the key included.
		/// </summary>
		public void ScanKeyStart0882( )
		{
			/* Using cursor BC000812 */
			pr_default.execute(10, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
			RcdFound82 = 0;
			if ( (pr_default.getStatus(10) != 101) )
			{
				RcdFound82 = 1;
				A375UserMemRoleUpdUser = BC000812_A375UserMemRoleUpdUser[0];
				n375UserMemRoleUpdUser = BC000812_n375UserMemRoleUpdUser[0];
				A374UserMemRoleUpdDate = BC000812_A374UserMemRoleUpdDate[0];
				n374UserMemRoleUpdDate = BC000812_n374UserMemRoleUpdDate[0];
				A372UserMemRoleCreDate = BC000812_A372UserMemRoleCreDate[0];
				n372UserMemRoleCreDate = BC000812_n372UserMemRoleCreDate[0];
				A373UserMemRoleCreUser = BC000812_A373UserMemRoleCreUser[0];
				n373UserMemRoleCreUser = BC000812_n373UserMemRoleCreUser[0];
				A38UserId = BC000812_A38UserId[0];
				A1RepId = BC000812_A1RepId[0];
				A78UserMemRoleRoleId = BC000812_A78UserMemRoleRoleId[0];
			}
		}

		/// <summary>
		/// Advances cursor 10 and copies the next row, if any, through ScanKeyLoad0882.
		/// </summary>
		protected void ScanKeyNext0882( )
		{
			pr_default.readNext(10);
			RcdFound82 = 0;
			ScanKeyLoad0882( ) ;
		}

		protected void ScanKeyLoad0882( )
		{
			sMode82 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(10) != 101) )
			{
				RcdFound82 = 1;
				A375UserMemRoleUpdUser = BC000812_A375UserMemRoleUpdUser[0];
				n375UserMemRoleUpdUser = BC000812_n375UserMemRoleUpdUser[0];
				A374UserMemRoleUpdDate = BC000812_A374UserMemRoleUpdDate[0];
				n374UserMemRoleUpdDate = BC000812_n374UserMemRoleUpdDate[0];
				A372UserMemRoleCreDate = BC000812_A372UserMemRoleCreDate[0];
				n372UserMemRoleCreDate = BC000812_n372UserMemRoleCreDate[0];
				A373UserMemRoleCreUser = BC000812_A373UserMemRoleCreUser[0];
				n373UserMemRoleCreUser = BC000812_n373UserMemRoleCreUser[0];
				A38UserId = BC000812_A38UserId[0];
				A1RepId = BC000812_A1RepId[0];
				A78UserMemRoleRoleId = BC000812_A78UserMemRoleRoleId[0];
			}
			Gx_mode = sMode82;
		}

		/// <summary>
		/// Load and LoadKey call this after AddRow0882 to close the scan opened by
		/// ScanKeyStart0882.
		/// </summary>
		protected void ScanKeyEnd0882( )
		{
			pr_default.close(10);
		}

		/// <summary>
		/// Stamps the update user and the server time and clears both n-flags. It runs on the
		/// insert, update and delete paths alike, so a new row also carries an update stamp.
		/// </summary>
		protected void AfterConfirm0882( )
		{
			/* After Confirm Rules */
			GXt_char1 = A375UserMemRoleUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A375UserMemRoleUpdUser = GXt_char1;
			n375UserMemRoleUpdUser = false;
			A374UserMemRoleUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n374UserMemRoleUpdDate = false;
		}

		protected void BeforeInsert0882( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate0882( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete0882( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete0882( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate0882( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes0882( )
		{
		}

		/// <summary>
		/// Copies the fields out to the current SDT.
		/// </summary>
		protected void AddRow0882( )
		{
			VarsToRow82( bcUserMemRole) ;
		}

		/// <summary>
		/// Loads the SDT into the fields, audit values included, because forceLoad is 1.
		/// </summary>
		protected void ReadRow0882( )
		{
			RowToVars82( bcUserMemRole, 1) ;
		}

		/// <summary>
		/// Creation date and creation user get live defaults rather than blanks, update fields go
		/// to empty and MinValue, and the Z audit snapshot is blanked. The key fields are left as
		/// they are.
		/// </summary>
		protected void InitializeNonKey0882( )
		{
			A375UserMemRoleUpdUser = "";
			n375UserMemRoleUpdUser = false;
			A374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
			n374UserMemRoleUpdDate = false;
			A372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n372UserMemRoleCreDate = false;
			A373UserMemRoleCreUser = new usergetlogin(context).executeUdp( );
			n373UserMemRoleCreUser = false;
			Z375UserMemRoleUpdUser = "";
			Z374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
			Z372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			Z373UserMemRoleCreUser = "";
		}

		/// <summary>
		/// Zeroes the three key parts, then resets the non-key fields.
		/// </summary>
		protected void InitAll0882( )
		{
			A38UserId = 0;
			A1RepId = 0;
			A78UserMemRoleRoleId = 0;
			InitializeNonKey0882( ) ;
		}

		/// <summary>
		/// Restores the creation values captured in the i-fields when initialize ran.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A373UserMemRoleCreUser = i373UserMemRoleCreUser;
			n373UserMemRoleCreUser = false;
			A372UserMemRoleCreDate = i372UserMemRoleCreDate;
			n372UserMemRoleCreDate = false;
		}

		#endregion

		#region Standard Methods

		/// <summary>
		/// Copies the values, the Z snapshot and the n-flags into the SDT, with the flags as 0 or
		/// 1. Example: n372 true gives Usermemrolecredate_N = 1. The mode is written both first and
		/// last with the same value.
		/// </summary>
		public void VarsToRow82( SdtUserMemRole obj82 )
		{
			obj82.gxTpr_Mode = Gx_mode;
			obj82.gxTpr_Usermemroleupduser = A375UserMemRoleUpdUser;
			obj82.gxTpr_Usermemroleupddate = A374UserMemRoleUpdDate;
			obj82.gxTpr_Usermemrolecredate = A372UserMemRoleCreDate;
			obj82.gxTpr_Usermemrolecreuser = A373UserMemRoleCreUser;
			obj82.gxTpr_Userid = A38UserId;
			obj82.gxTpr_Repid = A1RepId;
			obj82.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
			obj82.gxTpr_Userid_Z = Z38UserId;
			obj82.gxTpr_Repid_Z = Z1RepId;
			obj82.gxTpr_Usermemroleroleid_Z = Z78UserMemRoleRoleId;
			obj82.gxTpr_Usermemrolecredate_Z = Z372UserMemRoleCreDate;
			obj82.gxTpr_Usermemrolecreuser_Z = Z373UserMemRoleCreUser;
			obj82.gxTpr_Usermemroleupddate_Z = Z374UserMemRoleUpdDate;
			obj82.gxTpr_Usermemroleupduser_Z = Z375UserMemRoleUpdUser;
			obj82.gxTpr_Usermemrolecredate_N = (short)(Convert.ToInt16(n372UserMemRoleCreDate));
			obj82.gxTpr_Usermemrolecreuser_N = (short)(Convert.ToInt16(n373UserMemRoleCreUser));
			obj82.gxTpr_Usermemroleupddate_N = (short)(Convert.ToInt16(n374UserMemRoleUpdDate));
			obj82.gxTpr_Usermemroleupduser_N = (short)(Convert.ToInt16(n375UserMemRoleUpdUser));
			obj82.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Copies only the three key parts into the SDT.
		/// </summary>
		public void KeyVarsToRow82( SdtUserMemRole obj82 )
		{
			obj82.gxTpr_Userid = A38UserId;
			obj82.gxTpr_Repid = A1RepId;
			obj82.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
			return  ;
		}

		/// <summary>
		/// With forceLoad 1 the four audit values are copied and their n-flags cleared. With 0
		/// (used by Load, Save and Check) the audit values keep what the fields held. The key, the
		/// Z snapshot and the n-flags are always copied, so with forceLoad 1 the flags cleared
		/// above are overwritten by the SDT's _N values at the end.
		/// </summary>
		public void RowToVars82( SdtUserMemRole obj82 ,
                                 int forceLoad )
		{
			Gx_mode = obj82.gxTpr_Mode;
			if ( ( forceLoad == 1 ) )
			{
				A375UserMemRoleUpdUser = obj82.gxTpr_Usermemroleupduser;
				n375UserMemRoleUpdUser = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A374UserMemRoleUpdDate = obj82.gxTpr_Usermemroleupddate;
				n374UserMemRoleUpdDate = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A372UserMemRoleCreDate = obj82.gxTpr_Usermemrolecredate;
				n372UserMemRoleCreDate = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A373UserMemRoleCreUser = obj82.gxTpr_Usermemrolecreuser;
				n373UserMemRoleCreUser = false;
			}
			A38UserId = obj82.gxTpr_Userid;
			A1RepId = obj82.gxTpr_Repid;
			A78UserMemRoleRoleId = obj82.gxTpr_Usermemroleroleid;
			Z38UserId = obj82.gxTpr_Userid_Z;
			Z1RepId = obj82.gxTpr_Repid_Z;
			Z78UserMemRoleRoleId = obj82.gxTpr_Usermemroleroleid_Z;
			Z372UserMemRoleCreDate = obj82.gxTpr_Usermemrolecredate_Z;
			Z373UserMemRoleCreUser = obj82.gxTpr_Usermemrolecreuser_Z;
			Z374UserMemRoleUpdDate = obj82.gxTpr_Usermemroleupddate_Z;
			Z375UserMemRoleUpdUser = obj82.gxTpr_Usermemroleupduser_Z;
			// Any nonzero _N value becomes true.
			n372UserMemRoleCreDate = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemrolecredate_N));
			n373UserMemRoleCreUser = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemrolecreuser_N));
			n374UserMemRoleUpdDate = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemroleupddate_N));
			n375UserMemRoleUpdUser = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemroleupduser_N));
			Gx_mode = obj82.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Reads the key from positions 0 to 2 of obj, resets the non-key fields and scans for the
		/// row. Example: key (7, 1, 3) absent, with a valid user and role, ends in INS mode with
		/// only the PrimaryKeyNotFound message, AnyError 1 and the defaults copied into the SDT.
		/// </summary>
		public void LoadKey(Object[] obj)
		{
			BackMsgLst = context.GX_msglist;
			// Messages go to LclMsgLst for the duration of the call; the caller's list is restored
			// at the end.
			context.GX_msglist = LclMsgLst;
			A38UserId = (long)getParm(obj,0);
			A1RepId = (int)getParm(obj,1);
			A78UserMemRoleRoleId = (int)getParm(obj,2);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0882( ) ;
			ScanKeyStart0882( ) ;
			if ( RcdFound82 == 0 )
			{
				// On a miss both foreign keys are probed through cursors 11 and 12, so the caller
				// also learns whether an insert with this key could succeed.
				Gx_mode = "INS";
				/* Using cursor BC000813 */
				pr_default.execute(11, new Object[] {A38UserId, A1RepId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
					AnyError = 1;
				}
				pr_default.close(11);
				/* Using cursor BC000814 */
				pr_default.execute(12, new Object[] {A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(12) == 101) )
				{
					GX_msglist.addItem("No matching 'User Role'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(12);
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
			}
			// Runs on both branches; on a miss it snapshots the defaults set by
			// InitializeNonKey0882.
			ZM0882( -6) ;
			OnLoadActions0882( ) ;
			AddRow0882( ) ;
			ScanKeyEnd0882( ) ;
			// A miss is reported as an error even though the mode has already been set to INS.
			if ( RcdFound82 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the SDT with forceLoad 0 and the non-key
		/// fields are not reset first, so on a miss they keep whatever this object already held.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars82( bcUserMemRole, 0) ;
			ScanKeyStart0882( ) ;
			if ( RcdFound82 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000813 */
				pr_default.execute(11, new Object[] {A38UserId, A1RepId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
					AnyError = 1;
				}
				pr_default.close(11);
				/* Using cursor BC000814 */
				pr_default.execute(12, new Object[] {A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(12) == 101) )
				{
					GX_msglist.addItem("No matching 'User Role'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(12);
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
			}
			ZM0882( -6) ;
			OnLoadActions0882( ) ;
			AddRow0882( ) ;
			ScanKeyEnd0882( ) ;
			if ( RcdFound82 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Decides the operation from the mode and existence. INS always inserts, and a duplicate
		/// is caught by the write status. For an existing row: a changed key is an error, DLT
		/// deletes and anything else updates. For a missing row: DLT is an error, and UPD is an
		/// error either way. Any other mode inserts.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars82( bcUserMemRole, 0) ;
			nKeyPressed = 1;
			GetKey0882( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert0882( ) ;
			}
			else
			{
				// RcdFound82 comes from GetKey0882, which tested the A key that the SDT supplied.
				if ( RcdFound82 == 1 )
				{
					// The A key differs from the loaded Z key. Example: the row (5, 1, 2) was
					// loaded, the caller changed the role to 3 and (5, 1, 3) exists. The key is
					// put back to (5, 1, 2) and the save fails instead of updating another row.
					if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
					{
						A38UserId = Z38UserId;
						A1RepId = Z1RepId;
						A78UserMemRoleRoleId = Z78UserMemRoleRoleId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						// AfterTrn runs here and again after the branch; the second call finds
						// trnEnded already 0 and does nothing.
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						Update0882( ) ;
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
						// Row missing and key changed: in UPD this is an error; in other modes the
						// new key is inserted.
						if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert0882( ) ;
							}
						}
						else
						{
							// Row missing with an unchanged key in UPD is reported with
							// GXM_recdeleted.
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert0882( ) ;
							}
						}
					}
				}
			}
			// Consumes trnEnded. After a successful insert this switches the mode to UPD before
			// the fields are copied out.
			AfterTrn( ) ;
			// Writes the results, the mode and the refreshed Z snapshot back to the SDT.
			VarsToRow82( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
			return  ;
		}

		/// <summary>
		/// Mirrors Save but runs the *_Check routines, which never write. It differs from Save in
		/// two cases: INS on an existing row fails at once, and a missing row with a changed key
		/// always goes to the insert check, even in UPD.
		/// </summary>
		public void Check()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars82( bcUserMemRole, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0882( ) ;
			if ( RcdFound82 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
					{
						A38UserId = Z38UserId;
						A1RepId = Z1RepId;
						A78UserMemRoleRoleId = Z78UserMemRoleRoleId;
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
				if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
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
			pr_default.close(11);
			pr_default.close(12);
			// Undoes anything done on the data stores during the checks, then copies the fields
			// back to the SDT.
			context.RollbackDataStores("UserMemRole_BC");
			VarsToRow82( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
			return  ;
		}

		/// <summary>
		/// Returns 1 if the last operation raised any error, else 0.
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
		/// Holds only the messages of the last Load, LoadKey, Save or Check, because each of them
		/// clears the list first.
		/// </summary>
		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		public String GetMode( )
		{
			// The SDT's mode overwrites Gx_mode, keeping the two in step.
			Gx_mode = bcUserMemRole.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcUserMemRole.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// When a different SDT is passed, it is adopted and an empty mode becomes INS. With
		/// sdtToBc 1 the object's current fields overwrite the new SDT; otherwise the SDT's values,
		/// audit included, are loaded into the fields. Passing the same SDT only applies the INS
		/// default.
		/// </summary>
		public void SetSDT(GeneXus.Utils.GxSilentTrnSdt sdt, short sdtToBc )
		{
			if ( sdt != bcUserMemRole )
			{
				bcUserMemRole = (SdtUserMemRole)(sdt);
				if ( StringUtil.StrCmp(bcUserMemRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemRole.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow82( bcUserMemRole) ;
				}
				else
				{
					RowToVars82( bcUserMemRole, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUserMemRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemRole.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Reloads every value, audit included, from the current SDT.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars82( bcUserMemRole, 1) ;
		}

		public SdtUserMemRole UserMemRole_BC
		{
			get {
				return bcUserMemRole ;
			}

		}

		#endregion

		#region Main Program

		public override void webExecute()
		{
			// createObjects is empty, so this only runs initialize.
			createObjects();
			initialize();
		}

		protected override void createObjects()
		{
		}

		protected void Process( )
		{
		}

      /// <summary>
      /// Connections are closed only when this object created its own context.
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
      /// Closes cursors 1, 11 and 12. The other cursors are closed by the methods that open them,
      /// except cursor 0, which EndLevel0882 closes, and cursor 10, which ScanKeyEnd0882 closes.
      /// </summary>
      protected void CloseOpenCursors()
      {
         pr_default.close(1);
         pr_default.close(11);
         pr_default.close(12);
      }

      /// <summary>
      /// Must run before any cursor is used, because it creates pr_default and the single-element
      /// result buffers that the cursors fill.
      /// </summary>
      public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z375UserMemRoleUpdUser = "";
			A375UserMemRoleUpdUser = "";
			Z374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
			A374UserMemRoleUpdDate = (DateTime)(DateTime.MinValue);
			Z372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			A372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			Z373UserMemRoleCreUser = "";
			A373UserMemRoleCreUser = "";
			BC00086_A375UserMemRoleUpdUser = new string[] {""} ;
			BC00086_n375UserMemRoleUpdUser = new bool[] {false} ;
			BC00086_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00086_n374UserMemRoleUpdDate = new bool[] {false} ;
			BC00086_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00086_n372UserMemRoleCreDate = new bool[] {false} ;
			BC00086_A373UserMemRoleCreUser = new string[] {""} ;
			BC00086_n373UserMemRoleCreUser = new bool[] {false} ;
			BC00086_A38UserId = new long[1] ;
			BC00086_A1RepId = new int[1] ;
			BC00086_A78UserMemRoleRoleId = new int[1] ;
			BC00084_A38UserId = new long[1] ;
			BC00085_A1RepId = new int[1] ;
			BC00087_A38UserId = new long[1] ;
			BC00087_A1RepId = new int[1] ;
			BC00087_A78UserMemRoleRoleId = new int[1] ;
			BC00083_A375UserMemRoleUpdUser = new string[] {""} ;
			BC00083_n375UserMemRoleUpdUser = new bool[] {false} ;
			BC00083_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00083_n374UserMemRoleUpdDate = new bool[] {false} ;
			BC00083_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00083_n372UserMemRoleCreDate = new bool[] {false} ;
			BC00083_A373UserMemRoleCreUser = new string[] {""} ;
			BC00083_n373UserMemRoleCreUser = new bool[] {false} ;
			BC00083_A38UserId = new long[1] ;
			BC00083_A1RepId = new int[1] ;
			BC00083_A78UserMemRoleRoleId = new int[1] ;
			sMode82 = "";
			BC00082_A375UserMemRoleUpdUser = new string[] {""} ;
			BC00082_n375UserMemRoleUpdUser = new bool[] {false} ;
			BC00082_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00082_n374UserMemRoleUpdDate = new bool[] {false} ;
			BC00082_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00082_n372UserMemRoleCreDate = new bool[] {false} ;
			BC00082_A373UserMemRoleCreUser = new string[] {""} ;
			BC00082_n373UserMemRoleCreUser = new bool[] {false} ;
			BC00082_A38UserId = new long[1] ;
			BC00082_A1RepId = new int[1] ;
			BC00082_A78UserMemRoleRoleId = new int[1] ;
			BC000811_A38UserId = new long[1] ;
			BC000811_A1RepId = new int[1] ;
			BC000812_A375UserMemRoleUpdUser = new string[] {""} ;
			BC000812_n375UserMemRoleUpdUser = new bool[] {false} ;
			BC000812_A374UserMemRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000812_n374UserMemRoleUpdDate = new bool[] {false} ;
			BC000812_A372UserMemRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000812_n372UserMemRoleCreDate = new bool[] {false} ;
			BC000812_A373UserMemRoleCreUser = new string[] {""} ;
			BC000812_n373UserMemRoleCreUser = new bool[] {false} ;
			BC000812_A38UserId = new long[1] ;
			BC000812_A1RepId = new int[1] ;
			BC000812_A78UserMemRoleRoleId = new int[1] ;
			GXt_char1 = "";
			i373UserMemRoleCreUser = "";
			i372UserMemRoleCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC000813_A38UserId = new long[1] ;
			BC000814_A1RepId = new int[1] ;
			// The position of each buffer group in this array is the cursor number passed to
			// execute, getStatus and close, so inserting a group would shift every later cursor.
			// Groups 6 to 8 are empty because those cursors do the insert, update and delete and
			// return no columns.
			pr_default = new DataStoreProvider(context, new usermemrole_bc__default(),
				new Object[][] {
					new Object[] {
					BC00082_A375UserMemRoleUpdUser, BC00082_n375UserMemRoleUpdUser, BC00082_A374UserMemRoleUpdDate, BC00082_n374UserMemRoleUpdDate, BC00082_A372UserMemRoleCreDate, BC00082_n372UserMemRoleCreDate, BC00082_A373UserMemRoleCreUser, BC00082_n373UserMemRoleCreUser, BC00082_A38UserId, BC00082_A1RepId,
					BC00082_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC00083_A375UserMemRoleUpdUser, BC00083_n375UserMemRoleUpdUser, BC00083_A374UserMemRoleUpdDate, BC00083_n374UserMemRoleUpdDate, BC00083_A372UserMemRoleCreDate, BC00083_n372UserMemRoleCreDate, BC00083_A373UserMemRoleCreUser, BC00083_n373UserMemRoleCreUser, BC00083_A38UserId, BC00083_A1RepId,
					BC00083_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC00084_A38UserId
					}
					, new Object[] {
					BC00085_A1RepId
					}
					, new Object[] {
					BC00086_A375UserMemRoleUpdUser, BC00086_n375UserMemRoleUpdUser, BC00086_A374UserMemRoleUpdDate, BC00086_n374UserMemRoleUpdDate, BC00086_A372UserMemRoleCreDate, BC00086_n372UserMemRoleCreDate, BC00086_A373UserMemRoleCreUser, BC00086_n373UserMemRoleCreUser, BC00086_A38UserId, BC00086_A1RepId,
					BC00086_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC00087_A38UserId, BC00087_A1RepId, BC00087_A78UserMemRoleRoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000811_A38UserId, BC000811_A1RepId
					}
					, new Object[] {
					BC000812_A375UserMemRoleUpdUser, BC000812_n375UserMemRoleUpdUser, BC000812_A374UserMemRoleUpdDate, BC000812_n374UserMemRoleUpdDate, BC000812_A372UserMemRoleCreDate, BC000812_n372UserMemRoleCreDate, BC000812_A373UserMemRoleCreUser, BC000812_n373UserMemRoleCreUser, BC000812_A38UserId, BC000812_A1RepId,
					BC000812_A78UserMemRoleRoleId
					}
					, new Object[] {
					BC000813_A38UserId
					}
					, new Object[] {
					BC000814_A1RepId
					}
				}
			);
			// Seeds the A, Z and i creation fields with the server time and login. Each ServerNow
			// call reads the clock separately, so the three dates may differ slightly.
			Z38UserId = 0;
			A38UserId = 0;
			Z372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n372UserMemRoleCreDate = false;
			A372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n372UserMemRoleCreDate = false;
			i372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n372UserMemRoleCreDate = false;
			Z373UserMemRoleCreUser = new usergetlogin(context).executeUdp( );
			n373UserMemRoleCreUser = false;
			A373UserMemRoleCreUser = new usergetlogin(context).executeUdp( );
			n373UserMemRoleCreUser = false;
			i373UserMemRoleCreUser = new usergetlogin(context).executeUdp( );
			n373UserMemRoleCreUser = false;
			// INITTRN and E12082 are empty hooks; standaloneNotModal sets Gx_BScreen to 0 so the
			// insert defaults can apply.
			INITTRN( ) ;
			E12082( ) ;
			standaloneNotModal( ) ;
		}

		#endregion

		/// <summary>
		/// Set to 1 by a successful confirm and up front by Save; reset to 0 by Check and the
		/// insert check.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Shared 0/1 error flag. Every check sets it, and it is cleared only at the start of
		/// LoadKey, Load, Save and Check.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the last key lookup or scan found the row.
		/// </summary>
		private short RcdFound82 ;
		/// <summary>
		/// Set by EndLevel0882 on success and cleared by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z key fields hold the key as last loaded; Save and Check compare them with the A key to
		/// detect a changed key.
		/// </summary>
		private int Z1RepId ;
		private int A1RepId ;
		private int Z78UserMemRoleRoleId ;
		private int A78UserMemRoleRoleId ;
		private long Z38UserId ;
		private long A38UserId ;
		private String scmdbuf ;
		private String PreviousTooltip ;
		private String PreviousCaption ;
		/// <summary>
		/// Holds INS, UPD, DLT or DSP; DSP is set only briefly while a row is read.
		/// </summary>
		private String Gx_mode ;
		/// <summary>
		/// Holds Gx_mode while it is temporarily switched.
		/// </summary>
		private String sMode82 ;
		private String GXt_char1 ;
		private DateTime Z374UserMemRoleUpdDate ;
		private DateTime A374UserMemRoleUpdDate ;
		private DateTime Z372UserMemRoleCreDate ;
		private DateTime A372UserMemRoleCreDate ;
		/// <summary>
		/// Creation values captured by initialize and restored by StandaloneModalInsert.
		/// </summary>
		private DateTime i372UserMemRoleCreDate ;
      /// <summary>
      /// These flags travel with each audit value to the write cursors and to the SDT's _N members.
      /// </summary>
      private bool n373UserMemRoleCreUser ;
      private bool n372UserMemRoleCreDate ;
      private bool n375UserMemRoleUpdUser ;
      private bool n374UserMemRoleUpdDate ;
		private String Z375UserMemRoleUpdUser ;
		private String A375UserMemRoleUpdUser ;
		private String Z373UserMemRoleCreUser ;
		private String A373UserMemRoleCreUser ;
		private String i373UserMemRoleCreUser ;
		/// <summary>
		/// Assigned only through SetSDT, so it must be set before Load, Save, Check, GetMode or
		/// SetMode, which all dereference it.
		/// </summary>
		private SdtUserMemRole bcUserMemRole ;
		private IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		/// <summary>
		/// Result buffers filled by pr_default; element 0 holds the current row of the cursor named
		/// in the prefix.
		/// </summary>
		private String[] BC00086_A375UserMemRoleUpdUser ;
		private bool[] BC00086_n375UserMemRoleUpdUser ;
		private DateTime[] BC00086_A374UserMemRoleUpdDate ;
		private bool[] BC00086_n374UserMemRoleUpdDate ;
		private DateTime[] BC00086_A372UserMemRoleCreDate ;
		private bool[] BC00086_n372UserMemRoleCreDate ;
		private String[] BC00086_A373UserMemRoleCreUser ;
		private bool[] BC00086_n373UserMemRoleCreUser ;
		private long[] BC00086_A38UserId ;
		private int[] BC00086_A1RepId ;
		private int[] BC00086_A78UserMemRoleRoleId ;
		private long[] BC00084_A38UserId ;
		private int[] BC00085_A1RepId ;
		private long[] BC00087_A38UserId ;
		private int[] BC00087_A1RepId ;
		private int[] BC00087_A78UserMemRoleRoleId ;
		private String[] BC00083_A375UserMemRoleUpdUser ;
		private bool[] BC00083_n375UserMemRoleUpdUser ;
		private DateTime[] BC00083_A374UserMemRoleUpdDate ;
		private bool[] BC00083_n374UserMemRoleUpdDate ;
		private DateTime[] BC00083_A372UserMemRoleCreDate ;
		private bool[] BC00083_n372UserMemRoleCreDate ;
		private String[] BC00083_A373UserMemRoleCreUser ;
		private bool[] BC00083_n373UserMemRoleCreUser ;
		private long[] BC00083_A38UserId ;
		private int[] BC00083_A1RepId ;
		private int[] BC00083_A78UserMemRoleRoleId ;
		private String[] BC00082_A375UserMemRoleUpdUser ;
		private bool[] BC00082_n375UserMemRoleUpdUser ;
		private DateTime[] BC00082_A374UserMemRoleUpdDate ;
		private bool[] BC00082_n374UserMemRoleUpdDate ;
		private DateTime[] BC00082_A372UserMemRoleCreDate ;
		private bool[] BC00082_n372UserMemRoleCreDate ;
		private String[] BC00082_A373UserMemRoleCreUser ;
		private bool[] BC00082_n373UserMemRoleCreUser ;
		private long[] BC00082_A38UserId ;
		private int[] BC00082_A1RepId ;
		private int[] BC00082_A78UserMemRoleRoleId ;
		private long[] BC000811_A38UserId ;
		private int[] BC000811_A1RepId ;
		private String[] BC000812_A375UserMemRoleUpdUser ;
		private bool[] BC000812_n375UserMemRoleUpdUser ;
		private DateTime[] BC000812_A374UserMemRoleUpdDate ;
		private bool[] BC000812_n374UserMemRoleUpdDate ;
		private DateTime[] BC000812_A372UserMemRoleCreDate ;
		private bool[] BC000812_n372UserMemRoleCreDate ;
		private String[] BC000812_A373UserMemRoleCreUser ;
		private bool[] BC000812_n373UserMemRoleCreUser ;
		private long[] BC000812_A38UserId ;
		private int[] BC000812_A1RepId ;
		private int[] BC000812_A78UserMemRoleRoleId ;
		/// <summary>
		/// LclMsgLst collects this object's messages while BackMsgLst holds the caller's list until
		/// it is restored.
		/// </summary>
		private GeneXus.Application.msglist BackMsgLst ;
		private GeneXus.Application.msglist LclMsgLst ;
		private long[] BC000813_A38UserId ;
		private int[] BC000814_A1RepId ;
	}

}
