/*
 * Reads and writes one stored row keyed by user id, RepId, application id and role id, with
 * created and updated user and date columns, through a UI-less component driven by the
 * bcUserMemAppRole object. Public calls such as Load, LoadKey, Save and Check copy that object
 * into the A-prefixed fields with RowToVars92, run lookups, reference checks, audit stamping and
 * writes through pr_default cursors, then copy the result back with VarsToRow92. Z-prefixed fields
 * keep the values as last read, and Save and Check compare them with the A fields to see whether
 * the key was changed. CheckOptimisticConcurrency1392 also compares them with the stored row to
 * see whether someone else changed it. Gx_mode ("INS", "UPD", "DLT", "DSP") decides which path
 * runs and AnyError stops later steps once any step fails. initialize must run before any data
 * access because it creates pr_default and the result buffers, and the object must be supplied
 * through SetSDT before Load, Save or Check.
 */
using GeneXus.Utils;
using System;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Diagnostics;
using GeneXus.Http;
namespace GAM.API
{
	public class usermemapprole_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Set to 1 by Save and by a fully passing CONFIRM_130; the check-only paths reset it to 0
		/// afterwards.
		/// </summary>
		short IsConfirmed;
		short IsModified ;
		/// <summary>
		/// Shared error flag: each step sets it to 1 on failure and every later step tests it
		/// before doing work; Errors() reports it.
		/// </summary>
		short AnyError;
		short nKeyPressed ;
		short GX_JID ;
		short Gx_BScreen ;
		/// <summary>
		/// 1 when the last lookup (GetKey1392, getByPrimaryKey, Load1392 or the key scan) found a
		/// row, else 0; Save and Check branch on it.
		/// </summary>
		short RcdFound92 ;
		/// <summary>
		/// Set to 1 by EndLevel1392 on success and consumed and reset by AfterTrn.
		/// </summary>
		int trnEnded ;
		/// <summary>
		/// A-prefixed fields hold the working values; Z-prefixed ones hold the values as last read
		/// or loaded from the object, used to detect key changes and concurrent edits.
		/// </summary>
		int Z1RepId;
		int A1RepId;
		long Z38UserId;
		long A38UserId;
		long Z493UserMemAppRoleAppId;
		long A493UserMemAppRoleAppId;
		long Z494UserMemAppRoleRoleId;
		long A494UserMemAppRoleRoleId;
		string scmdbuf ;
		string PreviousTooltip ;
		string PreviousCaption ;
		/// <summary>
		/// Current operation mode: "INS", "UPD", "DLT", or "DSP" while a row is only being read so
		/// that insert defaults are not applied.
		/// </summary>
		string Gx_mode ;
		DateTime Z498UserMemAppRoleUpdDate;
		DateTime A498UserMemAppRoleUpdDate;
		DateTime Z496UserMemAppRoleCreDate;
		DateTime A496UserMemAppRoleCreDate;
		string Z499UserMemAppRoleUpdUser;
		string A499UserMemAppRoleUpdUser;
		string Z497UserMemAppRoleCreUser;
		string A497UserMemAppRoleCreUser;
		/// <summary>
		/// Holds Gx_mode while a method temporarily switches to "DSP" or "DLT", so the caller's
		/// mode is restored afterwards.
		/// </summary>
		string sMode92 ;
		/// <summary>
		/// The row object this component reads from and writes back to; it must be set through
		/// SetSDT before Load, Save or Check.
		/// </summary>
		SdtUserMemAppRole bcUserMemAppRole ;
		/// <summary>
		/// Runs the numbered cursors; created in initialize with one result-buffer set per cursor
		/// index.
		/// </summary>
		IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element result buffers that cursor 4 fills; the n-prefixed arrays carry each
		/// column's null flag. The other BC-prefixed groups below serve the cursors they are bound
		/// to in initialize.
		/// </summary>
		string[] BC00136_A499UserMemAppRoleUpdUser ;
		bool[] BC00136_n499UserMemAppRoleUpdUser ;
		DateTime[] BC00136_A498UserMemAppRoleUpdDate ;
		bool[] BC00136_n498UserMemAppRoleUpdDate ;
		DateTime[] BC00136_A496UserMemAppRoleCreDate ;
		bool[] BC00136_n496UserMemAppRoleCreDate ;
		string[] BC00136_A497UserMemAppRoleCreUser ;
		bool[] BC00136_n497UserMemAppRoleCreUser ;
		long[] BC00136_A38UserId ;
		int[] BC00136_A1RepId ;
		long[] BC00136_A493UserMemAppRoleAppId ;
		long[] BC00136_A494UserMemAppRoleRoleId ;
		long[] BC00134_A38UserId ;
		int[] BC00135_A1RepId ;
		long[] BC00137_A38UserId ;
		int[] BC00137_A1RepId ;
		long[] BC00137_A493UserMemAppRoleAppId ;
		long[] BC00137_A494UserMemAppRoleRoleId ;
		string[] BC00133_A499UserMemAppRoleUpdUser ;
		bool[] BC00133_n499UserMemAppRoleUpdUser ;
		DateTime[] BC00133_A498UserMemAppRoleUpdDate ;
		bool[] BC00133_n498UserMemAppRoleUpdDate ;
		DateTime[] BC00133_A496UserMemAppRoleCreDate ;
		bool[] BC00133_n496UserMemAppRoleCreDate ;
		string[] BC00133_A497UserMemAppRoleCreUser ;
		bool[] BC00133_n497UserMemAppRoleCreUser ;
		long[] BC00133_A38UserId ;
		int[] BC00133_A1RepId ;
		long[] BC00133_A493UserMemAppRoleAppId ;
		long[] BC00133_A494UserMemAppRoleRoleId ;
		string[] BC00132_A499UserMemAppRoleUpdUser ;
		bool[] BC00132_n499UserMemAppRoleUpdUser ;
		DateTime[] BC00132_A498UserMemAppRoleUpdDate ;
		bool[] BC00132_n498UserMemAppRoleUpdDate ;
		DateTime[] BC00132_A496UserMemAppRoleCreDate ;
		bool[] BC00132_n496UserMemAppRoleCreDate ;
		string[] BC00132_A497UserMemAppRoleCreUser ;
		bool[] BC00132_n497UserMemAppRoleCreUser ;
		long[] BC00132_A38UserId ;
		int[] BC00132_A1RepId ;
		long[] BC00132_A493UserMemAppRoleAppId ;
		long[] BC00132_A494UserMemAppRoleRoleId ;
		string[] BC001311_A499UserMemAppRoleUpdUser ;
		bool[] BC001311_n499UserMemAppRoleUpdUser ;
		DateTime[] BC001311_A498UserMemAppRoleUpdDate ;
		bool[] BC001311_n498UserMemAppRoleUpdDate ;
		DateTime[] BC001311_A496UserMemAppRoleCreDate ;
		bool[] BC001311_n496UserMemAppRoleCreDate ;
		string[] BC001311_A497UserMemAppRoleCreUser ;
		bool[] BC001311_n497UserMemAppRoleCreUser ;
		long[] BC001311_A38UserId ;
		int[] BC001311_A1RepId ;
		long[] BC001311_A493UserMemAppRoleAppId ;
		long[] BC001311_A494UserMemAppRoleRoleId ;
		string GXt_char1 ;
		/// <summary>
		/// Initial created user and date captured in initialize and restored by
		/// StandaloneModalInsert.
		/// </summary>
		string i497UserMemAppRoleCreUser ;
		DateTime i496UserMemAppRoleCreDate ;
		/// <summary>
		/// Null flags for the four audit columns; they are passed to the insert and update cursors
		/// next to each value and mirrored into the object as 0/1.
		/// </summary>
		bool n497UserMemAppRoleCreUser ;
		bool n496UserMemAppRoleCreDate ;
		bool n499UserMemAppRoleUpdUser ;
		bool n498UserMemAppRoleUpdDate ;
		/// <summary>
		/// Save, Load, LoadKey and Check swap LclMsgLst in as the context's message list and
		/// restore BackMsgLst at the end, so their messages stay separate from the caller's.
		/// </summary>
		GeneXus.Application.msglist BackMsgLst ;
		GeneXus.Application.msglist LclMsgLst ;
		long[] BC001312_A38UserId ;
		int[] BC001313_A1RepId ;
		GeneXus.Data.IGxDataStore dsDefault ;

		/// <summary>
		/// Standalone use: builds its own context and loads the data stores, and IsMain = true
		/// makes cleanup close the connections.
		/// </summary>
		public usermemapprole_bc( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; IsMain = false leaves closing connections to the caller.
		/// </summary>
		public usermemapprole_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Fills the object with insert defaults: keys and mode are read from it, non-key fields
		/// are reset to defaults (new created date and login), and insert defaults apply only if
		/// the object's mode was already "INS". The values are written back before Gx_mode is set
		/// to "INS", so the object keeps the mode it had.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow1392( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey1392( ) ;
			standaloneModal( ) ;
			AddRow1392( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs only after EndLevel1392 marked a successful transaction. After an insert it copies
		/// the keys into Z and switches to "UPD" on the object too, so saving the same object again
		/// updates the row just added instead of inserting it twice.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11132 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z38UserId = A38UserId;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					SetMode("UPD");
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
		/// Validation without writing: a delete only runs the delete controls; any other mode
		/// checks that both referenced rows exist.
		/// </summary>
		protected void CONFIRM_130( )
		{
			BeforeValidate1392( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls1392( ) ;
				}
				else
				{
					CheckExtendedTable1392( ) ;
					if ( AnyError == 0 )
					{
						ZM1392( 7) ;
						ZM1392( 8) ;
					}
					CloseExtendedTableCursors1392( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				IsConfirmed = 1;
			}
		}

		protected void E12132( )
		{
			/* Start Routine */
		}

		protected void E11132( )
		{
			/* After Trn Routine */
		}

		/// <summary>
		/// Snapshots working values into Z. Codes 6 and 0 copy the four audit columns; -6 copies
		/// them plus the four keys, which is what Load, LoadKey and Load1392 use after a read.
		/// Codes 7 and 8 copy nothing.
		/// </summary>
		protected void ZM1392( short GX_JID )
		{
			if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
			{
				Z499UserMemAppRoleUpdUser = A499UserMemAppRoleUpdUser;
				Z498UserMemAppRoleUpdDate = A498UserMemAppRoleUpdDate;
				Z496UserMemAppRoleCreDate = A496UserMemAppRoleCreDate;
				Z497UserMemAppRoleCreUser = A497UserMemAppRoleCreUser;
			}
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
			{
			}
			if ( GX_JID == -6 )
			{
				Z499UserMemAppRoleUpdUser = A499UserMemAppRoleUpdUser;
				Z498UserMemAppRoleUpdDate = A498UserMemAppRoleUpdDate;
				Z496UserMemAppRoleCreDate = A496UserMemAppRoleCreDate;
				Z497UserMemAppRoleCreUser = A497UserMemAppRoleCreUser;
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
			}
		}

		/// <summary>
		/// Gx_BScreen = 0 is a condition for every default in standaloneModal.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Applies insert defaults only in "INS" mode: a blank created user is filled from
		/// usergetlogin and a created date still at DateTime.MinValue becomes the server's current
		/// time. In any other mode nothing changes.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A38UserId) && ( Gx_BScreen == 0 ) )
			{
				A38UserId = 0;
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && String.IsNullOrEmpty(StringUtil.RTrim( A497UserMemAppRoleCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A497UserMemAppRoleCreUser;
				new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
				A497UserMemAppRoleCreUser = GXt_char1;
				n497UserMemAppRoleCreUser = false;
			}
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (DateTime.MinValue==A496UserMemAppRoleCreDate) && ( Gx_BScreen == 0 ) )
			{
				A496UserMemAppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n496UserMemAppRoleCreDate = false;
			}
		}

		/// <summary>
		/// Reads the full row by its four keys through cursor 4 (BC00136 buffers) and, on a hit,
		/// takes the audit columns and snapshots everything into Z with ZM1392(-6). On status 101,
		/// which this code treats as no row, the fields are left as they were.
		/// </summary>
		protected void Load1392( )
		{
			/* Using cursor BC00136 */
			pr_default.execute(4, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound92 = 1;
				A499UserMemAppRoleUpdUser = BC00136_A499UserMemAppRoleUpdUser[0];
				n499UserMemAppRoleUpdUser = BC00136_n499UserMemAppRoleUpdUser[0];
				A498UserMemAppRoleUpdDate = BC00136_A498UserMemAppRoleUpdDate[0];
				n498UserMemAppRoleUpdDate = BC00136_n498UserMemAppRoleUpdDate[0];
				A496UserMemAppRoleCreDate = BC00136_A496UserMemAppRoleCreDate[0];
				n496UserMemAppRoleCreDate = BC00136_n496UserMemAppRoleCreDate[0];
				A497UserMemAppRoleCreUser = BC00136_A497UserMemAppRoleCreUser[0];
				n497UserMemAppRoleCreUser = BC00136_n497UserMemAppRoleCreUser[0];
				ZM1392( -6) ;
			}
			pr_default.close(4);
			OnLoadActions1392( ) ;
		}

		protected void OnLoadActions1392( )
		{
		}

		/// <summary>
		/// Checks both referenced rows: cursor 2 by user id and RepId, cursor 3 by RepId,
		/// application id and role id. Either one missing (status 101) adds a ForeignKeyNotFound
		/// message and sets AnyError, and both checks run, so two messages can appear. Insert
		/// defaults are applied first.
		/// </summary>
		protected void CheckExtendedTable1392( )
		{
			standaloneModal( ) ;
			/* Using cursor BC00134 */
			pr_default.execute(2, new Object[] {A38UserId, A1RepId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
				AnyError = 1;
			}
			pr_default.close(2);
			/* Using cursor BC00135 */
			pr_default.execute(3, new Object[] {A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(3) == 101) )
			{
				GX_msglist.addItem("No matching 'User Application Role'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(3);
		}

		protected void CloseExtendedTableCursors1392( )
		{
			pr_default.close(2);
			pr_default.close(3);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Existence check only through cursor 5; it sets RcdFound92 and changes no field.
		/// </summary>
		protected void GetKey1392( )
		{
			/* Using cursor BC00137 */
			pr_default.execute(5, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound92 = 1;
			}
			else
			{
				RcdFound92 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Reads the row by key through cursor 1. On a hit, ZM1392(6) first saves the previous
		/// audit values into Z, then the stored values and keys are taken. Load1392 runs in "DSP"
		/// mode so no insert default overwrites them, and Load1392 then refreshes Z again. On a
		/// miss the non-key fields fall back to their defaults. In both cases the caller's mode is
		/// restored.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00133 */
			pr_default.execute(1, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM1392( 6) ;
				RcdFound92 = 1;
				A499UserMemAppRoleUpdUser = BC00133_A499UserMemAppRoleUpdUser[0];
				n499UserMemAppRoleUpdUser = BC00133_n499UserMemAppRoleUpdUser[0];
				A498UserMemAppRoleUpdDate = BC00133_A498UserMemAppRoleUpdDate[0];
				n498UserMemAppRoleUpdDate = BC00133_n498UserMemAppRoleUpdDate[0];
				A496UserMemAppRoleCreDate = BC00133_A496UserMemAppRoleCreDate[0];
				n496UserMemAppRoleCreDate = BC00133_n496UserMemAppRoleCreDate[0];
				A497UserMemAppRoleCreUser = BC00133_A497UserMemAppRoleCreUser[0];
				n497UserMemAppRoleCreUser = BC00133_n497UserMemAppRoleCreUser[0];
				A38UserId = BC00133_A38UserId[0];
				A1RepId = BC00133_A1RepId[0];
				A493UserMemAppRoleAppId = BC00133_A493UserMemAppRoleAppId[0];
				A494UserMemAppRoleRoleId = BC00133_A494UserMemAppRoleRoleId[0];
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				sMode92 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load1392( ) ;
				if ( AnyError == 1 )
				{
					RcdFound92 = 0;
					InitializeNonKey1392( ) ;
				}
				Gx_mode = sMode92;
			}
			else
			{
				RcdFound92 = 0;
				InitializeNonKey1392( ) ;
				sMode92 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode92;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Picks "INS" or "UPD" from whether the key exists, then loads the row.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey1392( ) ;
			if ( RcdFound92 == 0 )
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
		/// Runs the validation of CONFIRM_130 but clears IsConfirmed afterwards; update_Check and
		/// delete_Check reuse this same path.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_130( ) ;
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
		/// Skipped in "INS" mode. Otherwise it re-reads the row through cursor 0 (BC00132). Status
		/// 103 reports the record as locked; a missing row or any audit column differing from its Z
		/// snapshot reports RecordWasChanged. For example, if another session updated the row after
		/// it was loaded here, its stored update date no longer equals Z498UserMemAppRoleUpdDate.
		/// Keys are not compared because the cursor selects by them. The cursor is left open and
		/// EndLevel1392 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency1392( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC00132 */
				pr_default.execute(0, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserMemAppRole"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					// With status 101 the || stops at the first test, so the buffer comparisons
					// are not evaluated for a missing row.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z499UserMemAppRoleUpdUser, BC00132_A499UserMemAppRoleUpdUser[0]) != 0 ) || ( Z498UserMemAppRoleUpdDate != BC00132_A498UserMemAppRoleUpdDate[0] ) || ( Z496UserMemAppRoleCreDate != BC00132_A496UserMemAppRoleCreDate[0] ) || ( StringUtil.StrCmp(Z497UserMemAppRoleCreUser, BC00132_A497UserMemAppRoleCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UserMemAppRole"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Insert order: validate, check references, snapshot with ZM1392(0), concurrency check (a
		/// no-op in "INS"), stamp the updated user and date, then write through cursor 6.
		/// EndLevel1392 runs only once the reference checks pass; the extended-table cursors are
		/// closed on every path.
		/// </summary>
		protected void Insert1392( )
		{
			BeforeValidate1392( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1392( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM1392( 0) ;
				CheckOptimisticConcurrency1392( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1392( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1392( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001312 */
							pr_default.execute(6, new Object[] {n499UserMemAppRoleUpdUser, A499UserMemAppRoleUpdUser, n498UserMemAppRoleUpdDate, A498UserMemAppRoleUpdDate, n496UserMemAppRoleCreDate, A496UserMemAppRoleCreDate, n497UserMemAppRoleCreUser, A497UserMemAppRoleCreUser, A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
							pr_default.close(6);
							// The cache is marked stale for the table right after the write,
							// before the status is checked, so a failed insert marks it too.
							dsDefault.SmartCacheProvider.SetUpdated("UserMemAppRole");
							// Status 1 from the insert cursor is reported as a duplicate primary
							// key.
							if ( (pr_default.getStatus(6) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								/* Start of After( insert) rules */
								/* End of After( insert) rules */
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
					// When the concurrency check fails, the stored row is reloaded into the
					// fields.
					Load1392( ) ;
				}
				EndLevel1392( ) ;
			}
			CloseExtendedTableCursors1392( ) ;
		}

		/// <summary>
		/// Same sequence as Insert1392 except that ZM1392(0) is not called, so the concurrency
		/// check compares against the Z values loaded earlier. The write goes through cursor 7, and
		/// status 103 is reported as a lock. After success the row is re-read with getByPrimaryKey
		/// so the fields and Z snapshot match the stored row, including the new update stamp.
		/// </summary>
		protected void Update1392( )
		{
			BeforeValidate1392( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1392( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1392( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1392( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1392( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001313 */
							pr_default.execute(7, new Object[] {n499UserMemAppRoleUpdUser, A499UserMemAppRoleUpdUser, n498UserMemAppRoleUpdDate, A498UserMemAppRoleUpdDate, n496UserMemAppRoleCreDate, A496UserMemAppRoleCreDate, n497UserMemAppRoleCreUser, A497UserMemAppRoleCreUser, A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
							pr_default.close(7);
							dsDefault.SmartCacheProvider.SetUpdated("UserMemAppRole");
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserMemAppRole"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1392( ) ;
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
				EndLevel1392( ) ;
			}
			CloseExtendedTableCursors1392( ) ;
		}

		protected void DeferredUpdate1392( )
		{
		}

		/// <summary>
		/// Deletes by key through cursor 8 after the concurrency check, the delete controls and the
		/// audit stamping. EndLevel1392 runs in "DLT" mode whether or not an error occurred, so
		/// cursor 0 from the concurrency check is closed.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate1392( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1392( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1392( ) ;
				AfterConfirm1392( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1392( ) ;
					if ( AnyError == 0 )
					{
						/* No cascading delete specified. */
						/* Using cursor BC001314 */
						pr_default.execute(8, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
						pr_default.close(8);
						dsDefault.SmartCacheProvider.SetUpdated("UserMemAppRole");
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
			sMode92 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1392( ) ;
			Gx_mode = sMode92;
		}

		protected void OnDeleteControls1392( )
		{
			standaloneModal( ) ;
		}

		/// <summary>
		/// Cursor 0 is opened only outside "INS" by the concurrency check, so it is closed only
		/// then. On success trnEnded = 1 arms AfterTrn. On error the context's redirect target and
		/// return flag are cleared.
		/// </summary>
		protected void EndLevel1392( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete1392( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			IsModified = 0;
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 9 (BC001311 buffers) by key and loads its first row if any. The cursor
		/// stays open until ScanKeyEnd1392, so callers must pair the two.
		/// </summary>
		public void ScanKeyStart1392( )
		{
			/* Using cursor BC001315 */
			pr_default.execute(9, new Object[] {A38UserId, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			RcdFound92 = 0;
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound92 = 1;
				A499UserMemAppRoleUpdUser = BC001311_A499UserMemAppRoleUpdUser[0];
				n499UserMemAppRoleUpdUser = BC001311_n499UserMemAppRoleUpdUser[0];
				A498UserMemAppRoleUpdDate = BC001311_A498UserMemAppRoleUpdDate[0];
				n498UserMemAppRoleUpdDate = BC001311_n498UserMemAppRoleUpdDate[0];
				A496UserMemAppRoleCreDate = BC001311_A496UserMemAppRoleCreDate[0];
				n496UserMemAppRoleCreDate = BC001311_n496UserMemAppRoleCreDate[0];
				A497UserMemAppRoleCreUser = BC001311_A497UserMemAppRoleCreUser[0];
				n497UserMemAppRoleCreUser = BC001311_n497UserMemAppRoleCreUser[0];
				A38UserId = BC001311_A38UserId[0];
				A1RepId = BC001311_A1RepId[0];
				A493UserMemAppRoleAppId = BC001311_A493UserMemAppRoleAppId[0];
				A494UserMemAppRoleRoleId = BC001311_A494UserMemAppRoleRoleId[0];
			}
			/* Load Subordinate Levels */
		}

		/// <summary>
		/// Advances the open cursor 9; RcdFound92 drops to 0 unless ScanKeyLoad1392 finds another
		/// row.
		/// </summary>
		protected void ScanKeyNext1392( )
		{
			pr_default.readNext(9);
			RcdFound92 = 0;
			ScanKeyLoad1392( ) ;
		}

		/// <summary>
		/// Copies the current cursor 9 row in "DSP" mode, then restores the previous mode.
		/// </summary>
		protected void ScanKeyLoad1392( )
		{
			sMode92 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound92 = 1;
				A499UserMemAppRoleUpdUser = BC001311_A499UserMemAppRoleUpdUser[0];
				n499UserMemAppRoleUpdUser = BC001311_n499UserMemAppRoleUpdUser[0];
				A498UserMemAppRoleUpdDate = BC001311_A498UserMemAppRoleUpdDate[0];
				n498UserMemAppRoleUpdDate = BC001311_n498UserMemAppRoleUpdDate[0];
				A496UserMemAppRoleCreDate = BC001311_A496UserMemAppRoleCreDate[0];
				n496UserMemAppRoleCreDate = BC001311_n496UserMemAppRoleCreDate[0];
				A497UserMemAppRoleCreUser = BC001311_A497UserMemAppRoleCreUser[0];
				n497UserMemAppRoleCreUser = BC001311_n497UserMemAppRoleCreUser[0];
				A38UserId = BC001311_A38UserId[0];
				A1RepId = BC001311_A1RepId[0];
				A493UserMemAppRoleAppId = BC001311_A493UserMemAppRoleAppId[0];
				A494UserMemAppRoleRoleId = BC001311_A494UserMemAppRoleRoleId[0];
			}
			Gx_mode = sMode92;
		}

		protected void ScanKeyEnd1392( )
		{
			pr_default.close(9);
		}

		/// <summary>
		/// Stamps the updated user from usergetlogin and the updated date with the server time.
		/// Insert, update and delete all call this before their write, so the stamp reflects the
		/// last save.
		/// </summary>
		protected void AfterConfirm1392( )
		{
			/* After Confirm Rules */
			GXt_char1 = A499UserMemAppRoleUpdUser;
			new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
			A499UserMemAppRoleUpdUser = GXt_char1;
			n499UserMemAppRoleUpdUser = false;
			A498UserMemAppRoleUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n498UserMemAppRoleUpdDate = false;
		}

		protected void BeforeInsert1392( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1392( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1392( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1392( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1392( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1392( )
		{
		}

		/// <summary>
		/// Writes the working fields back into the object.
		/// </summary>
		protected void AddRow1392( )
		{
			VarsToRow92( bcUserMemAppRole) ;
		}

		/// <summary>
		/// Reads the object with forceLoad = 1, so the audit values are taken as well as the keys.
		/// </summary>
		protected void ReadRow1392( )
		{
			RowToVars92( bcUserMemAppRole, 1) ;
		}

		/// <summary>
		/// Defaults for every non-key field: created date is now and created user is the current
		/// login, while the updated fields are empty. The Z audit snapshot is cleared so it no
		/// longer holds any earlier row's values.
		/// </summary>
		protected void InitializeNonKey1392( )
		{
			A499UserMemAppRoleUpdUser = "";
			n499UserMemAppRoleUpdUser = false;
			A498UserMemAppRoleUpdDate = (DateTime)(DateTime.MinValue);
			n498UserMemAppRoleUpdDate = false;
			A496UserMemAppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n496UserMemAppRoleCreDate = false;
			A497UserMemAppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
			n497UserMemAppRoleCreUser = false;
			Z499UserMemAppRoleUpdUser = "";
			Z498UserMemAppRoleUpdDate = (DateTime)(DateTime.MinValue);
			Z496UserMemAppRoleCreDate = (DateTime)(DateTime.MinValue);
			Z497UserMemAppRoleCreUser = "";
		}

		/// <summary>
		/// Clears the four keys to 0 before resetting the non-key fields.
		/// </summary>
		protected void InitAll1392( )
		{
			A38UserId = 0;
			A1RepId = 0;
			A493UserMemAppRoleAppId = 0;
			A494UserMemAppRoleRoleId = 0;
			InitializeNonKey1392( ) ;
		}

		/// <summary>
		/// Restores the created user and date captured by initialize and marks both non-null.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A497UserMemAppRoleCreUser = i497UserMemAppRoleCreUser;
			n497UserMemAppRoleCreUser = false;
			A496UserMemAppRoleCreDate = i496UserMemAppRoleCreDate;
			n496UserMemAppRoleCreDate = false;
		}

		/// <summary>
		/// Copies current values, Z snapshots and null flags into the object; the flags become 0 or
		/// 1 through Convert.ToInt16.
		/// </summary>
		public void VarsToRow92( SdtUserMemAppRole obj92 )
		{
			obj92.gxTpr_Mode = Gx_mode;
			obj92.gxTpr_Usermemapproleupduser = A499UserMemAppRoleUpdUser;
			obj92.gxTpr_Usermemapproleupddate = A498UserMemAppRoleUpdDate;
			obj92.gxTpr_Usermemapprolecredate = A496UserMemAppRoleCreDate;
			obj92.gxTpr_Usermemapprolecreuser = A497UserMemAppRoleCreUser;
			obj92.gxTpr_Userid = A38UserId;
			obj92.gxTpr_Repid = A1RepId;
			obj92.gxTpr_Usermemapproleappid = A493UserMemAppRoleAppId;
			obj92.gxTpr_Usermemapproleroleid = A494UserMemAppRoleRoleId;
			obj92.gxTpr_Userid_Z = Z38UserId;
			obj92.gxTpr_Repid_Z = Z1RepId;
			obj92.gxTpr_Usermemapproleappid_Z = Z493UserMemAppRoleAppId;
			obj92.gxTpr_Usermemapproleroleid_Z = Z494UserMemAppRoleRoleId;
			obj92.gxTpr_Usermemapprolecredate_Z = Z496UserMemAppRoleCreDate;
			obj92.gxTpr_Usermemapprolecreuser_Z = Z497UserMemAppRoleCreUser;
			obj92.gxTpr_Usermemapproleupddate_Z = Z498UserMemAppRoleUpdDate;
			obj92.gxTpr_Usermemapproleupduser_Z = Z499UserMemAppRoleUpdUser;
			obj92.gxTpr_Usermemapprolecredate_N = (short)(Convert.ToInt16(n496UserMemAppRoleCreDate));
			obj92.gxTpr_Usermemapprolecreuser_N = (short)(Convert.ToInt16(n497UserMemAppRoleCreUser));
			obj92.gxTpr_Usermemapproleupddate_N = (short)(Convert.ToInt16(n498UserMemAppRoleUpdDate));
			obj92.gxTpr_Usermemapproleupduser_N = (short)(Convert.ToInt16(n499UserMemAppRoleUpdUser));
			obj92.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Copies only the four key values into the object.
		/// </summary>
		public void KeyVarsToRow92( SdtUserMemAppRole obj92 )
		{
			obj92.gxTpr_Userid = A38UserId;
			obj92.gxTpr_Repid = A1RepId;
			obj92.gxTpr_Usermemapproleappid = A493UserMemAppRoleAppId;
			obj92.gxTpr_Usermemapproleroleid = A494UserMemAppRoleRoleId;
		}

		/// <summary>
		/// With forceLoad = 1 the four audit values are taken from the object; with 0 the current
		/// audit fields are kept. Keys, Z values and mode are always taken. The null flags set
		/// inside the forceLoad blocks are overwritten by the object's _N values below, so the
		/// final flags always come from the object.
		/// </summary>
		public void RowToVars92( SdtUserMemAppRole obj92 ,
								 int forceLoad )
		{
			Gx_mode = obj92.gxTpr_Mode;
			if ( forceLoad == 1 )
			{
				A499UserMemAppRoleUpdUser = obj92.gxTpr_Usermemapproleupduser;
				n499UserMemAppRoleUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A498UserMemAppRoleUpdDate = obj92.gxTpr_Usermemapproleupddate;
				n498UserMemAppRoleUpdDate = false;
			}
			if ( forceLoad == 1 )
			{
				A496UserMemAppRoleCreDate = obj92.gxTpr_Usermemapprolecredate;
				n496UserMemAppRoleCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A497UserMemAppRoleCreUser = obj92.gxTpr_Usermemapprolecreuser;
				n497UserMemAppRoleCreUser = false;
			}
			A38UserId = obj92.gxTpr_Userid;
			A1RepId = obj92.gxTpr_Repid;
			A493UserMemAppRoleAppId = obj92.gxTpr_Usermemapproleappid;
			A494UserMemAppRoleRoleId = obj92.gxTpr_Usermemapproleroleid;
			Z38UserId = obj92.gxTpr_Userid_Z;
			Z1RepId = obj92.gxTpr_Repid_Z;
			Z493UserMemAppRoleAppId = obj92.gxTpr_Usermemapproleappid_Z;
			Z494UserMemAppRoleRoleId = obj92.gxTpr_Usermemapproleroleid_Z;
			Z496UserMemAppRoleCreDate = obj92.gxTpr_Usermemapprolecredate_Z;
			Z497UserMemAppRoleCreUser = obj92.gxTpr_Usermemapprolecreuser_Z;
			Z498UserMemAppRoleUpdDate = obj92.gxTpr_Usermemapproleupddate_Z;
			Z499UserMemAppRoleUpdUser = obj92.gxTpr_Usermemapproleupduser_Z;
			n496UserMemAppRoleCreDate = (bool)(Convert.ToBoolean(obj92.gxTpr_Usermemapprolecredate_N));
			n497UserMemAppRoleCreUser = (bool)(Convert.ToBoolean(obj92.gxTpr_Usermemapprolecreuser_N));
			n498UserMemAppRoleUpdDate = (bool)(Convert.ToBoolean(obj92.gxTpr_Usermemapproleupddate_N));
			n499UserMemAppRoleUpdUser = (bool)(Convert.ToBoolean(obj92.gxTpr_Usermemapproleupduser_N));
			Gx_mode = obj92.gxTpr_Mode;
		}

		/// <summary>
		/// Loads by a key given as an array whose positions 0 to 3 are user id, RepId, application
		/// id and role id. A miss sets "INS" and checks both referenced rows, and it still ends
		/// with a PrimaryKeyNotFound error. The object nevertheless receives the key with default
		/// non-key values in "INS" mode. A hit sets "UPD" and copies the keys into Z so a later
		/// Save sees no key change.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A38UserId = (long)getParm(obj,0);
			A1RepId = (int)getParm(obj,1);
			A493UserMemAppRoleAppId = (long)getParm(obj,2);
			A494UserMemAppRoleRoleId = (long)getParm(obj,3);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey1392( ) ;
			// Only the first row of the scan is used; the cursor is closed by ScanKeyEnd1392
			// below.
			ScanKeyStart1392( ) ;
			if ( RcdFound92 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC001316 */
				pr_default.execute(10, new Object[] {A38UserId, A1RepId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC001317 */
				pr_default.execute(11, new Object[] {A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'User Application Role'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(11);
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
			}
			// Snapshots all values, including the audit columns just read, so the next Save's
			// concurrency check compares against them.
			ZM1392( -6) ;
			OnLoadActions1392( ) ;
			AddRow1392( ) ;
			ScanKeyEnd1392( ) ;
			if ( RcdFound92 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, except that the key comes from the object through RowToVars92 with
		/// forceLoad = 0.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars92( bcUserMemAppRole, 0) ;
			ScanKeyStart1392( ) ;
			if ( RcdFound92 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC001316 */
				pr_default.execute(10, new Object[] {A38UserId, A1RepId});
				if ( (pr_default.getStatus(10) == 101) )
				{
					GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "USERID");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC001317 */
				pr_default.execute(11, new Object[] {A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
				if ( (pr_default.getStatus(11) == 101) )
				{
					GX_msglist.addItem("No matching 'User Application Role'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(11);
			}
			else
			{
				Gx_mode = "UPD";
				Z38UserId = A38UserId;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
			}
			ZM1392( -6) ;
			OnLoadActions1392( ) ;
			AddRow1392( ) ;
			ScanKeyEnd1392( ) ;
			if ( RcdFound92 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Save decides the operation from the object's mode, whether the key exists, and whether
		/// the keys differ from their Z snapshot. "INS" always inserts. For an existing row,
		/// changed keys are restored from Z and rejected; otherwise "DLT" deletes and any other
		/// mode updates. For a missing row, "DLT" is rejected. Changed keys are rejected in "UPD"
		/// and inserted otherwise. Unchanged keys in "UPD" report the record as deleted; any other
		/// mode inserts. Example: mode "UPD" with keys equal to Z but the row gone gives
		/// GXM_recdeleted.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars92( bcUserMemAppRole, 0) ;
			nKeyPressed = 1;
			GetKey1392( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert1392( ) ;
			}
			else
			{
				if ( RcdFound92 == 1 )
				{
					if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
					{
						A38UserId = Z38UserId;
						A1RepId = Z1RepId;
						A493UserMemAppRoleAppId = Z493UserMemAppRoleAppId;
						A494UserMemAppRoleRoleId = Z494UserMemAppRoleRoleId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						delete( ) ;
						// Runs AfterTrn right after the delete. The AfterTrn at the end then finds
						// trnEnded already reset to 0 and does nothing more.
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						Update1392( ) ;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
					{
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							Insert1392( ) ;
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
							Insert1392( ) ;
						}
					}
				}
			}
			AfterTrn( ) ;
			// The object gets the final values and mode, including the "UPD" switch AfterTrn makes
			// after a successful insert.
			VarsToRow92( bcUserMemAppRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Follows Save's decisions but only validates. An existing key in "INS" mode is reported
		/// as a duplicate here, while Save leaves that to the insert cursor. Cursors are closed,
		/// the data stores are rolled back and IsConfirmed is cleared, so no write or lock from
		/// this call remains.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars92( bcUserMemAppRole, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey1392( ) ;
			if ( RcdFound92 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
				{
					A38UserId = Z38UserId;
					A1RepId = Z1RepId;
					A493UserMemAppRoleAppId = Z493UserMemAppRoleAppId;
					A494UserMemAppRoleRoleId = Z494UserMemAppRoleRoleId;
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
				if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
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
			pr_default.close(10);
			pr_default.close(11);
			context.RollbackDataStores("UserMemAppRole_BC");
			VarsToRow92( bcUserMemAppRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 if the last operation set AnyError, else 0.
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
		/// The local list holds the messages of the last Load, LoadKey, Save or Check, since each
		/// of them swaps it in and clears it first.
		/// </summary>
		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the object and also overwrites Gx_mode with it.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcUserMemAppRole.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode on both this component and the object so they stay in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcUserMemAppRole.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Only a different object is adopted; a blank mode is defaulted to "INS" in both branches.
		/// With sdtToBc = 1 the component's current fields are written into the adopted object;
		/// otherwise the object's values, audit fields included, are loaded into the fields.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcUserMemAppRole )
			{
				bcUserMemAppRole = (SdtUserMemAppRole)(sdt);
				if ( StringUtil.StrCmp(bcUserMemAppRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemAppRole.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow92( bcUserMemAppRole) ;
				}
				else
				{
					RowToVars92( bcUserMemAppRole, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUserMemAppRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemAppRole.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Loads every value, audit fields included, from the current object.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars92( bcUserMemAppRole, 1) ;
		}

		public SdtUserMemAppRole UserMemAppRole_BC
		{
			get {
				return bcUserMemAppRole ;
			}

		}

		/// <summary>
		/// The standalone entry point only runs initialize, as createObjects has no body.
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
		/// Closes cursors 1, 10 and 11. Connections are closed only when this instance built its
		/// own context (IsMain).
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
			pr_default.close(10);
			pr_default.close(11);
		}

		/// <summary>
		/// Must run before any cursor use: it resets state, allocates one-element result buffers
		/// and creates pr_default. It then sets the creation defaults and runs the start event.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z499UserMemAppRoleUpdUser = "";
			A499UserMemAppRoleUpdUser = "";
			Z498UserMemAppRoleUpdDate = (DateTime)(DateTime.MinValue);
			A498UserMemAppRoleUpdDate = (DateTime)(DateTime.MinValue);
			Z496UserMemAppRoleCreDate = (DateTime)(DateTime.MinValue);
			A496UserMemAppRoleCreDate = (DateTime)(DateTime.MinValue);
			Z497UserMemAppRoleCreUser = "";
			A497UserMemAppRoleCreUser = "";
			BC00136_A499UserMemAppRoleUpdUser = new string[] {""} ;
			BC00136_n499UserMemAppRoleUpdUser = new bool[] {false} ;
			BC00136_A498UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00136_n498UserMemAppRoleUpdDate = new bool[] {false} ;
			BC00136_A496UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00136_n496UserMemAppRoleCreDate = new bool[] {false} ;
			BC00136_A497UserMemAppRoleCreUser = new string[] {""} ;
			BC00136_n497UserMemAppRoleCreUser = new bool[] {false} ;
			BC00136_A38UserId = new long[1] ;
			BC00136_A1RepId = new int[1] ;
			BC00136_A493UserMemAppRoleAppId = new long[1] ;
			BC00136_A494UserMemAppRoleRoleId = new long[1] ;
			BC00134_A38UserId = new long[1] ;
			BC00135_A1RepId = new int[1] ;
			BC00137_A38UserId = new long[1] ;
			BC00137_A1RepId = new int[1] ;
			BC00137_A493UserMemAppRoleAppId = new long[1] ;
			BC00137_A494UserMemAppRoleRoleId = new long[1] ;
			BC00133_A499UserMemAppRoleUpdUser = new string[] {""} ;
			BC00133_n499UserMemAppRoleUpdUser = new bool[] {false} ;
			BC00133_A498UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00133_n498UserMemAppRoleUpdDate = new bool[] {false} ;
			BC00133_A496UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00133_n496UserMemAppRoleCreDate = new bool[] {false} ;
			BC00133_A497UserMemAppRoleCreUser = new string[] {""} ;
			BC00133_n497UserMemAppRoleCreUser = new bool[] {false} ;
			BC00133_A38UserId = new long[1] ;
			BC00133_A1RepId = new int[1] ;
			BC00133_A493UserMemAppRoleAppId = new long[1] ;
			BC00133_A494UserMemAppRoleRoleId = new long[1] ;
			sMode92 = "";
			BC00132_A499UserMemAppRoleUpdUser = new string[] {""} ;
			BC00132_n499UserMemAppRoleUpdUser = new bool[] {false} ;
			BC00132_A498UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00132_n498UserMemAppRoleUpdDate = new bool[] {false} ;
			BC00132_A496UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00132_n496UserMemAppRoleCreDate = new bool[] {false} ;
			BC00132_A497UserMemAppRoleCreUser = new string[] {""} ;
			BC00132_n497UserMemAppRoleCreUser = new bool[] {false} ;
			BC00132_A38UserId = new long[1] ;
			BC00132_A1RepId = new int[1] ;
			BC00132_A493UserMemAppRoleAppId = new long[1] ;
			BC00132_A494UserMemAppRoleRoleId = new long[1] ;
			BC001311_A499UserMemAppRoleUpdUser = new string[] {""} ;
			BC001311_n499UserMemAppRoleUpdUser = new bool[] {false} ;
			BC001311_A498UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001311_n498UserMemAppRoleUpdDate = new bool[] {false} ;
			BC001311_A496UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001311_n496UserMemAppRoleCreDate = new bool[] {false} ;
			BC001311_A497UserMemAppRoleCreUser = new string[] {""} ;
			BC001311_n497UserMemAppRoleCreUser = new bool[] {false} ;
			BC001311_A38UserId = new long[1] ;
			BC001311_A1RepId = new int[1] ;
			BC001311_A493UserMemAppRoleAppId = new long[1] ;
			BC001311_A494UserMemAppRoleRoleId = new long[1] ;
			GXt_char1 = "";
			i497UserMemAppRoleCreUser = "";
			i496UserMemAppRoleCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC001312_A38UserId = new long[1] ;
			BC001313_A1RepId = new int[1] ;
			// The inner arrays are bound by position: the array at index n receives cursor n's
			// columns. Cursors 6, 7 and 8 (insert, update, delete) have empty entries because they
			// return no columns.
			pr_default = new DataStoreProvider(context, new usermemapprole_bc__default(),
				new Object[][] {
					new Object[] {
					BC00132_A499UserMemAppRoleUpdUser, BC00132_n499UserMemAppRoleUpdUser, BC00132_A498UserMemAppRoleUpdDate, BC00132_n498UserMemAppRoleUpdDate, BC00132_A496UserMemAppRoleCreDate, BC00132_n496UserMemAppRoleCreDate, BC00132_A497UserMemAppRoleCreUser, BC00132_n497UserMemAppRoleCreUser, BC00132_A38UserId, BC00132_A1RepId,
					BC00132_A493UserMemAppRoleAppId, BC00132_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC00133_A499UserMemAppRoleUpdUser, BC00133_n499UserMemAppRoleUpdUser, BC00133_A498UserMemAppRoleUpdDate, BC00133_n498UserMemAppRoleUpdDate, BC00133_A496UserMemAppRoleCreDate, BC00133_n496UserMemAppRoleCreDate, BC00133_A497UserMemAppRoleCreUser, BC00133_n497UserMemAppRoleCreUser, BC00133_A38UserId, BC00133_A1RepId,
					BC00133_A493UserMemAppRoleAppId, BC00133_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC00134_A38UserId
					}
					, new Object[] {
					BC00135_A1RepId
					}
					, new Object[] {
					BC00136_A499UserMemAppRoleUpdUser, BC00136_n499UserMemAppRoleUpdUser, BC00136_A498UserMemAppRoleUpdDate, BC00136_n498UserMemAppRoleUpdDate, BC00136_A496UserMemAppRoleCreDate, BC00136_n496UserMemAppRoleCreDate, BC00136_A497UserMemAppRoleCreUser, BC00136_n497UserMemAppRoleCreUser, BC00136_A38UserId, BC00136_A1RepId,
					BC00136_A493UserMemAppRoleAppId, BC00136_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC00137_A38UserId, BC00137_A1RepId, BC00137_A493UserMemAppRoleAppId, BC00137_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001311_A499UserMemAppRoleUpdUser, BC001311_n499UserMemAppRoleUpdUser, BC001311_A498UserMemAppRoleUpdDate, BC001311_n498UserMemAppRoleUpdDate, BC001311_A496UserMemAppRoleCreDate, BC001311_n496UserMemAppRoleCreDate, BC001311_A497UserMemAppRoleCreUser, BC001311_n497UserMemAppRoleCreUser, BC001311_A38UserId, BC001311_A1RepId,
					BC001311_A493UserMemAppRoleAppId, BC001311_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					BC001312_A38UserId
					}
					, new Object[] {
					BC001313_A1RepId
					}
				}
			);
			Z38UserId = 0;
			A38UserId = 0;
			// The created date is seeded in the working, Z and initial fields from the server
			// clock, and the created user is seeded from usergetlogin; StandaloneModalInsert later
			// reuses the initial copies.
			Z496UserMemAppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n496UserMemAppRoleCreDate = false;
			A496UserMemAppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n496UserMemAppRoleCreDate = false;
			i496UserMemAppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n496UserMemAppRoleCreDate = false;
			Z497UserMemAppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
			n497UserMemAppRoleCreUser = false;
			A497UserMemAppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
			n497UserMemAppRoleCreUser = false;
			i497UserMemAppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
			n497UserMemAppRoleCreUser = false;
			INITTRN();
			/* Execute user event: Start */
			E12132 ();
			// Leaves Gx_BScreen at 0, which standaloneModal requires before applying any insert
			// default.
			standaloneNotModal( ) ;
		}

	}

}
