/*
 * Reads, checks and writes one UserMemRole row, found by the three keys A38UserId, A1RepId and
 * A78UserMemRoleRoleId, for an SdtUserMemRole object held in bcUserMemRole. The public entry
 * points (Load, LoadKey, Save, Check) copy that object into the A, Z and null-flag fields with
 * RowToVars82, run cursors through pr_default, and copy the fields back with VarsToRow82, so the
 * caller sees keys, audit values and the resulting mode. Gx_mode ("INS", "UPD", "DLT", "DSP")
 * picks the path, and AnyError gates each step, so the first recorded error stops the steps after
 * it. Each entry point puts LclMsgLst in place of context.GX_msglist while it runs and restores it
 * afterwards, and pr_default and its buffers exist only after initialize has run.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web.UI;
namespace GAM.API
{
	/// <summary>
	/// All row state lives in fields rather than locals, so the methods below pass data only
	/// through these members and depend on the call orders used by Save, Check and Load.
	/// </summary>
	public class usermemrole_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Builds its own context and loads the data stores itself, so IsMain is true and cleanup
		/// will close the connections.
		/// </summary>
		public usermemrole_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; because IsMain is false, cleanup leaves the connections
		/// open for whoever owns that context.
		/// </summary>
		public usermemrole_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Produces defaults for a new row. It reads every field from bcUserMemRole (forceLoad 1),
		/// then InitializeNonKey0882 replaces the non-key fields with defaults, so any audit values
		/// already in the object are lost while the keys are kept. The mode set on the last line is
		/// held only in Gx_mode, because AddRow0882 has already copied the earlier mode into the
		/// object.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0882( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0882( ) ;
			standaloneModal( ) ;
			AddRow0882( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Acts only when EndLevel0882 has set trnEnded to 1, which happens only after a step that
		/// ended with no error. It clears the flag, so a second call does nothing. After a
		/// successful insert it copies the keys into the Z fields and switches both Gx_mode and the
		/// object to "UPD", so a later Save on the same object updates the new row instead of
		/// inserting it again.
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
			return null;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Checks without writing. In "DLT" mode only the referencing-row lookup runs; in any other
		/// mode the two foreign key lookups run. IsConfirmed becomes 1 only when no error was
		/// recorded along the way.
		/// </summary>
		protected void CONFIRM_080( )
		{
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
		}

		/// <summary>
		/// Copies current A values into the Z fields according to the code passed in. A code of 6
		/// or 0 copies the four audit fields, and -6 copies the audit fields plus the three keys.
		/// Insert0882 passes 0 just before writing, and Load0882 passes -6 after reading, so the Z
		/// fields then mirror the stored row.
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
			if ( GX_JID == -6 )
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

		/// <summary>
		/// Gx_BScreen 0 is the condition under which standaloneModal fills in creation defaults.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Only in "INS" mode, fills the creation user and creation date when they are still empty
		/// (blank after trimming, or DateTime.MinValue), so values that the caller supplied are
		/// kept.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				if ( ( A38UserId == 0 ) && ( Gx_BScreen == 0 ) )
				{
					A38UserId = 0L;
				}
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				if ( ( StringUtil.StrCmp(StringUtil.RTrim( A373UserMemRoleCreUser), "") == 0 ) && ( Gx_BScreen == 0 ) )
				{
					// usergetlogin returns the login through an out parameter. GXt_char1 is a
					// scratch slot that AfterConfirm0882 also uses.
					GXt_char1 = A373UserMemRoleCreUser;
					new usergetlogin(context ).execute( out  GXt_char1) ;
					A373UserMemRoleCreUser = GXt_char1;
					// Clearing the null flag makes the write cursors store the value rather than a
					// null, because each n flag is passed next to its value.
					n373UserMemRoleCreUser = false;
				}
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				if ( ( A372UserMemRoleCreDate == DateTime.MinValue ) && ( Gx_BScreen == 0 ) )
				{
					A372UserMemRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
					n372UserMemRoleCreDate = false;
				}
			}
		}

		/// <summary>
		/// Reads the row again by its three keys through slot 4, into the BC00086 buffers. On a hit
		/// it takes the audit fields and their null flags from the row, and ZM0882(-6) then aligns
		/// every Z field with it. On a miss nothing is changed, and RcdFound82 keeps whatever value
		/// it had before.
		/// </summary>
		protected void Load0882( )
		{
			/* Using cursor BC00086 */
			pr_default.execute(4, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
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
		/// Runs the foreign key checks after standaloneModal has filled the defaults. Slot 2 looks
		/// for a match on user id and rep id, and slot 3 on rep id and role id. Both checks always
		/// run, so a row that is missing both parents gets two ForeignKeyNotFound messages, one
		/// bound to USERID and one to REPID.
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
		/// Called after CheckExtendedTable0882 on every Insert0882 and Update0882 path, including
		/// paths that stopped early on an error.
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
		/// Tests only whether the row exists: slot 5 sets RcdFound82 to 1 or 0 and copies nothing
		/// into the A fields, so the values sent by the caller stay in place.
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
		/// Reads the full row by key through slot 1. On a hit it first snapshots the audit fields
		/// with ZM0882(6), then loads all fields and keys and copies the keys to Z. Under "DSP" it
		/// runs standaloneModal and Load0882, and Load0882's ZM0882(-6) leaves Z equal to the
		/// stored row. That stored row is the baseline CheckOptimisticConcurrency0882 compares
		/// against later.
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
				// Switching to "DSP" keeps standaloneModal's "INS" defaults from touching a row
				// that was just read. The caller's mode is restored afterwards.
				sMode82 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0882( ) ;
				// Any error that is pending at this point, even one from an earlier step, makes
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
				RcdFound82 = 0;
				InitializeNonKey0882( ) ;
				sMode82 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode82;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Picks "INS" or "UPD" based on whether the key exists, then reads the row with that mode
		/// in place.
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
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// Runs CONFIRM_080 and then clears IsConfirmed, so a check never leaves the component
		/// confirmed. update_Check and delete_Check take this same path, and CONFIRM_080 tells the
		/// delete case apart by looking at Gx_mode.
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

		/// <summary>
		/// Skipped in "INS" mode. Otherwise slot 0 reads the row again. Status 103 is reported as
		/// RecordIsLocked. A status of 101, or any audit field that differs from its Z copy, is
		/// reported as RecordWasChanged. For example, if another session saved the row after this
		/// one loaded it, the stored UpdDate no longer equals Z374UserMemRoleUpdDate and the write
		/// fails with GXM_waschg. Cursor 0 stays open until EndLevel0882 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency0882( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC00082 */
				pr_default.execute(0, new Object[] {A38UserId, A1RepId, A78UserMemRoleRoleId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserMemRole"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z375UserMemRoleUpdUser, BC00082_A375UserMemRoleUpdUser[0]) != 0 ) || ( Z374UserMemRoleUpdDate != BC00082_A374UserMemRoleUpdDate[0] ) || ( Z372UserMemRoleCreDate != BC00082_A372UserMemRoleCreDate[0] ) || ( StringUtil.StrCmp(Z373UserMemRoleCreUser, BC00082_A373UserMemRoleCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UserMemRole"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Runs the steps in this order: validate, check foreign keys, take the Z snapshot with
		/// ZM0882(0), check concurrency (which does nothing in "INS" mode), stamp the update fields
		/// in AfterConfirm0882, and finally write through slot 6. Slot 6 receives each audit value
		/// with its null flag, followed by the three keys.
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
							// The smart cache is told that UserMemRole changed before the status
							// is examined, so this also happens when the insert reports a
							// duplicate key.
							dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
							// Status 1 from the insert cursor is reported as DuplicatePrimaryKey
							// with the GXM_noupdate message.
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
					Load0882( ) ;
				}
				EndLevel0882( ) ;
			}
			CloseExtendedTableCursors0882( ) ;
		}

		/// <summary>
		/// Follows the same order as Insert0882, but here the concurrency check does run and slot 7
		/// rewrites the row by key. After success, getByPrimaryKey reads the row back so that A and
		/// Z hold the new update stamp. Without that read, a second Save on the same object would
		/// fail the concurrency check.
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
							// Status 103 from the update cursor is reported as a lock. The branch
							// that follows depends only on AnyError.
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserMemRole"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0882( ) ;
							if ( AnyError == 0 )
							{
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
				EndLevel0882( ) ;
			}
			CloseExtendedTableCursors0882( ) ;
		}

		protected void DeferredUpdate0882( )
		{
		}

		/// <summary>
		/// Forces "DLT" mode and skips the foreign key checks. It runs the concurrency check and
		/// the referencing-row check, stamps the update fields, and then deletes by key through
		/// slot 8.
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
				// OnDeleteControls0882 and AfterConfirm0882 both run before AnyError is tested
				// again, so a referencing row stops the delete at the next test.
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
			sMode82 = Gx_mode;
			Gx_mode = "DLT";
			// EndLevel0882 closes cursor 0 here, because the mode it sees is not "INS".
			EndLevel0882( ) ;
			Gx_mode = sMode82;
		}

		/// <summary>
		/// Looks up slot 9 with all three keys, and any row found blocks the delete with
		/// CannotDeleteReferencedRecord, naming 'User Security Policy'.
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
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
			}
		}

		/// <summary>
		/// Closes cursor 0, which CheckOptimisticConcurrency0882 opens only outside "INS" mode. On
		/// success it sets trnEnded so that AfterTrn will act. It always clears IsModified, and on
		/// error it clears the context's redirect location and user return code.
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
		/// Opens slot 10 with the three keys and, when a row comes back, fills every A field from
		/// the BC000812 buffers. The cursor stays open for ScanKeyNext0882 until ScanKeyEnd0882
		/// closes it.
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
		/// RcdFound82 is cleared before the load, so it reads 0 once the cursor has no more rows.
		/// </summary>
		protected void ScanKeyNext0882( )
		{
			/* Scan next routine */
			pr_default.readNext(10);
			RcdFound82 = 0;
			ScanKeyLoad0882( ) ;
		}

		/// <summary>
		/// Performs the same field copy as ScanKeyStart0882, run under "DSP" mode, and restores the
		/// caller's mode on exit.
		/// </summary>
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

		protected void ScanKeyEnd0882( )
		{
			pr_default.close(10);
		}

		/// <summary>
		/// Stamps the update user (from usergetlogin) and the current time just before every write,
		/// including a delete. Because it runs after CheckOptimisticConcurrency0882, the comparison
		/// uses the previous stamp, and the new stamp is the one that gets stored.
		/// </summary>
		protected void AfterConfirm0882( )
		{
			/* After Confirm Rules */
			GXt_char1 = A375UserMemRoleUpdUser;
			new usergetlogin(context).execute( out  GXt_char1 ) ;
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

		protected void AddRow0882( )
		{
			VarsToRow82( bcUserMemRole) ;
		}

		/// <summary>
		/// forceLoad 1 also copies the four audit values, which Load, Save and Check leave out
		/// because they pass 0.
		/// </summary>
		protected void ReadRow0882( )
		{
			RowToVars82( bcUserMemRole, 1) ;
		}

		/// <summary>
		/// Resets the non-key fields to insert defaults: creation date set to now, creation user
		/// taken from usergetlogin, update user empty and update date DateTime.MinValue. It clears
		/// all four null flags and blanks the Z audit fields.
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
		/// Also zeroes the three keys before resetting the rest of the fields.
		/// </summary>
		protected void InitAll0882( )
		{
			A38UserId = 0L;
			A1RepId = 0;
			A78UserMemRoleRoleId = 0;
			InitializeNonKey0882( ) ;
		}

		/// <summary>
		/// Restores the creation user and date from the i fields, which initialize sets once, to
		/// the login and time current at that moment.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A373UserMemRoleCreUser = i373UserMemRoleCreUser;
			n373UserMemRoleCreUser = false;
			A372UserMemRoleCreDate = i372UserMemRoleCreDate;
			n372UserMemRoleCreDate = false;
		}

		/// <summary>
		/// Copies every A field, Z field and null flag into the object, with each null flag stored
		/// as a short 0 or 1. The object also receives Gx_mode.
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
		}

		/// <summary>
		/// Copies only the three keys, leaving the rest of the object untouched.
		/// </summary>
		public void KeyVarsToRow82( SdtUserMemRole obj82 )
		{
			obj82.gxTpr_Userid = A38UserId;
			obj82.gxTpr_Repid = A1RepId;
			obj82.gxTpr_Usermemroleroleid = A78UserMemRoleRoleId;
		}

		/// <summary>
		/// With forceLoad 0, the four audit values in A stay as they are; only the keys, the Z
		/// values and the null flags come from the object. The null flags are read after the
		/// forceLoad block, so even with forceLoad 1 they end up as the object's flags and not the
		/// false values set above.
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
			n372UserMemRoleCreDate = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemrolecredate_N));
			n373UserMemRoleCreUser = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemrolecreuser_N));
			n374UserMemRoleUpdDate = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemroleupddate_N));
			n375UserMemRoleUpdUser = (bool)(Convert.ToBoolean(obj82.gxTpr_Usermemroleupduser_N));
			Gx_mode = obj82.gxTpr_Mode;
		}

		/// <summary>
		/// Takes the user id, rep id and role id from positions 0, 1 and 2 of obj. It resets
		/// AnyError only after that and reports through LclMsgLst until the original list is
		/// restored at the end.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A38UserId = (long)getParm(obj,0);
			A1RepId = (int)getParm(obj,1);
			A78UserMemRoleRoleId = (int)getParm(obj,2);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// The non-key fields are reset before the scan, so a missing row leaves defaults in
			// place.
			InitializeNonKey0882( ) ;
			ScanKeyStart0882( ) ;
			// With no matching row, the mode becomes "INS" and the two parent lookups run on the
			// given keys, so the messages show which parent is missing. The call still ends with
			// PrimaryKeyNotFound.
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
				// Copying the keys to Z gives Save and Check the baseline they use to detect a
				// changed key.
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z78UserMemRoleRoleId = A78UserMemRoleRoleId;
			}
			// Aligns every Z field with the loaded values, or with the defaults on a miss, which
			// gives CheckOptimisticConcurrency0882 its baseline.
			ZM0882( -6) ;
			OnLoadActions0882( ) ;
			AddRow0882( ) ;
			ScanKeyEnd0882( ) ;
			// Example: keys 5, 2, 7 with no stored row. ScanKeyStart0882 leaves RcdFound82 at 0,
			// the object receives defaults and mode "INS", and Errors() then returns 1 because of
			// GXM_keynfound.
			if ( RcdFound82 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Does the same as LoadKey, except that the keys come from bcUserMemRole through
		/// RowToVars82 with forceLoad 0. Because the non-key fields are not reset first, a miss
		/// leaves in A whatever audit values they already held.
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
		/// Sets IsConfirmed, reads the object and tests whether the key exists. "INS" always goes
		/// to Insert0882. For a found row, a key that differs from Z is rejected, "DLT" deletes,
		/// and any other mode updates. With no row found, "DLT" fails, "UPD" fails, and any other
		/// mode inserts.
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
				if ( RcdFound82 == 1 )
				{
					// Example: a row is loaded as 5, 2, 7, the caller changes the role to 8 and
					// saves in "UPD" mode. If 5, 2, 8 exists, the keys are put back to 5, 2, 7 and
					// CandidateKeyNotFound is reported. If it does not exist, the branch below
					// reports DuplicatePrimaryKey.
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
						delete( ) ;
						// AfterTrn runs here and again at the end of Save. The second call finds
						// trnEnded already reset to 0 and does nothing.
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
			// Promotes a successful insert to "UPD" before the state is copied back, so the
			// caller's object carries the new mode and the new Z keys.
			AfterTrn( ) ;
			VarsToRow82( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Makes the same key decisions as Save but calls the _Check methods, which validate
		/// without writing. It differs from Save when no row is found: a changed key is checked as
		/// an insert even in "UPD" mode, and an unchanged key in "DLT" mode is also checked as an
		/// insert.
		/// </summary>
		public void Check( )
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
				else if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A78UserMemRoleRoleId != Z78UserMemRoleRoleId ) )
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
			// Rolls back the "UserMemRole_BC" data stores, so a check leaves no pending database
			// work behind.
			context.RollbackDataStores( "UserMemRole_BC");
			VarsToRow82( bcUserMemRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 when the last entry point recorded an error and 0 otherwise. The messages
		/// themselves come from GetMessages.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (int)(0) ;
			}
			return 1 ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the object, so the object is what counts, and Gx_mode is overwritten
		/// to match it.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUserMemRole.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Keeps Gx_mode and the bound object's mode in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUserMemRole.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// When a different instance is passed in, it is bound, an empty mode becomes "INS", and
		/// then sdtToBc 1 copies the fields into the object while any other value loads the object
		/// into the fields with forceLoad 1. When the instance already bound is passed, only an
		/// empty mode is filled.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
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

		/// <summary>
		/// Only creates the objects and runs initialize; Process is never called from here.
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
		/// Closes cursors 1, 11 and 12, and closes the connections only when the standalone
		/// constructor created the context.
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(11);
			pr_default.close(12);
		}

		/// <summary>
		/// Creates every result buffer as a one-element array and then pr_default, which fills
		/// those arrays when a cursor runs. Every data method depends on pr_default, so initialize
		/// must run before any of them.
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
			// Each inner array sits at the slot number later passed to execute, from 0 (BC00082)
			// to 12 (BC000814). Slots 6, 7 and 8 (insert, update, delete) return no columns.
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
			// Seeds the creation defaults in the A, Z and i fields. Each one comes from its own
			// ServerNow or usergetlogin call, so the three values need not be identical.
			Z38UserId = 0L;
			A38UserId = 0L;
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
			INITTRN( );
			/* Execute Start event if defined. */
			E12082 ();
			// Leaves Gx_BScreen at 0, so the first standaloneModal run may fill defaults.
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Set to 1 by CONFIRM_080 and by Save; Check always leaves it at 0.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Holds 0 or 1. Each public entry point clears it at the start, and every later step tests
		/// it before going on.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// Set to 1 when the last key lookup or scan returned a row.
		/// </summary>
		private short RcdFound82 ;
		/// <summary>
		/// Set to 1 by EndLevel0882 on success and cleared again by AfterTrn.
		/// </summary>
		private int trnEnded ;
		private int Z1RepId ;
		private int A1RepId ;
		private int Z78UserMemRoleRoleId ;
		private int A78UserMemRoleRoleId ;
		private long Z38UserId ;
		private long A38UserId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		private string Gx_mode ;
		/// <summary>
		/// Holds the caller's mode while a method switches temporarily to "DSP" or "DLT".
		/// </summary>
		private string sMode82 ;
		private string GXt_char1 ;
		private DateTime Z374UserMemRoleUpdDate ;
		private DateTime A374UserMemRoleUpdDate ;
		private DateTime Z372UserMemRoleCreDate ;
		private DateTime A372UserMemRoleCreDate ;
		private DateTime i372UserMemRoleCreDate ;
		/// <summary>
		/// These null flags go next to their values into the write cursors and appear in the object
		/// as the 0 or 1 _N members.
		/// </summary>
		private bool n373UserMemRoleCreUser ;
		private bool n372UserMemRoleCreDate ;
		private bool n375UserMemRoleUpdUser ;
		private bool n374UserMemRoleUpdDate ;
		private string Z375UserMemRoleUpdUser ;
		private string A375UserMemRoleUpdUser ;
		private string Z373UserMemRoleCreUser ;
		private string A373UserMemRoleCreUser ;
		private string i373UserMemRoleCreUser ;
		/// <summary>
		/// Assigned only through SetSDT. Load, Save, Check, GetInsDefault and GetMode all read it
		/// directly.
		/// </summary>
		private GAM.API.SdtUserMemRole bcUserMemRole ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		/// <summary>
		/// Each BC000NN group is filled by the slot it is registered at in initialize and is read
		/// right after the matching execute call.
		/// </summary>
		private string[] BC00086_A375UserMemRoleUpdUser ;
		private bool[] BC00086_n375UserMemRoleUpdUser ;
		private DateTime[] BC00086_A374UserMemRoleUpdDate ;
		private bool[] BC00086_n374UserMemRoleUpdDate ;
		private DateTime[] BC00086_A372UserMemRoleCreDate ;
		private bool[] BC00086_n372UserMemRoleCreDate ;
		private string[] BC00086_A373UserMemRoleCreUser ;
		private bool[] BC00086_n373UserMemRoleCreUser ;
		private long[] BC00086_A38UserId ;
		private int[] BC00086_A1RepId ;
		private int[] BC00086_A78UserMemRoleRoleId ;
		private long[] BC00084_A38UserId ;
		private int[] BC00085_A1RepId ;
		private long[] BC00087_A38UserId ;
		private int[] BC00087_A1RepId ;
		private int[] BC00087_A78UserMemRoleRoleId ;
		private string[] BC00083_A375UserMemRoleUpdUser ;
		private bool[] BC00083_n375UserMemRoleUpdUser ;
		private DateTime[] BC00083_A374UserMemRoleUpdDate ;
		private bool[] BC00083_n374UserMemRoleUpdDate ;
		private DateTime[] BC00083_A372UserMemRoleCreDate ;
		private bool[] BC00083_n372UserMemRoleCreDate ;
		private string[] BC00083_A373UserMemRoleCreUser ;
		private bool[] BC00083_n373UserMemRoleCreUser ;
		private long[] BC00083_A38UserId ;
		private int[] BC00083_A1RepId ;
		private int[] BC00083_A78UserMemRoleRoleId ;
		private string[] BC00082_A375UserMemRoleUpdUser ;
		private bool[] BC00082_n375UserMemRoleUpdUser ;
		private DateTime[] BC00082_A374UserMemRoleUpdDate ;
		private bool[] BC00082_n374UserMemRoleUpdDate ;
		private DateTime[] BC00082_A372UserMemRoleCreDate ;
		private bool[] BC00082_n372UserMemRoleCreDate ;
		private string[] BC00082_A373UserMemRoleCreUser ;
		private bool[] BC00082_n373UserMemRoleCreUser ;
		private long[] BC00082_A38UserId ;
		private int[] BC00082_A1RepId ;
		private int[] BC00082_A78UserMemRoleRoleId ;
		private long[] BC000811_A38UserId ;
		private int[] BC000811_A1RepId ;
		private string[] BC000812_A375UserMemRoleUpdUser ;
		private bool[] BC000812_n375UserMemRoleUpdUser ;
		private DateTime[] BC000812_A374UserMemRoleUpdDate ;
		private bool[] BC000812_n374UserMemRoleUpdDate ;
		private DateTime[] BC000812_A372UserMemRoleCreDate ;
		private bool[] BC000812_n372UserMemRoleCreDate ;
		private string[] BC000812_A373UserMemRoleCreUser ;
		private bool[] BC000812_n373UserMemRoleCreUser ;
		private long[] BC000812_A38UserId ;
		private int[] BC000812_A1RepId ;
		private int[] BC000812_A78UserMemRoleRoleId ;
		/// <summary>
		/// BackMsgLst keeps the context's own message list while an entry point reports into
		/// LclMsgLst, and each entry point puts the saved list back before it returns.
		/// </summary>
		private GeneXus.Application.msglist BackMsgLst ;
		private GeneXus.Application.msglist LclMsgLst ;
		private long[] BC000813_A38UserId ;
		private int[] BC000814_A1RepId ;
	}

}
