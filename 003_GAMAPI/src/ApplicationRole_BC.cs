/*
 * Stores one application-role link row through a bound SdtApplicationRole object, keyed by a
 * repository id, an application id and a role id, and keeps creation and last-update user and time
 * stamps on it. Load and LoadKey read the row into working fields and copy them back to the
 * object. Save copies the object into the fields, chooses insert, update or delete from the mode
 * and whether the key exists, and copies the result back. Check runs the same validations and then
 * rolls the data stores back. All steps share the mode, the error flag, the current (A) and
 * original (Z) values, and the cursor provider, which exists only after initialize has run.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XMLSerializer;
using GAM.API;
namespace GAM.API
{
   public class applicationrole_bc : GXHttpHandler, IGxSilentTrn
   {
	  /// <summary>
	  /// Owns its context: it loads the data stores itself and sets IsMain, so cleanup also closes
	  /// the connections.
	  /// </summary>
	  public applicationrole_bc( )
	  {
		 context = new GxContext( ) ;
		 DataStoreUtil.LoadDataStores( context);
		 dsDefault = context.GetDataStore("Default");
		 IsMain = true;
		 context.SetDefaultTheme("Modern");
	  }

	  /// <summary>
	  /// Shares the caller's context and leaves IsMain false, so cleanup keeps the caller's
	  /// connections open.
	  /// </summary>
	  public applicationrole_bc( IGxContext context )
	  {
		 this.context = context;
		 IsMain = false;
		 dsDefault = context.GetDataStore("Default");
	  }

	  protected void INITTRN( )
	  {
	  }

	  /// <summary>
	  /// Reads every value from the bound object and replaces the non-key fields with defaults:
	  /// creation time now, creator the current login, update fields empty. It then applies insert
	  /// defaults and writes back. The mode written to the object is the one read from it, because
	  /// Gx_mode becomes INS only after AddRow1291.
	  /// </summary>
	  public void GetInsDefault( )
	  {
		 ReadRow1291( ) ;
		 standaloneNotModal( ) ;
		 InitializeNonKey1291( ) ;
		 standaloneModal( ) ;
		 AddRow1291( ) ;
		 Gx_mode = "INS";
	  }

	  /// <summary>
	  /// Acts only after EndLevel1291 has set trnEnded. After an insert it copies the key into the
	  /// Z fields and switches to UPD. A second Save of the same object then finds Z equal to A and
	  /// updates instead of inserting again. For example, after inserting key (1, 10, 20), Z
	  /// becomes (1, 10, 20) and the mode becomes UPD in both the field and the object.
	  /// </summary>
	  protected void AfterTrn( )
	  {
		 if ( trnEnded == 1 )
		 {
			E11122 ();
			// Cleared first, so a second call within the same Save, as after delete, does nothing.
			trnEnded = 0;
			standaloneNotModal( ) ;
			standaloneModal( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
			   Z1RepId = A1RepId;
			   Z487AppRoleAppId = A487AppRoleAppId;
			   Z488AppRoleRoleId = A488AppRoleRoleId;
			   SetMode( "UPD") ;
			}
		 }
	  }

	  public override String ToString( )
	  {
		 return "" ;
	  }

	  public GxContentInfo GetContentInfo( )
	  {
		 return(null) ;
	  }

	  public bool Reindex( )
	  {
		 return true ;
	  }

	  /// <summary>
	  /// Validation shared by insert_Check, update_Check and delete_Check. In DLT mode it only
	  /// looks for referencing rows; otherwise it checks that both parent rows exist. IsConfirmed
	  /// becomes 1 only when no step set AnyError.
	  /// </summary>
	  protected void CONFIRM_120( )
	  {
		 BeforeValidate1291( ) ;
		 if ( AnyError == 0 )
		 {
			if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			{
			   OnDeleteControls1291( ) ;
			}
			else
			{
			   CheckExtendedTable1291( ) ;
			   if ( AnyError == 0 )
			   {
				  ZM1291( 6) ;
				  ZM1291( 7) ;
			   }
			   // Cursors 3 and 2 are closed even when the parent checks failed.
			   CloseExtendedTableCursors1291( ) ;
			}
		 }
		 if ( AnyError == 0 )
		 {
			IsConfirmed = 1;
		 }
	  }

	  protected void E12122( )
	  {
	  }

	  protected void E11122( )
	  {
	  }

	  /// <summary>
	  /// Copies current values into the Z fields that keep the row as it was read. Code 5 or 0
	  /// copies the four audit fields, and -5 also copies the three key parts.
	  /// CheckOptimisticConcurrency1291 compares these Z values with the stored row.
	  /// </summary>
	  protected void ZM1291( short GX_JID )
	  {
		 if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
		 {
			Z492AppRoleUpdUser = A492AppRoleUpdUser;
			Z491AppRoleUpdDate = A491AppRoleUpdDate;
			Z489AppRoleCreDate = A489AppRoleCreDate;
			Z490AppRoleCreUser = A490AppRoleCreUser;
		 }
		 if ( GX_JID == -5 )
		 {
			Z492AppRoleUpdUser = A492AppRoleUpdUser;
			Z491AppRoleUpdDate = A491AppRoleUpdDate;
			Z489AppRoleCreDate = A489AppRoleCreDate;
			Z490AppRoleCreUser = A490AppRoleCreUser;
			Z1RepId = A1RepId;
			Z488AppRoleRoleId = A488AppRoleRoleId;
			Z487AppRoleAppId = A487AppRoleAppId;
		 }
	  }

	  protected void standaloneNotModal( )
	  {
		 // Zero lets standaloneModal apply its insert defaults.
		 Gx_BScreen = 0;
	  }

	  /// <summary>
	  /// Fills creation user and creation time only in INS mode and only while they are still
	  /// empty, so a value supplied through the bound object is kept. Example: a row with an empty
	  /// CreUser gets the current login, while a row that already has a creator keeps it. In UPD
	  /// mode neither branch runs.
	  /// </summary>
	  protected void standaloneModal( )
	  {
		 if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (String.IsNullOrEmpty(StringUtil.RTrim( A490AppRoleCreUser))) && ( Gx_BScreen == 0 ) )
		 {
			// GXt_char1 is a scratch holder for the out parameter of the login procedure.
			GXt_char1 = A490AppRoleCreUser;
			new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
			A490AppRoleCreUser = GXt_char1;
			n490AppRoleCreUser = false;
		 }
		 if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A489AppRoleCreDate ) && ( Gx_BScreen == 0 ) )
		 {
			A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n489AppRoleCreDate = false;
		 }
	  }

	  /// <summary>
	  /// Reads the full row by its three key parts with cursor 4. When the row is found, it copies
	  /// the audit values with their null flags and snapshots them through ZM1291(-5). When it is
	  /// missing, the fields keep their prior values and RcdFound91 is not cleared here.
	  /// </summary>
	  protected void Load1291( )
	  {
		 /* Using cursor BC00126 */
		 pr_default.execute(4, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
		 if ( (pr_default.getStatus(4) != 101) )
		 {
			RcdFound91 = 1;
			A492AppRoleUpdUser = BC00126_A492AppRoleUpdUser[0];
			n492AppRoleUpdUser = BC00126_n492AppRoleUpdUser[0];
			A491AppRoleUpdDate = BC00126_A491AppRoleUpdDate[0];
			n491AppRoleUpdDate = BC00126_n491AppRoleUpdDate[0];
			A489AppRoleCreDate = BC00126_A489AppRoleCreDate[0];
			n489AppRoleCreDate = BC00126_n489AppRoleCreDate[0];
			A490AppRoleCreUser = BC00126_A490AppRoleCreUser[0];
			n490AppRoleCreUser = BC00126_n490AppRoleCreUser[0];
			ZM1291( -5) ;
		 }
		 // Closed on both branches so cursor 4 can be opened again by the next call.
		 pr_default.close(4);
		 OnLoadActions1291( ) ;
	  }

	  protected void OnLoadActions1291( )
	  {
	  }

	  /// <summary>
	  /// Checks the foreign keys. Cursor 3 must find the application for (RepId, AppId) and cursor
	  /// 2 the role for (RepId, RoleId). Status 101 means no row; each check adds its own message
	  /// and sets AnyError, so both failures can be reported together. standaloneModal runs first
	  /// so insert defaults are in place.
	  /// </summary>
	  protected void CheckExtendedTable1291( )
	  {
		 standaloneModal( ) ;
		 /* Using cursor BC00125 */
		 pr_default.execute(3, new Object[] {A1RepId, A487AppRoleAppId});
		 if ( (pr_default.getStatus(3) == 101) )
		 {
			GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
			AnyError = 1;
		 }
		 pr_default.close(3);
		 /* Using cursor BC00124 */
		 pr_default.execute(2, new Object[] {A1RepId, A488AppRoleRoleId});
		 if ( (pr_default.getStatus(2) == 101) )
		 {
			GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
			AnyError = 1;
		 }
		 pr_default.close(2);
	  }

	  protected void CloseExtendedTableCursors1291( )
	  {
		 pr_default.close(3);
		 pr_default.close(2);
	  }

	  protected void enableDisable( )
	  {
	  }

	  /// <summary>
	  /// Checks existence only: cursor 5 sets RcdFound91 to 1 or 0 and leaves every non-key field
	  /// alone. Save and Check use it to pick their branch.
	  /// </summary>
	  protected void GetKey1291( )
	  {
		 /* Using cursor BC00127 */
		 pr_default.execute(5, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
		 if ( (pr_default.getStatus(5) != 101) )
		 {
			RcdFound91 = 1;
		 }
		 else
		 {
			RcdFound91 = 0;
		 }
		 pr_default.close(5);
	  }

	  /// <summary>
	  /// Reads the row by key with cursor 1. ZM1291(5) runs before the buffers are copied into A,
	  /// so the final Z audit values come from ZM1291(-5) inside Load1291.
	  /// </summary>
	  protected void getByPrimaryKey( )
	  {
		 /* Using cursor BC00123 */
		 pr_default.execute(1, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
		 if ( (pr_default.getStatus(1) != 101) )
		 {
			ZM1291( 5) ;
			RcdFound91 = 1;
			A492AppRoleUpdUser = BC00123_A492AppRoleUpdUser[0];
			n492AppRoleUpdUser = BC00123_n492AppRoleUpdUser[0];
			A491AppRoleUpdDate = BC00123_A491AppRoleUpdDate[0];
			n491AppRoleUpdDate = BC00123_n491AppRoleUpdDate[0];
			A489AppRoleCreDate = BC00123_A489AppRoleCreDate[0];
			n489AppRoleCreDate = BC00123_n489AppRoleCreDate[0];
			A490AppRoleCreUser = BC00123_A490AppRoleCreUser[0];
			n490AppRoleCreUser = BC00123_n490AppRoleCreUser[0];
			A1RepId = BC00123_A1RepId[0];
			A488AppRoleRoleId = BC00123_A488AppRoleRoleId[0];
			A487AppRoleAppId = BC00123_A487AppRoleAppId[0];
			Z1RepId = A1RepId;
			Z487AppRoleAppId = A487AppRoleAppId;
			Z488AppRoleRoleId = A488AppRoleRoleId;
			// The mode is switched to DSP around standaloneModal and Load1291 so the INS-only
			// defaults cannot fire while reading. It is then restored from sMode91.
			sMode91 = Gx_mode;
			Gx_mode = "DSP";
			standaloneModal( ) ;
			Load1291( ) ;
			// An error while loading clears the found flag and resets the non-key fields to
			// defaults.
			if ( AnyError == 1 )
			{
			   RcdFound91 = 0;
			   InitializeNonKey1291( ) ;
			}
			Gx_mode = sMode91;
		 }
		 else
		 {
			RcdFound91 = 0;
			InitializeNonKey1291( ) ;
			sMode91 = Gx_mode;
			Gx_mode = "DSP";
			standaloneModal( ) ;
			Gx_mode = sMode91;
		 }
		 pr_default.close(1);
	  }

	  /// <summary>
	  /// Derives the mode from existence: a missing key gives INS, a found key gives UPD. It then
	  /// loads the row.
	  /// </summary>
	  protected void getEqualNoModal( )
	  {
		 GetKey1291( ) ;
		 if ( RcdFound91 == 0 )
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
	  /// Runs the validation but resets IsConfirmed to 0, so a check never leaves the transaction
	  /// confirmed. update_Check and delete_Check reuse this path; CONFIRM_120 branches on Gx_mode.
	  /// </summary>
	  protected void insert_Check( )
	  {
		 CONFIRM_120( ) ;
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
	  /// Skipped for inserts. Otherwise it reads the stored row with cursor 0. Status 103 reports a
	  /// lock. Status 101 (row gone), or any audit field that differs from its Z snapshot, reports
	  /// that the record was changed. Example: if another save has stamped a newer UpdDate since
	  /// this row was read, Z491 differs from the stored date and the operation stops with
	  /// RecordWasChanged.
	  /// </summary>
	  protected void CheckOptimisticConcurrency1291( )
	  {
		 if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
		 {
			/* Using cursor BC00122 */
			pr_default.execute(0, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
			if ( (pr_default.getStatus(0) == 103) )
			{
			   GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ApplicationRole"}), "RecordIsLocked", 1, "");
			   AnyError = 1;
			}
			else
			{
			   if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z492AppRoleUpdUser, BC00122_A492AppRoleUpdUser[0]) != 0 ) || ( Z491AppRoleUpdDate != BC00122_A491AppRoleUpdDate[0] ) || ( Z489AppRoleCreDate != BC00122_A489AppRoleCreDate[0] ) || ( StringUtil.StrCmp(Z490AppRoleCreUser, BC00122_A490AppRoleCreUser[0]) != 0 ) )
			   {
				  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"ApplicationRole"}), "RecordWasChanged", 1, "");
				  AnyError = 1;
			   }
			}
		 }
	  }

	  /// <summary>
	  /// Insert path: it validates the parents, snapshots through ZM1291(0), stamps the update user
	  /// and time in AfterConfirm1291, then writes with cursor 6. Each stage runs only while
	  /// AnyError is 0. Status 1 from the write is reported as a duplicate primary key.
	  /// </summary>
	  protected void Insert1291( )
	  {
		 BeforeValidate1291( ) ;
		 if ( AnyError == 0 )
		 {
			CheckExtendedTable1291( ) ;
		 }
		 if ( AnyError == 0 )
		 {
			ZM1291( 0) ;
			CheckOptimisticConcurrency1291( ) ;
			if ( AnyError == 0 )
			{
			   AfterConfirm1291( ) ;
			   if ( AnyError == 0 )
			   {
				  BeforeInsert1291( ) ;
				  if ( AnyError == 0 )
				  {
					 // Each nullable value is preceded by its null flag, and the key goes last in
					 // the order RepId, RoleId, AppId.
					 pr_default.execute(6, new Object[] {n492AppRoleUpdUser, A492AppRoleUpdUser, n491AppRoleUpdDate, A491AppRoleUpdDate, n489AppRoleCreDate, A489AppRoleCreDate, n490AppRoleCreUser, A490AppRoleCreUser, A1RepId, A488AppRoleRoleId, A487AppRoleAppId});
					 pr_default.close(6);
					 // The smart cache entry for ApplicationRole is marked updated right after the
					 // write, before the status is examined.
					 dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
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
			   Load1291( ) ;
			}
			EndLevel1291( ) ;
		 }
		 // Cursors 3 and 2 are closed on every exit, including early validation failures.
		 CloseExtendedTableCursors1291( ) ;
	  }

	  /// <summary>
	  /// Follows the same staged path as insert but takes no Z snapshot. The Z values loaded
	  /// earlier or received from the bound object therefore drive the concurrency check. It writes
	  /// with cursor 7, where status 103 means locked. On success the row is re-read through
	  /// getByPrimaryKey so the fields show what was stored.
	  /// </summary>
	  protected void Update1291( )
	  {
		 BeforeValidate1291( ) ;
		 if ( AnyError == 0 )
		 {
			CheckExtendedTable1291( ) ;
		 }
		 if ( AnyError == 0 )
		 {
			CheckOptimisticConcurrency1291( ) ;
			if ( AnyError == 0 )
			{
			   AfterConfirm1291( ) ;
			   if ( AnyError == 0 )
			   {
				  BeforeUpdate1291( ) ;
				  if ( AnyError == 0 )
				  {
					 // Here the key goes last in the order RepId, AppId, RoleId, not in the
					 // insert's order.
					 pr_default.execute(7, new Object[] {n492AppRoleUpdUser, A492AppRoleUpdUser, n491AppRoleUpdDate, A491AppRoleUpdDate, n489AppRoleCreDate, A489AppRoleCreDate, n490AppRoleCreUser, A490AppRoleCreUser, A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
					 pr_default.close(7);
					 dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
					 if ( (pr_default.getStatus(7) == 103) )
					 {
						GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ApplicationRole"}), "RecordIsLocked", 1, "");
						AnyError = 1;
					 }
					 DeferredUpdate1291( ) ;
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
			EndLevel1291( ) ;
		 }
		 CloseExtendedTableCursors1291( ) ;
	  }

	  protected void DeferredUpdate1291( )
	  {
	  }

	  /// <summary>
	  /// Forces DLT mode, checks concurrency and refuses when membership rows reference the key. It
	  /// then stamps the update values and deletes with cursor 8. EndLevel1291 runs in DLT mode,
	  /// and the mode held before that call is restored afterwards.
	  /// </summary>
	  protected void delete( )
	  {
		 Gx_mode = "DLT";
		 BeforeValidate1291( ) ;
		 if ( AnyError == 0 )
		 {
			CheckOptimisticConcurrency1291( ) ;
		 }
		 if ( AnyError == 0 )
		 {
			OnDeleteControls1291( ) ;
			AfterConfirm1291( ) ;
			if ( AnyError == 0 )
			{
			   BeforeDelete1291( ) ;
			   if ( AnyError == 0 )
			   {
				  pr_default.execute(8, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
				  pr_default.close(8);
				  dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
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
		 sMode91 = Gx_mode;
		 Gx_mode = "DLT";
		 EndLevel1291( ) ;
		 Gx_mode = sMode91;
	  }

	  /// <summary>
	  /// Cursor 9 looks for user membership rows that use this key. Any row found blocks the delete
	  /// with CannotDeleteReferencedRecord.
	  /// </summary>
	  protected void OnDeleteControls1291( )
	  {
		 standaloneModal( ) ;
		 if ( AnyError == 0 )
		 {
			/* Using cursor BC001211 */
			pr_default.execute(9, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
			if ( (pr_default.getStatus(9) != 101) )
			{
			   GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Mem App Role"}), "CannotDeleteReferencedRecord", 1, "");
			   AnyError = 1;
			}
			pr_default.close(9);
		 }
	  }

	  /// <summary>
	  /// Ends an operation. It closes cursor 0, which is opened only outside INS, and sets trnEnded
	  /// when no error occurred so AfterTrn can run its post steps. It always clears IsModified.
	  /// </summary>
	  protected void EndLevel1291( )
	  {
		 if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
		 {
			pr_default.close(0);
		 }
		 if ( AnyError == 0 )
		 {
			BeforeComplete1291( ) ;
		 }
		 if ( AnyError == 0 )
		 {
			trnEnded = 1;
		 }
		 IsModified = 0;
		 // On error the context's wjLoc and nUserReturn are blanked.
		 if ( AnyError != 0 )
		 {
			context.wjLoc = "";
			context.nUserReturn = 0;
		 }
	  }

	  /// <summary>
	  /// Opens scan cursor 10 by key and loads the first row, if there is one. The cursor stays
	  /// open for ScanKeyNext1291 until ScanKeyEnd1291 closes it.
	  /// </summary>
	  public void ScanKeyStart1291( )
	  {
		 /* Using cursor BC001212 */
		 pr_default.execute(10, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
		 RcdFound91 = 0;
		 if ( (pr_default.getStatus(10) != 101) )
		 {
			RcdFound91 = 1;
			A492AppRoleUpdUser = BC001212_A492AppRoleUpdUser[0];
			n492AppRoleUpdUser = BC001212_n492AppRoleUpdUser[0];
			A491AppRoleUpdDate = BC001212_A491AppRoleUpdDate[0];
			n491AppRoleUpdDate = BC001212_n491AppRoleUpdDate[0];
			A489AppRoleCreDate = BC001212_A489AppRoleCreDate[0];
			n489AppRoleCreDate = BC001212_n489AppRoleCreDate[0];
			A490AppRoleCreUser = BC001212_A490AppRoleCreUser[0];
			n490AppRoleCreUser = BC001212_n490AppRoleCreUser[0];
			A1RepId = BC001212_A1RepId[0];
			A488AppRoleRoleId = BC001212_A488AppRoleRoleId[0];
			A487AppRoleAppId = BC001212_A487AppRoleAppId[0];
		 }
	  }

	  /// <summary>
	  /// Advances the open cursor. RcdFound91 drops to 0 and is set back to 1 only if another row
	  /// arrived.
	  /// </summary>
	  protected void ScanKeyNext1291( )
	  {
		 pr_default.readNext(10);
		 RcdFound91 = 0;
		 ScanKeyLoad1291( ) ;
	  }

	  /// <summary>
	  /// Copies the current cursor row while in DSP mode, then restores the caller's mode.
	  /// </summary>
	  protected void ScanKeyLoad1291( )
	  {
		 sMode91 = Gx_mode;
		 Gx_mode = "DSP";
		 if ( (pr_default.getStatus(10) != 101) )
		 {
			RcdFound91 = 1;
			A492AppRoleUpdUser = BC001212_A492AppRoleUpdUser[0];
			n492AppRoleUpdUser = BC001212_n492AppRoleUpdUser[0];
			A491AppRoleUpdDate = BC001212_A491AppRoleUpdDate[0];
			n491AppRoleUpdDate = BC001212_n491AppRoleUpdDate[0];
			A489AppRoleCreDate = BC001212_A489AppRoleCreDate[0];
			n489AppRoleCreDate = BC001212_n489AppRoleCreDate[0];
			A490AppRoleCreUser = BC001212_A490AppRoleCreUser[0];
			n490AppRoleCreUser = BC001212_n490AppRoleCreUser[0];
			A1RepId = BC001212_A1RepId[0];
			A488AppRoleRoleId = BC001212_A488AppRoleRoleId[0];
			A487AppRoleAppId = BC001212_A487AppRoleAppId[0];
		 }
		 Gx_mode = sMode91;
	  }

	  protected void ScanKeyEnd1291( )
	  {
		 pr_default.close(10);
	  }

	  /// <summary>
	  /// Stamps the current login as last updater and the server time as last update time, with
	  /// their null flags cleared. Insert, update and delete each call it after validation and
	  /// before writing.
	  /// </summary>
	  protected void AfterConfirm1291( )
	  {
		 GXt_char1 = A492AppRoleUpdUser;
		 new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
		 A492AppRoleUpdUser = GXt_char1;
		 n492AppRoleUpdUser = false;
		 A491AppRoleUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
		 n491AppRoleUpdDate = false;
	  }

	  protected void BeforeInsert1291( )
	  {
	  }

	  protected void BeforeUpdate1291( )
	  {
	  }

	  protected void BeforeDelete1291( )
	  {
	  }

	  protected void BeforeComplete1291( )
	  {
	  }

	  protected void BeforeValidate1291( )
	  {
	  }

	  protected void DisableAttributes1291( )
	  {
	  }

	  protected void AddRow1291( )
	  {
		 // Writes the working fields into the bound object.
		 VarsToRow91( bcApplicationRole) ;
	  }

	  protected void ReadRow1291( )
	  {
		 // forceLoad 1 also takes the four audit values from the object.
		 RowToVars91( bcApplicationRole, 1) ;
	  }

	  /// <summary>
	  /// Sets defaults for a new row: creation time now, creator the current login, update fields
	  /// empty or MinValue, and the Z audit snapshot cleared. The key fields are left as they are.
	  /// </summary>
	  protected void InitializeNonKey1291( )
	  {
		 A492AppRoleUpdUser = "";
		 n492AppRoleUpdUser = false;
		 A491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
		 n491AppRoleUpdDate = false;
		 A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
		 n489AppRoleCreDate = false;
		 A490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp();
		 n490AppRoleCreUser = false;
		 Z492AppRoleUpdUser = "";
		 Z491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
		 Z489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         Z490AppRoleCreUser = "";
	  }

	  protected void InitAll1291( )
	  {
		 A1RepId = 0;
		 A487AppRoleAppId = 0;
		 A488AppRoleRoleId = 0;
		 InitializeNonKey1291( ) ;
	  }

	  /// <summary>
	  /// Restores creation user and time from the i values captured in initialize.
	  /// </summary>
	  protected void StandaloneModalInsert( )
	  {
		 A490AppRoleCreUser = i490AppRoleCreUser;
		 n490AppRoleCreUser = false;
		 A489AppRoleCreDate = i489AppRoleCreDate;
		 n489AppRoleCreDate = false;
	  }

	  /// <summary>
	  /// Copies current values, Z originals and null flags into the object. Each bool flag becomes
	  /// 1 or 0 through Convert.ToInt16. The mode is written both first and last.
	  /// </summary>
	  public void VarsToRow91( SdtApplicationRole obj91 )
	  {
		 obj91.gxTpr_Mode = Gx_mode;
		 obj91.gxTpr_Approleupduser = A492AppRoleUpdUser;
		 obj91.gxTpr_Approleupddate = A491AppRoleUpdDate;
		 obj91.gxTpr_Approlecredate = A489AppRoleCreDate;
		 obj91.gxTpr_Approlecreuser = A490AppRoleCreUser;
		 obj91.gxTpr_Repid = A1RepId;
		 obj91.gxTpr_Approleappid = A487AppRoleAppId;
		 obj91.gxTpr_Approleroleid = A488AppRoleRoleId;
		 obj91.gxTpr_Repid_Z = Z1RepId;
		 obj91.gxTpr_Approleappid_Z = Z487AppRoleAppId;
		 obj91.gxTpr_Approleroleid_Z = Z488AppRoleRoleId;
		 obj91.gxTpr_Approlecredate_Z = Z489AppRoleCreDate;
		 obj91.gxTpr_Approlecreuser_Z = Z490AppRoleCreUser;
		 obj91.gxTpr_Approleupddate_Z = Z491AppRoleUpdDate;
		 obj91.gxTpr_Approleupduser_Z = Z492AppRoleUpdUser;
		 obj91.gxTpr_Approlecredate_N = (short)(Convert.ToInt16(n489AppRoleCreDate));
		 obj91.gxTpr_Approlecreuser_N = (short)(Convert.ToInt16(n490AppRoleCreUser));
		 obj91.gxTpr_Approleupddate_N = (short)(Convert.ToInt16(n491AppRoleUpdDate));
		 obj91.gxTpr_Approleupduser_N = (short)(Convert.ToInt16(n492AppRoleUpdUser));
		 obj91.gxTpr_Mode = Gx_mode;
	  }

	  public void KeyVarsToRow91( SdtApplicationRole obj91 )
	  {
		 obj91.gxTpr_Repid = A1RepId;
		 obj91.gxTpr_Approleappid = A487AppRoleAppId;
		 obj91.gxTpr_Approleroleid = A488AppRoleRoleId;
	  }

	  /// <summary>
	  /// With forceLoad 1, the four audit values come from the object and their null flags are
	  /// cleared; with 0, the working audit values stay. Keys, Z values and the object's null flags
	  /// are copied in both cases, and any nonzero short flag becomes true. Example: Save passes 0,
	  /// so an edited creator in the object does not reach A490 there.
	  /// </summary>
	  public void RowToVars91( SdtApplicationRole obj91 ,
							   int forceLoad )
	  {
		 Gx_mode = obj91.gxTpr_Mode;
		 if ( (forceLoad == 1) )
		 {
			A492AppRoleUpdUser = obj91.gxTpr_Approleupduser;
			n492AppRoleUpdUser = false;
		 }
		 if ( (forceLoad == 1) )
		 {
			A491AppRoleUpdDate = obj91.gxTpr_Approleupddate;
			n491AppRoleUpdDate = false;
		 }
		 if ( (forceLoad == 1) )
		 {
			A489AppRoleCreDate = obj91.gxTpr_Approlecredate;
			n489AppRoleCreDate = false;
		 }
		 if ( (forceLoad == 1) )
		 {
			A490AppRoleCreUser = obj91.gxTpr_Approlecreuser;
			n490AppRoleCreUser = false;
		 }
		 A1RepId = obj91.gxTpr_Repid;
		 A487AppRoleAppId = obj91.gxTpr_Approleappid;
		 A488AppRoleRoleId = obj91.gxTpr_Approleroleid;
		 Z1RepId = obj91.gxTpr_Repid_Z;
		 Z487AppRoleAppId = obj91.gxTpr_Approleappid_Z;
		 Z488AppRoleRoleId = obj91.gxTpr_Approleroleid_Z;
		 Z489AppRoleCreDate = obj91.gxTpr_Approlecredate_Z;
		 Z490AppRoleCreUser = obj91.gxTpr_Approlecreuser_Z;
		 Z491AppRoleUpdDate = obj91.gxTpr_Approleupddate_Z;
		 Z492AppRoleUpdUser = obj91.gxTpr_Approleupduser_Z;
		 n489AppRoleCreDate = (bool)(Convert.ToBoolean(obj91.gxTpr_Approlecredate_N));
		 n490AppRoleCreUser = (bool)(Convert.ToBoolean(obj91.gxTpr_Approlecreuser_N));
		 n491AppRoleUpdDate = (bool)(Convert.ToBoolean(obj91.gxTpr_Approleupddate_N));
		 n492AppRoleUpdUser = (bool)(Convert.ToBoolean(obj91.gxTpr_Approleupduser_N));
		 Gx_mode = obj91.gxTpr_Mode;
	  }

	  /// <summary>
	  /// Loads by an explicit key array. Element 0 must be a boxed int and elements 1 and 2 boxed
	  /// longs, because unboxing as another type throws InvalidCastException. A missing row
	  /// switches to INS, still checks both parents, writes defaults to the object and reports
	  /// PrimaryKeyNotFound. A found row switches to UPD and becomes its own original key.
	  /// </summary>
	  public void LoadKey(Object[] obj)
	  {
		 // Messages raised during the call go to LclMsgLst; the context list is put back at the
		 // end.
		 BackMsgLst = context.GX_msglist;
		 context.GX_msglist = LclMsgLst;
		 A1RepId = (int)getParm(obj,0);
		 A487AppRoleAppId = (long)getParm(obj,1);
		 A488AppRoleRoleId = (long)getParm(obj,2);
		 AnyError = 0;
		 context.GX_msglist.removeAllItems();
		 InitializeNonKey1291( ) ;
		 ScanKeyStart1291( ) ;
		 if ( RcdFound91 == 0 )
		 {
			Gx_mode = "INS";
			/* Using cursor BC001213 */
			pr_default.execute(11, new Object[] {A1RepId, A487AppRoleAppId});
			if ( (pr_default.getStatus(11) == 101) )
			{
			   GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
			   AnyError = 1;
			}
			pr_default.close(11);
			/* Using cursor BC001214 */
			pr_default.execute(12, new Object[] {A1RepId, A488AppRoleRoleId});
			if ( (pr_default.getStatus(12) == 101) )
			{
			   GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
			   AnyError = 1;
			}
			pr_default.close(12);
		 }
		 else
		 {
			Gx_mode = "UPD";
			Z1RepId = A1RepId;
			Z487AppRoleAppId = A487AppRoleAppId;
			Z488AppRoleRoleId = A488AppRoleRoleId;
		 }
		 // Snapshots the values just read into Z, so a later Save compares against them.
		 ZM1291( -5) ;
		 OnLoadActions1291( ) ;
		 AddRow1291( ) ;
		 ScanKeyEnd1291( ) ;
		 if ( RcdFound91 == 0 )
		 {
			GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
			AnyError = 1;
		 }
		 context.GX_msglist = BackMsgLst;
	  }

	  /// <summary>
	  /// Same as LoadKey, but the key comes from the bound row.
	  /// </summary>
	  public void Load( )
	  {
		 AnyError = 0;
		 BackMsgLst = context.GX_msglist;
		 context.GX_msglist = LclMsgLst;
		 context.GX_msglist.removeAllItems();
		 // forceLoad 0 keeps the working audit values; the rest matches LoadKey.
		 RowToVars91( bcApplicationRole, 0) ;
		 ScanKeyStart1291( ) ;
		 if ( RcdFound91 == 0 )
		 {
			Gx_mode = "INS";
			/* Using cursor BC001213 */
			pr_default.execute(11, new Object[] {A1RepId, A487AppRoleAppId});
			if ( (pr_default.getStatus(11) == 101) )
			{
			   GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
			   AnyError = 1;
			}
			pr_default.close(11);
			/* Using cursor BC001214 */
			pr_default.execute(12, new Object[] {A1RepId, A488AppRoleRoleId});
			if ( (pr_default.getStatus(12) == 101) )
			{
			   GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
			   AnyError = 1;
			}
			pr_default.close(12);
		 }
		 else
		 {
			Gx_mode = "UPD";
			Z1RepId = A1RepId;
			Z487AppRoleAppId = A487AppRoleAppId;
			Z488AppRoleRoleId = A488AppRoleRoleId;
		 }
		 ZM1291( -5) ;
		 OnLoadActions1291( ) ;
		 AddRow1291( ) ;
		 ScanKeyEnd1291( ) ;
		 if ( RcdFound91 == 0 )
		 {
			GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
			AnyError = 1;
		 }
		 context.GX_msglist = BackMsgLst;
	  }

	  /// <summary>
	  /// Chooses its action from the mode and GetKey1291. INS always attempts an insert. With the
	  /// row present, a key that differs from Z is refused and restored, DLT deletes, and any other
	  /// mode updates. With no row, DLT is refused; in UPD a changed key is refused as a duplicate
	  /// and an unchanged key reports the record as deleted; other modes insert. Example: mode UPD,
	  /// key and Z both (1, 10, 20), row present, so Update1291 runs.
	  /// </summary>
	  public void Save( )
	  {
		 BackMsgLst = context.GX_msglist;
		 context.GX_msglist = LclMsgLst;
		 AnyError = 0;
		 context.GX_msglist.removeAllItems();
		 IsConfirmed = 1;
		 RowToVars91( bcApplicationRole, 0) ;
		 nKeyPressed = 1;
		 GetKey1291( ) ;
		 if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
		 {
			Insert1291( ) ;
		 }
		 else
		 {
			if ( RcdFound91 == 1 )
			{
			   if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
			   {
				  A1RepId = Z1RepId;
				  A487AppRoleAppId = Z487AppRoleAppId;
				  A488AppRoleRoleId = Z488AppRoleRoleId;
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
				  Update1291( ) ;
			   }
			}
			else
			{
			   if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			   {
				  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
				  AnyError = 1;
			   }
			   else if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
			   {
				  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
				  {
					 GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					 AnyError = 1;
				  }
				  else
				  {
					 Gx_mode = "INS";
					 Insert1291( ) ;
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
					 Insert1291( ) ;
				  }
			   }
			}
		 }
		 // Runs on every branch, so the object always receives the final mode, key and values.
		 AfterTrn( ) ;
		 VarsToRow91( bcApplicationRole) ;
		 context.GX_msglist = BackMsgLst;
	  }

	  /// <summary>
	  /// Mirrors Save's branching but calls the *_Check validations, and it finishes by rolling
	  /// back the data stores so nothing from the check is kept.
	  /// </summary>
	  public void Check( )
	  {
		 BackMsgLst = context.GX_msglist;
		 context.GX_msglist = LclMsgLst;
		 AnyError = 0;
		 context.GX_msglist.removeAllItems();
		 RowToVars91( bcApplicationRole, 0) ;
		 nKeyPressed = 3;
		 IsConfirmed = 0;
		 GetKey1291( ) ;
		 if ( RcdFound91 == 1 )
		 {
			// An existing row cannot be inserted again.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
			   GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
			   AnyError = 1;
			}
			else if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
			{
			   A1RepId = Z1RepId;
			   A487AppRoleAppId = Z487AppRoleAppId;
			   A488AppRoleRoleId = Z488AppRoleRoleId;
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
			// With no row and a changed key, the insert check runs whatever the mode. Unlike Save,
			// UPD is not refused here.
			if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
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
		 pr_default.close(11);
		 context.RollbackDataStores("ApplicationRole_BC");
		 VarsToRow91( bcApplicationRole) ;
		 context.GX_msglist = BackMsgLst;
	  }

	  /// <summary>
	  /// Maps the shared error flag to 0 or 1.
	  /// </summary>
	  public int Errors( )
	  {
		 if ( AnyError == 0 )
		 {
			return (int)(0) ;
		 }
		 return 1 ;
	  }

	  /// <summary>
	  /// The private list that Load, LoadKey, Save and Check fill.
	  /// </summary>
	  public GeneXus.Application.msglist GetMessages( )
	  {
		 return LclMsgLst ;
	  }

	  public String GetMode( )
	  {
		 // The bound object's mode wins over the field, so a mode set directly on the object is
		 // honoured.
		 Gx_mode = bcApplicationRole.gxTpr_Mode;
		 return Gx_mode ;
	  }

	  public void SetMode( String lMode )
	  {
		 Gx_mode = lMode;
		 // Keeps the field and the object's mode in step.
		 bcApplicationRole.gxTpr_Mode = Gx_mode;
	  }

	  /// <summary>
	  /// Binding a different object defaults an empty mode to INS. sdtToBc 1 then pushes the
	  /// working fields into the object; any other value pulls all values from it. Rebinding the
	  /// same object only defaults an empty mode.
	  /// </summary>
	  public void SetSDT( GxSilentTrnSdt sdt ,
						  short sdtToBc )
	  {
		 if ( sdt != bcApplicationRole )
		 {
			bcApplicationRole = ((SdtApplicationRole)(sdt));
			if ( StringUtil.StrCmp(bcApplicationRole.gxTpr_Mode, "") == 0 )
			{
			   bcApplicationRole.gxTpr_Mode = "INS";
			}
			if ( sdtToBc == 1 )
			{
			   VarsToRow91( bcApplicationRole) ;
			}
			else
			{
			   RowToVars91( bcApplicationRole, 1) ;
			}
		 }
		 else
		 {
			if ( StringUtil.StrCmp(bcApplicationRole.gxTpr_Mode, "") == 0 )
			{
			   bcApplicationRole.gxTpr_Mode = "INS";
			}
		 }
	  }

	  public void ReloadFromSDT( )
	  {
		 RowToVars91( bcApplicationRole, 1) ;
	  }

	  public SdtApplicationRole ApplicationRole_BC
	  {
		 get {
			return bcApplicationRole ;
		 }
	  }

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
	  /// Flushes the output and closes cursors 1, 12 and 11. Connections are closed only when this
	  /// instance owns its context.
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
		 pr_default.close(12);
		 pr_default.close(11);
	  }

	  /// <summary>
	  /// Resets the fields and allocates a one-element array for each cursor column. The provider
	  /// takes one buffer group per cursor in position order, and that position is the number
	  /// passed to execute and close. 0 concurrency read, 1 read by key, 2 role check, 3
	  /// application check, 4 load, 5 key existence, 6 to 8 insert, update and delete with no
	  /// output, 9 membership references, 10 scan, 11 and 12 the parent checks in Load and LoadKey.
	  /// Reordering the groups would put results into the wrong arrays.
	  /// </summary>
	  public override void initialize( )
	  {
		 scmdbuf = "";
		 PreviousTooltip = "";
		 PreviousCaption = "";
		 Gx_mode = "";
		 Z492AppRoleUpdUser = "";
		 A492AppRoleUpdUser = "";
		 Z491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
		 A491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
		 Z489AppRoleCreDate = (DateTime)(DateTime.MinValue);
		 A489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         Z490AppRoleCreUser = "";
         A490AppRoleCreUser = "";
		 BC00126_A492AppRoleUpdUser = new String[] {""} ;
		 BC00126_n492AppRoleUpdUser = new bool[] {false} ;
		 BC00126_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
		 BC00126_n491AppRoleUpdDate = new bool[] {false} ;
		 BC00126_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
		 BC00126_n489AppRoleCreDate = new bool[] {false} ;
		 BC00126_A490AppRoleCreUser = new String[] {""} ;
		 BC00126_n490AppRoleCreUser = new bool[] {false} ;
		 BC00126_A1RepId = new int[1] ;
		 BC00126_A488AppRoleRoleId = new long[1] ;
		 BC00126_A487AppRoleAppId = new long[1] ;
		 BC00125_A1RepId = new int[1] ;
		 BC00124_A1RepId = new int[1] ;
		 BC00127_A1RepId = new int[1] ;
		 BC00127_A487AppRoleAppId = new long[1] ;
		 BC00127_A488AppRoleRoleId = new long[1] ;
		 BC00123_A492AppRoleUpdUser = new String[] {""} ;
		 BC00123_n492AppRoleUpdUser = new bool[] {false} ;
		 BC00123_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
		 BC00123_n491AppRoleUpdDate = new bool[] {false} ;
		 BC00123_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
		 BC00123_n489AppRoleCreDate = new bool[] {false} ;
		 BC00123_A490AppRoleCreUser = new String[] {""} ;
		 BC00123_n490AppRoleCreUser = new bool[] {false} ;
		 BC00123_A1RepId = new int[1] ;
		 BC00123_A488AppRoleRoleId = new long[1] ;
		 BC00123_A487AppRoleAppId = new long[1] ;
		 sMode91 = "";
		 BC00122_A492AppRoleUpdUser = new String[] {""} ;
		 BC00122_n492AppRoleUpdUser = new bool[] {false} ;
		 BC00122_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
		 BC00122_n491AppRoleUpdDate = new bool[] {false} ;
		 BC00122_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
		 BC00122_n489AppRoleCreDate = new bool[] {false} ;
		 BC00122_A490AppRoleCreUser = new String[] {""} ;
		 BC00122_n490AppRoleCreUser = new bool[] {false} ;
		 BC00122_A1RepId = new int[1] ;
		 BC00122_A488AppRoleRoleId = new long[1] ;
		 BC00122_A487AppRoleAppId = new long[1] ;
		 BC001211_A38UserId = new long[1] ;
		 BC001211_A1RepId = new int[1] ;
		 BC001211_A493UserMemAppRoleAppId = new long[1] ;
		 BC001211_A494UserMemAppRoleRoleId = new long[1] ;
		 BC001212_A492AppRoleUpdUser = new String[] {""} ;
		 BC001212_n492AppRoleUpdUser = new bool[] {false} ;
		 BC001212_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
		 BC001212_n491AppRoleUpdDate = new bool[] {false} ;
		 BC001212_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
		 BC001212_n489AppRoleCreDate = new bool[] {false} ;
		 BC001212_A490AppRoleCreUser = new String[] {""} ;
		 BC001212_n490AppRoleCreUser = new bool[] {false} ;
		 BC001212_A1RepId = new int[1] ;
		 BC001212_A488AppRoleRoleId = new long[1] ;
		 BC001212_A487AppRoleAppId = new long[1] ;
		 GXt_char1 = "";
		 i490AppRoleCreUser = "";
		 i489AppRoleCreDate = (DateTime)(DateTime.MinValue);
		 BackMsgLst = new GeneXus.Application.msglist();
		 LclMsgLst = new GeneXus.Application.msglist();
		 BC001213_A1RepId = new int[1] ;
		 BC001214_A1RepId = new int[1] ;
		 pr_default = new DataStoreProvider(context, new GAM.API.applicationrole_bc__default(),
			 new Object[][] {
			 new Object[] {
			 BC00122_A492AppRoleUpdUser, BC00122_n492AppRoleUpdUser, BC00122_A491AppRoleUpdDate, BC00122_n491AppRoleUpdDate, BC00122_A489AppRoleCreDate, BC00122_n489AppRoleCreDate, BC00122_A490AppRoleCreUser, BC00122_n490AppRoleCreUser, BC00122_A1RepId, BC00122_A488AppRoleRoleId,
			 BC00122_A487AppRoleAppId
			 }
			 , new Object[] {
			 BC00123_A492AppRoleUpdUser, BC00123_n492AppRoleUpdUser, BC00123_A491AppRoleUpdDate, BC00123_n491AppRoleUpdDate, BC00123_A489AppRoleCreDate, BC00123_n489AppRoleCreDate, BC00123_A490AppRoleCreUser, BC00123_n490AppRoleCreUser, BC00123_A1RepId, BC00123_A488AppRoleRoleId,
			 BC00123_A487AppRoleAppId
			 }
			 , new Object[] {
			 BC00124_A1RepId
			 }
			 , new Object[] {
			 BC00125_A1RepId
			 }
			 , new Object[] {
			 BC00126_A492AppRoleUpdUser, BC00126_n492AppRoleUpdUser, BC00126_A491AppRoleUpdDate, BC00126_n491AppRoleUpdDate, BC00126_A489AppRoleCreDate, BC00126_n489AppRoleCreDate, BC00126_A490AppRoleCreUser, BC00126_n490AppRoleCreUser, BC00126_A1RepId, BC00126_A488AppRoleRoleId,
			 BC00126_A487AppRoleAppId
			 }
			 , new Object[] {
			 BC00127_A1RepId, BC00127_A487AppRoleAppId, BC00127_A488AppRoleRoleId
			 }
			 , new Object[] {
			 }
			 , new Object[] {
			 }
			 , new Object[] {
			 }
			 , new Object[] {
			 BC001211_A38UserId, BC001211_A1RepId, BC001211_A493UserMemAppRoleAppId, BC001211_A494UserMemAppRoleRoleId
			 }
			 , new Object[] {
			 BC001212_A492AppRoleUpdUser, BC001212_n492AppRoleUpdUser, BC001212_A491AppRoleUpdDate, BC001212_n491AppRoleUpdDate, BC001212_A489AppRoleCreDate, BC001212_n489AppRoleCreDate, BC001212_A490AppRoleCreUser, BC001212_n490AppRoleCreUser, BC001212_A1RepId, BC001212_A488AppRoleRoleId,
			 BC001212_A487AppRoleAppId
			 }
			 , new Object[] {
			 BC001213_A1RepId
			 }
			 , new Object[] {
			 BC001214_A1RepId
			 }
		 }
		 );
		 // Seeds creation time and creator with now and the current login for the Z, A and i
		 // values. StandaloneModalInsert restores the i values.
		 Z489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
		 n489AppRoleCreDate = false;
		 A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
		 n489AppRoleCreDate = false;
		 i489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
		 n489AppRoleCreDate = false;
		 Z490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp();
		 n490AppRoleCreUser = false;
		 A490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp();
		 n490AppRoleCreUser = false;
		 i490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp();
		 n490AppRoleCreUser = false;
		 INITTRN( ) ;
		 E12122 ();
		 standaloneNotModal( ) ;
	  }

	  private short IsConfirmed ;
	  private short IsModified ;
	  /// <summary>
	  /// Shared error flag; each stage runs only while it is 0, and every public operation resets
	  /// it.
	  /// </summary>
	  private short AnyError ;
	  private short nKeyPressed ;
	  private short GX_JID ;
	  private short Gx_BScreen ;
	  /// <summary>
	  /// 1 when the last key lookup or scan found a row.
	  /// </summary>
	  private short RcdFound91 ;
	  /// <summary>
	  /// Set by EndLevel1291; read and cleared by AfterTrn.
	  /// </summary>
	  private int trnEnded ;
	  /// <summary>
	  /// Z fields hold the row as last read or as received from the object; A fields hold the
	  /// working values.
	  /// </summary>
	  private int Z1RepId ;
	  private int A1RepId ;
	  private long Z487AppRoleAppId ;
	  private long A487AppRoleAppId ;
	  private long Z488AppRoleRoleId ;
	  private long A488AppRoleRoleId ;
	  private String scmdbuf ;
	  private String PreviousTooltip ;
	  private String PreviousCaption ;
	  /// <summary>
	  /// INS, UPD or DLT, or DSP while reading.
	  /// </summary>
	  private String Gx_mode ;
	  private String sMode91 ;
	  private String GXt_char1 ;
	  private DateTime Z491AppRoleUpdDate ;
	  private DateTime A491AppRoleUpdDate ;
	  private DateTime Z489AppRoleCreDate ;
	  private DateTime A489AppRoleCreDate ;
	  /// <summary>
	  /// Creation defaults captured in initialize.
	  /// </summary>
	  private DateTime i489AppRoleCreDate ;
	  /// <summary>
	  /// Null flags passed with each nullable column on write.
	  /// </summary>
	  private bool n490AppRoleCreUser ;
	  private bool n489AppRoleCreDate ;
	  private bool n492AppRoleUpdUser ;
	  private bool n491AppRoleUpdDate ;
	  private String Z492AppRoleUpdUser ;
	  private String A492AppRoleUpdUser ;
      private String Z490AppRoleCreUser ;
      private String A490AppRoleCreUser ;
      private String i490AppRoleCreUser ;
      private SdtApplicationRole bcApplicationRole ;
	  private IGxDataStore dsDefault ;
	  private IDataStoreProvider pr_default ;
	  private String[] BC00126_A492AppRoleUpdUser ;
	  private bool[] BC00126_n492AppRoleUpdUser ;
	  private DateTime[] BC00126_A491AppRoleUpdDate ;
	  private bool[] BC00126_n491AppRoleUpdDate ;
	  private DateTime[] BC00126_A489AppRoleCreDate ;
	  private bool[] BC00126_n489AppRoleCreDate ;
	  private String[] BC00126_A490AppRoleCreUser ;
	  private bool[] BC00126_n490AppRoleCreUser ;
	  private int[] BC00126_A1RepId ;
	  private long[] BC00126_A488AppRoleRoleId ;
	  private long[] BC00126_A487AppRoleAppId ;
	  private int[] BC00125_A1RepId ;
	  private int[] BC00124_A1RepId ;
	  private int[] BC00127_A1RepId ;
	  private long[] BC00127_A487AppRoleAppId ;
	  private long[] BC00127_A488AppRoleRoleId ;
	  private String[] BC00123_A492AppRoleUpdUser ;
	  private bool[] BC00123_n492AppRoleUpdUser ;
	  private DateTime[] BC00123_A491AppRoleUpdDate ;
	  private bool[] BC00123_n491AppRoleUpdDate ;
	  private DateTime[] BC00123_A489AppRoleCreDate ;
	  private bool[] BC00123_n489AppRoleCreDate ;
	  private String[] BC00123_A490AppRoleCreUser ;
	  private bool[] BC00123_n490AppRoleCreUser ;
	  private int[] BC00123_A1RepId ;
	  private long[] BC00123_A488AppRoleRoleId ;
	  private long[] BC00123_A487AppRoleAppId ;
	  private String[] BC00122_A492AppRoleUpdUser ;
	  private bool[] BC00122_n492AppRoleUpdUser ;
	  private DateTime[] BC00122_A491AppRoleUpdDate ;
	  private bool[] BC00122_n491AppRoleUpdDate ;
	  private DateTime[] BC00122_A489AppRoleCreDate ;
	  private bool[] BC00122_n489AppRoleCreDate ;
	  private String[] BC00122_A490AppRoleCreUser ;
	  private bool[] BC00122_n490AppRoleCreUser ;
	  private int[] BC00122_A1RepId ;
	  private long[] BC00122_A488AppRoleRoleId ;
	  private long[] BC00122_A487AppRoleAppId ;
	  private long[] BC001211_A38UserId ;
	  private int[] BC001211_A1RepId ;
	  private long[] BC001211_A493UserMemAppRoleAppId ;
	  private long[] BC001211_A494UserMemAppRoleRoleId ;
	  private String[] BC001212_A492AppRoleUpdUser ;
	  private bool[] BC001212_n492AppRoleUpdUser ;
	  private DateTime[] BC001212_A491AppRoleUpdDate ;
	  private bool[] BC001212_n491AppRoleUpdDate ;
	  private DateTime[] BC001212_A489AppRoleCreDate ;
	  private bool[] BC001212_n489AppRoleCreDate ;
	  private String[] BC001212_A490AppRoleCreUser ;
	  private bool[] BC001212_n490AppRoleCreUser ;
	  private int[] BC001212_A1RepId ;
	  private long[] BC001212_A488AppRoleRoleId ;
	  private long[] BC001212_A487AppRoleAppId ;
	  /// <summary>
	  /// Holds the context's message list while an operation writes to LclMsgLst.
	  /// </summary>
	  private GeneXus.Application.msglist BackMsgLst ;
	  private GeneXus.Application.msglist LclMsgLst ;
	  private int[] BC001213_A1RepId ;
	  private int[] BC001214_A1RepId ;
   }

}
