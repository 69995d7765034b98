/*
 * Reads, validates and writes one AppType row, keyed by RepId and AppTypeId in the Default data
 * store, and mirrors it into an SdtAppType object. Public entry points (Load, LoadKey, Save,
 * Insert, Update, InsertOrUpdate, Check) copy the SDT into the A fields with RowToVars121, run a
 * key lookup and a validation chain, execute numbered cursors on pr_default, and copy the fields
 * back with VarsToRow121. The Z fields keep the values as last read and drive key-change detection
 * and the optimistic concurrency check. Gx_mode ("INS", "UPD", "DLT", "DSP"), AnyError and
 * RcdFound121 carry the outcome between steps. Each entry point swaps context.GX_msglist for
 * LclMsgLst and restores it on return. initialize must run first, since it builds the cursor
 * result arrays and both data store providers.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace Jalnora.Security.API
{
	/// <summary>
	/// Implements IGxSilentTrn for AppType, so callers drive it through the SDT held in bcAppType
	/// rather than through a web form.
	/// </summary>
	public class apptype_bc : GXHttpHandler, IGxSilentTrn
	{
		#region PRIVATE VARIABLES

		short IsConfirmed ;
		short IsModified ;
		/// <summary>
		/// Error flag for the current operation, either 0 or 1. Every public entry point resets it,
		/// and Errors() reports it.
		/// </summary>
		short AnyError ;
		short nKeyPressed ;
		short GX_JID ;
		short Gx_BScreen ;
		/// <summary>
		/// Set to 1 by the most recent key lookup or scan when a row matched, otherwise 0.
		/// </summary>
		short RcdFound121 ;
		/// <summary>
		/// Set to 1 by EndLevel0V121 only when an operation ends without error. AfterTrn consumes
		/// it and clears it.
		/// </summary>
		int trnEnded ;
		/// <summary>
		/// Z1RepId and Z328AppTypeId hold the key as last read. SaveImpl and Check compare them
		/// with the A key to detect a changed key.
		/// </summary>
		int Z1RepId ;
		int A1RepId ;
		long Z328AppTypeId ;
		long A328AppTypeId ;
		long GXt_int2 ;
		String scmdbuf ;
		String PreviousTooltip ;
		String PreviousCaption ;
		/// <summary>
		/// Current mode, one of "INS", "UPD", "DLT" or "DSP". It is read from and written to
		/// bcAppType.gxTpr_Mode.
		/// </summary>
		String Gx_mode ;
		String Z329AppTypeGUID ;
		String A329AppTypeGUID ;
		String Z330AppTypeName ;
		String A330AppTypeName ;
		String Z332AppTypeDsc ;
		String A332AppTypeDsc ;
		/// <summary>
		/// Holds the caller's mode while a method switches temporarily to "DSP".
		/// </summary>
		String sMode121 ;
		String GXt_char1 ;
		/// <summary>
		/// The i fields are the insert defaults captured in initialize. StandaloneModalInsert
		/// copies them back into the A fields.
		/// </summary>
		String i329AppTypeGUID ;
		DateTime Z961AppTypeUpdDate ;
		DateTime A961AppTypeUpdDate ;
		DateTime Z959AppTypeCreDate ;
		DateTime A959AppTypeCreDate ;
		/// <summary>
		/// The GXt fields are temporaries that receive out and ref results from the helper
		/// procedures.
		/// </summary>
		DateTime GXt_dtime3 ;
		DateTime i959AppTypeCreDate ;
		bool n960AppTypeCreUser ;
		bool n959AppTypeCreDate ;
		bool n328AppTypeId ;
		bool n962AppTypeUpdUser ;
		bool n961AppTypeUpdDate ;
		bool Gx_longc ;
		String Z962AppTypeUpdUser ;
		String A962AppTypeUpdUser ;
		String Z960AppTypeCreUser ;
		String A960AppTypeCreUser ;
		String i960AppTypeCreUser ;
		/// <summary>
		/// The SDT that this component reads from and writes to. SetSDT replaces it.
		/// </summary>
		SdtAppType bcAppType ;
		IGxDataStore dsGAM;
		IGxDataStore dsDefault;
		IDataStoreProvider pr_default ;
		/// <summary>
		/// Each cursor writes its row into element 0 of these one-element arrays. The arrays are
		/// bound to cursors in initialize, so the fields only change after an execute or readNext.
		/// </summary>
		long[] BC000V5_A328AppTypeId ;
		bool[] BC000V5_n328AppTypeId ;
		String[] BC000V5_A962AppTypeUpdUser ;
		bool[] BC000V5_n962AppTypeUpdUser ;
		DateTime[] BC000V5_A961AppTypeUpdDate ;
		bool[] BC000V5_n961AppTypeUpdDate ;
		String[] BC000V5_A329AppTypeGUID ;
		String[] BC000V5_A330AppTypeName ;
		String[] BC000V5_A332AppTypeDsc ;
		DateTime[] BC000V5_A959AppTypeCreDate ;
		bool[] BC000V5_n959AppTypeCreDate ;
		String[] BC000V5_A960AppTypeCreUser ;
		bool[] BC000V5_n960AppTypeCreUser ;
		int[] BC000V5_A1RepId ;
		int[] BC000V4_A1RepId ;
		bool[] BC000V3_n332AppTypeDsc ;
		int[] BC000V6_A1RepId ;
		long[] BC000V6_A328AppTypeId ;
		bool[] BC000V6_n328AppTypeId ;
		long[] BC000V3_A328AppTypeId ;
		bool[] BC000V3_n328AppTypeId ;
		String[] BC000V3_A962AppTypeUpdUser ;
		bool[] BC000V3_n962AppTypeUpdUser ;
		DateTime[] BC000V3_A961AppTypeUpdDate ;
		bool[] BC000V3_n961AppTypeUpdDate ;
		String[] BC000V3_A329AppTypeGUID ;
		String[] BC000V3_A330AppTypeName ;
		String[] BC000V3_A332AppTypeDsc ;
		DateTime[] BC000V3_A959AppTypeCreDate ;
		bool[] BC000V3_n959AppTypeCreDate ;
		String[] BC000V3_A960AppTypeCreUser ;
		bool[] BC000V3_n960AppTypeCreUser ;
		int[] BC000V3_A1RepId ;
		long[] BC000V2_A328AppTypeId ;
		bool[] BC000V2_n328AppTypeId ;
		String[] BC000V2_A962AppTypeUpdUser ;
		bool[] BC000V2_n962AppTypeUpdUser ;
		DateTime[] BC000V2_A961AppTypeUpdDate ;
		bool[] BC000V2_n961AppTypeUpdDate ;
		String[] BC000V2_A329AppTypeGUID ;
		String[] BC000V2_A330AppTypeName ;
		String[] BC000V2_A332AppTypeDsc ;
		DateTime[] BC000V2_A959AppTypeCreDate ;
		bool[] BC000V2_n959AppTypeCreDate ;
		String[] BC000V2_A960AppTypeCreUser ;
		bool[] BC000V2_n960AppTypeCreUser ;
		int[] BC000V2_A1RepId ;
		int[] BC000V10_A1RepId ;
		long[] BC000V10_A131AppId ;
		int[] BC000V11_A1RepId ;
		long[] BC000V11_A328AppTypeId ;
		bool[] BC000V11_n328AppTypeId ;
		long[] BC000V11_A337AppTypePrmMemPrmParId ;
		long[] BC000V11_A338AppTypePrmMemPrmChiId ;
		int[] BC000V12_A1RepId ;
		long[] BC000V12_A328AppTypeId ;
		bool[] BC000V12_n328AppTypeId ;
		long[] BC000V12_A322AppTypeActId ;
		int[] BC000V13_A1RepId ;
		long[] BC000V13_A328AppTypeId ;
		bool[] BC000V13_n328AppTypeId ;
		long[] BC000V13_A319AppTypeResId ;
		long[] BC000V14_A328AppTypeId ;
		bool[] BC000V14_n328AppTypeId ;
		String[] BC000V14_A962AppTypeUpdUser ;
		bool[] BC000V14_n962AppTypeUpdUser ;
		DateTime[] BC000V14_A961AppTypeUpdDate ;
		bool[] BC000V14_n961AppTypeUpdDate ;
		String[] BC000V14_A329AppTypeGUID ;
		String[] BC000V14_A330AppTypeName ;
		String[] BC000V14_A332AppTypeDsc ;
		DateTime[] BC000V14_A959AppTypeCreDate ;
		bool[] BC000V14_n959AppTypeCreDate ;
		String[] BC000V14_A960AppTypeCreUser ;
		bool[] BC000V14_n960AppTypeCreUser ;
		int[] BC000V14_A1RepId ;
		/// <summary>
		/// BackMsgLst keeps the caller's message list while LclMsgLst collects this component's
		/// messages. GetMessages returns LclMsgLst.
		/// </summary>
		GeneXus.Application.msglist BackMsgLst ;
		GeneXus.Application.msglist LclMsgLst ;
		int[] BC000V15_A1RepId ;
		/// <summary>
		/// Provider for the GAM store, created in initialize with no cursors. Check uses it only
		/// for rollback.
		/// </summary>
		IDataStoreProvider pr_gam ;
		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Standalone use: creates its own context and sets IsMain, so cleanup also closes the
		/// connections.
		/// </summary>
		public apptype_bc( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false, so cleanup leaves the connections open.
		/// </summary>
		public apptype_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		#endregion

		#region IGxSilentTrn

		protected void INITTRN()
		{
		}

		/// <summary>
		/// Builds insert defaults in the SDT. The SDT is read in with forceLoad 1.
		/// InitializeNonKey0V121 then replaces the non-key values with blanks, a fresh GUID, the
		/// current time and the logged-in user, and the result is written back. Gx_mode becomes
		/// "INS" only after AddRow0V121, so the SDT keeps the mode it already had.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0V121( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0V121( ) ;
			standaloneModal( ) ;
			AddRow0V121( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Runs once per successful operation, because trnEnded is cleared here. After an insert,
		/// the new key is copied into Z and the mode moves to "UPD" in both the field and the SDT,
		/// so a second Save updates the row instead of inserting it again.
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
			return (GeneXus.Utils.GxContentInfo)(null) ;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Validation without any write. In "DLT" mode only the referencing-row checks run;
		/// otherwise the repository and description checks run. IsConfirmed becomes 1 only when no
		/// error was raised.
		/// </summary>
		protected void CONFIRM_0V0( )
		{
			BeforeValidate0V121( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0V121( ) ;
				}
				else
				{
					CheckExtendedTable0V121( ) ;
					if ( AnyError == 0 )
					{
						ZM0V121( 9) ;
					}
					CloseExtendedTableCursors0V121( ) ;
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
		/// Copies current values into the Z snapshot. JID 8 or 0 copies only the non-key columns.
		/// JID -8 also copies both key fields, so after Load0V121 the snapshot matches the freshly
		/// read row exactly.
		/// </summary>
		protected void ZM0V121( short GX_JID )
		{
			if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
			{
				Z962AppTypeUpdUser = A962AppTypeUpdUser;
				Z961AppTypeUpdDate = A961AppTypeUpdDate;
				Z329AppTypeGUID = A329AppTypeGUID;
				Z330AppTypeName = A330AppTypeName;
				Z332AppTypeDsc = A332AppTypeDsc;
				Z959AppTypeCreDate = A959AppTypeCreDate;
				Z960AppTypeCreUser = A960AppTypeCreUser;
			}
			if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
			{
			}
			if ( GX_JID == -8 )
			{
				Z328AppTypeId = A328AppTypeId;
				Z962AppTypeUpdUser = A962AppTypeUpdUser;
				Z961AppTypeUpdDate = A961AppTypeUpdDate;
				Z329AppTypeGUID = A329AppTypeGUID;
				Z330AppTypeName = A330AppTypeName;
				Z332AppTypeDsc = A332AppTypeDsc;
				Z959AppTypeCreDate = A959AppTypeCreDate;
				Z960AppTypeCreUser = A960AppTypeCreUser;
				Z1RepId = A1RepId;
			}
		}

		/// <summary>
		/// Clearing Gx_BScreen lets standaloneModal apply its insert defaults.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Fills insert defaults, and only in "INS" mode. A blank creation user gets the logged-in
		/// user's GUID, a creation date still at DateTime.MinValue gets the current time, and a
		/// blank GUID gets a new one from gamgenerateguid. Values that are already set are kept;
		/// for example, a GUID of "  " is replaced but "abc" is not.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A960AppTypeCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A960AppTypeCreUser;
				new getuserguidloged(context ).execute( out  GXt_char1) ;
				A960AppTypeCreUser = GXt_char1;
				n960AppTypeCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A959AppTypeCreDate) && ( Gx_BScreen == 0 ) )
			{
				A959AppTypeCreDate = DateTimeUtil.Now( context);
				n959AppTypeCreDate = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A329AppTypeGUID)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A329AppTypeGUID;
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				A329AppTypeGUID = GXt_char1;
			}
		}

		/// <summary>
		/// Reads the full row through cursor 3 and, when found, resynchronises Z through
		/// ZM0V121(-8). When no row matches (status 101), the A fields are left unchanged and
		/// RcdFound121 is not touched.
		/// </summary>
		protected void Load0V121( )
		{
			/* Using cursor BC000V5 */
			pr_default.execute(3, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				RcdFound121 = 1;
				A962AppTypeUpdUser = BC000V5_A962AppTypeUpdUser[0];
				n962AppTypeUpdUser = BC000V5_n962AppTypeUpdUser[0];
				A961AppTypeUpdDate = BC000V5_A961AppTypeUpdDate[0];
				n961AppTypeUpdDate = BC000V5_n961AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V5_A329AppTypeGUID[0];
				A330AppTypeName = BC000V5_A330AppTypeName[0];
				A332AppTypeDsc = BC000V5_A332AppTypeDsc[0];
				A959AppTypeCreDate = BC000V5_A959AppTypeCreDate[0];
				n959AppTypeCreDate = BC000V5_n959AppTypeCreDate[0];
				A960AppTypeCreUser = BC000V5_A960AppTypeCreUser[0];
				n960AppTypeCreUser = BC000V5_n960AppTypeCreUser[0];
				ZM0V121( -8) ;
			}
			pr_default.close(3);
			OnLoadActions0V121( ) ;
		}

		protected void OnLoadActions0V121( )
		{
		}

		/// <summary>
		/// standaloneModal runs first so that insert defaults exist before validation. The RepId
		/// must match a Repository row (cursor 2), and the description must not be blank after
		/// right-trimming. For example, "   " adds "Description cannot be null" and sets AnyError.
		/// </summary>
		protected void CheckExtendedTable0V121( )
		{
			standaloneModal( ) ;
			/* Using cursor BC000V4 */
			pr_default.execute(2, new Object[] {A1RepId});
			if ( (pr_default.getStatus(2) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(2);
			if ( String.IsNullOrEmpty(StringUtil.RTrim( A332AppTypeDsc)) || ( BC000V3_n332AppTypeDsc[0] ) )
			{
				GX_msglist.addItem(context.GetMessage( "Description cannot be null", ""), 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors0V121( )
		{
			pr_default.close(2);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Tests only whether the key exists, using cursor 4. It sets RcdFound121 and loads no
		/// columns.
		/// </summary>
		protected void GetKey0V121( )
		{
			/* Using cursor BC000V6 */
			pr_default.execute(4, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound121 = 1;
			}
			else
			{
				RcdFound121 = 0;
			}
			pr_default.close(4);
		}

		/// <summary>
		/// Loads every column by key through cursor 1. ZM0V121(8) copies the old A values into Z
		/// first; Load0V121 then re-reads the row and resets Z to match. The mode is held at "DSP"
		/// during these steps so the "INS"-only defaults in standaloneModal cannot fire, and the
		/// caller's mode is restored afterwards. When no row matches, the non-key fields are
		/// reinitialised.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC000V3 */
			pr_default.execute(1, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0V121( 8) ;
				RcdFound121 = 1;
				A328AppTypeId = BC000V3_A328AppTypeId[0];
				n328AppTypeId = BC000V3_n328AppTypeId[0];
				A962AppTypeUpdUser = BC000V3_A962AppTypeUpdUser[0];
				n962AppTypeUpdUser = BC000V3_n962AppTypeUpdUser[0];
				A961AppTypeUpdDate = BC000V3_A961AppTypeUpdDate[0];
				n961AppTypeUpdDate = BC000V3_n961AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V3_A329AppTypeGUID[0];
				A330AppTypeName = BC000V3_A330AppTypeName[0];
				A332AppTypeDsc = BC000V3_A332AppTypeDsc[0];
				A959AppTypeCreDate = BC000V3_A959AppTypeCreDate[0];
				n959AppTypeCreDate = BC000V3_n959AppTypeCreDate[0];
				A960AppTypeCreUser = BC000V3_A960AppTypeCreUser[0];
				n960AppTypeCreUser = BC000V3_n960AppTypeCreUser[0];
				A1RepId = BC000V3_A1RepId[0];
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
				sMode121 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0V121( ) ;
				if ( AnyError == 1 )
				{
					RcdFound121 = 0;
					InitializeNonKey0V121( ) ;
				}
				Gx_mode = sMode121;
			}
			else
			{
				RcdFound121 = 0;
				InitializeNonKey0V121( ) ;
				sMode121 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode121;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Chooses "INS" or "UPD" from whether the key exists, then loads the row.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0V121( ) ;
			if ( RcdFound121 == 0 )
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
		/// Runs the confirmation checks and then clears IsConfirmed, so a check-only pass never
		/// leaves the record confirmed. update_Check and delete_Check delegate here.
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
		/// Skipped in "INS" mode. Otherwise it re-reads the row through cursor 0. Status 103 is
		/// reported as RecordIsLocked. A row that has vanished (status 101), or any stored column
		/// that differs from its Z value, is reported as RecordWasChanged. For example, Z name
		/// "Web" against a stored "Mobile" fails.
		/// </summary>
		protected void CheckOptimisticConcurrency0V121( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC000V2 */
				pr_default.execute(0, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppType"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					// Gx_longc collects the first five column comparisons. The creation date and
					// creation user are then tested in the condition that follows.
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z962AppTypeUpdUser, BC000V2_A962AppTypeUpdUser[0]) != 0 ) || ( Z961AppTypeUpdDate != BC000V2_A961AppTypeUpdDate[0] ) || ( StringUtil.StrCmp(Z329AppTypeGUID, BC000V2_A329AppTypeGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z330AppTypeName, BC000V2_A330AppTypeName[0]) != 0 ) || ( StringUtil.StrCmp(Z332AppTypeDsc, BC000V2_A332AppTypeDsc[0]) != 0 ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( Z959AppTypeCreDate != BC000V2_A959AppTypeCreDate[0] ) || ( StringUtil.StrCmp(Z960AppTypeCreUser, BC000V2_A960AppTypeCreUser[0]) != 0 ) )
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
		/// Insert order is: validate, snapshot the non-key values (ZM 0), concurrency check (a
		/// no-op in "INS"), AfterConfirm0V121 (stamps the update fields and assigns a new
		/// AppTypeId), and then the insert through cursor 5.
		/// </summary>
		protected void Insert0V121( )
		{
			BeforeValidate0V121( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0V121( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0V121( 0) ;
				CheckOptimisticConcurrency0V121( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0V121( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0V121( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000V7 */
							pr_default.execute(5, new Object[] {n328AppTypeId, A328AppTypeId, n962AppTypeUpdUser, A962AppTypeUpdUser, n961AppTypeUpdDate, A961AppTypeUpdDate, A329AppTypeGUID, A330AppTypeName, A332AppTypeDsc, n959AppTypeCreDate, A959AppTypeCreDate, n960AppTypeCreUser, A960AppTypeCreUser, A1RepId});
							pr_default.close(5);
							// Marks the AppType table as updated in the Default store's smart
							// cache right after the statement.
							dsDefault.SmartCacheProvider.SetUpdated("AppType");
							// Status 1 from the insert cursor is reported as DuplicatePrimaryKey.
							if ( (pr_default.getStatus(5) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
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
					// After a concurrency failure, reloads the stored row so the fields show what
					// is in the database.
					Load0V121( ) ;
				}
				// EndLevel0V121 runs only when validation passed. It closes cursor 0 and sets
				// trnEnded on success.
				EndLevel0V121( ) ;
			}
			CloseExtendedTableCursors0V121( ) ;
		}

		/// <summary>
		/// Follows the same order as Insert0V121, but writes through cursor 6. The WHERE values
		/// RepId and AppTypeId are passed last.
		/// </summary>
		protected void Update0V121( )
		{
			BeforeValidate0V121( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0V121( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0V121( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0V121( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0V121( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000V8 */
							pr_default.execute(6, new Object[] {n962AppTypeUpdUser, A962AppTypeUpdUser, n961AppTypeUpdDate, A961AppTypeUpdDate, A329AppTypeGUID, A330AppTypeName, A332AppTypeDsc, n959AppTypeCreDate, A959AppTypeCreDate, n960AppTypeCreUser, A960AppTypeCreUser, A1RepId, n328AppTypeId, A328AppTypeId});
							pr_default.close(6);
							dsDefault.SmartCacheProvider.SetUpdated("AppType");
							// Status 103 from the update is reported as RecordIsLocked.
							if ( (pr_default.getStatus(6) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppType"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0V121( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Re-reads the row after a successful update, so the fields
									// and the Z snapshot reflect what is stored.
									getByPrimaryKey( ) ;
									GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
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
				EndLevel0V121( ) ;
			}
			CloseExtendedTableCursors0V121( ) ;
		}

		protected void DeferredUpdate0V121( )
		{
		}

		/// <summary>
		/// Deletion sets "DLT" and skips the extended-table checks. It runs the concurrency check,
		/// then the referencing-row checks, then AfterConfirm0V121, and finally the delete through
		/// cursor 7.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0V121( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0V121( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0V121( ) ;
				AfterConfirm0V121( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0V121( ) ;
					if ( AnyError == 0 )
					{
						/* No cascading delete specified. */
						/* Using cursor BC000V9 */
						pr_default.execute(7, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
						pr_default.close(7);
						dsDefault.SmartCacheProvider.SetUpdated("AppType");
						if ( AnyError == 0 )
						{
							if ( AnyError == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), "SuccessfullyDeleted", 0, "", true);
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
			// The mode is already "DLT" at this point, so EndLevel0V121 runs in "DLT" mode and the
			// saved value restored afterwards is also "DLT".
			sMode121 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0V121( ) ;
			Gx_mode = sMode121;
		}

		/// <summary>
		/// Refuses deletion while other rows reference this key. Cursors 8 to 11 look for
		/// Application, permission-type member permission, Application Action and Application Type
		/// Resource rows. All four run, so one message is added for each kind found; for example,
		/// an Application and an Action both referencing the key give two messages.
		/// </summary>
		protected void OnDeleteControls0V121( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC000V10 */
				pr_default.execute(8, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
				if ( (pr_default.getStatus(8) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Application", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(8);
				/* Using cursor BC000V11 */
				pr_default.execute(9, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Permission type member permission", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
				/* Using cursor BC000V12 */
				pr_default.execute(10, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
				if ( (pr_default.getStatus(10) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Application Action", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(10);
				/* Using cursor BC000V13 */
				pr_default.execute(11, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
				if ( (pr_default.getStatus(11) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "Application Type Resource", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(11);
			}
		}

		/// <summary>
		/// Cursor 0 is opened only by the concurrency check, which does not run in "INS" mode, so
		/// it is closed only outside "INS". On error, trnEnded stays 0 and the context's wjLoc and
		/// nUserReturn are cleared.
		/// </summary>
		protected void EndLevel0V121( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0V121( ) ;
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
		/// Opens cursor 12 and loads the keys and all columns. The cursor stays open until
		/// ScanKeyEnd0V121, and RcdFound121 ends at 1 only if a row came back.
		/// </summary>
		public void ScanKeyStart0V121( )
		{
			/* Using cursor BC000V14 */
			pr_default.execute(12, new Object[] {A1RepId, n328AppTypeId, A328AppTypeId});
			RcdFound121 = 0;
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound121 = 1;
				A328AppTypeId = BC000V14_A328AppTypeId[0];
				n328AppTypeId = BC000V14_n328AppTypeId[0];
				A962AppTypeUpdUser = BC000V14_A962AppTypeUpdUser[0];
				n962AppTypeUpdUser = BC000V14_n962AppTypeUpdUser[0];
				A961AppTypeUpdDate = BC000V14_A961AppTypeUpdDate[0];
				n961AppTypeUpdDate = BC000V14_n961AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V14_A329AppTypeGUID[0];
				A330AppTypeName = BC000V14_A330AppTypeName[0];
				A332AppTypeDsc = BC000V14_A332AppTypeDsc[0];
				A959AppTypeCreDate = BC000V14_A959AppTypeCreDate[0];
				n959AppTypeCreDate = BC000V14_n959AppTypeCreDate[0];
				A960AppTypeCreUser = BC000V14_A960AppTypeCreUser[0];
				n960AppTypeCreUser = BC000V14_n960AppTypeCreUser[0];
				A1RepId = BC000V14_A1RepId[0];
			}
		}

		/// <summary>
		/// Advances cursor 12 and reloads the fields through ScanKeyLoad0V121.
		/// </summary>
		protected void ScanKeyNext0V121( )
		{
			pr_default.readNext(12);
			RcdFound121 = 0;
			ScanKeyLoad0V121( ) ;
		}

		/// <summary>
		/// Loads the current row of cursor 12 with the mode held at "DSP", then restores the
		/// caller's mode.
		/// </summary>
		protected void ScanKeyLoad0V121( )
		{
			sMode121 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound121 = 1;
				A328AppTypeId = BC000V14_A328AppTypeId[0];
				n328AppTypeId = BC000V14_n328AppTypeId[0];
				A962AppTypeUpdUser = BC000V14_A962AppTypeUpdUser[0];
				n962AppTypeUpdUser = BC000V14_n962AppTypeUpdUser[0];
				A961AppTypeUpdDate = BC000V14_A961AppTypeUpdDate[0];
				n961AppTypeUpdDate = BC000V14_n961AppTypeUpdDate[0];
				A329AppTypeGUID = BC000V14_A329AppTypeGUID[0];
				A330AppTypeName = BC000V14_A330AppTypeName[0];
				A332AppTypeDsc = BC000V14_A332AppTypeDsc[0];
				A959AppTypeCreDate = BC000V14_A959AppTypeCreDate[0];
				n959AppTypeCreDate = BC000V14_n959AppTypeCreDate[0];
				A960AppTypeCreUser = BC000V14_A960AppTypeCreUser[0];
				n960AppTypeCreUser = BC000V14_n960AppTypeCreUser[0];
				A1RepId = BC000V14_A1RepId[0];
			}
			Gx_mode = sMode121;
		}

		protected void ScanKeyEnd0V121( )
		{
			pr_default.close(12);
		}

		/// <summary>
		/// Runs on every write path. It stamps the update user with the logged-in user's GUID and
		/// the update date with the current time. On insert only, gamreturnidentificator receives
		/// RepId, "AppType" and the current time, and its out value replaces AppTypeId. An
		/// AppTypeId supplied by the caller is therefore overwritten.
		/// </summary>
		protected void AfterConfirm0V121( )
		{
			/* After Confirm Rules */
			GXt_char1 = A962AppTypeUpdUser;
			new getuserguidloged(context ).execute( out  GXt_char1) ;
			A962AppTypeUpdUser = GXt_char1;
			n962AppTypeUpdUser = false;
			A961AppTypeUpdDate = DateTimeUtil.Now( context);
			n961AppTypeUpdDate = false;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				GXt_int2 = A328AppTypeId;
				GXt_dtime3 = DateTimeUtil.Now( context);
				new gamreturnidentificator(context ).execute( A1RepId, "AppType", ref GXt_dtime3, out GXt_int2) ;
				A328AppTypeId = GXt_int2;
				n328AppTypeId = false;
			}
		}

		protected void BeforeInsert0V121( )
		{
		}

		protected void BeforeUpdate0V121( )
		{
		}

		protected void BeforeDelete0V121( )
		{
		}

		protected void BeforeComplete0V121( )
		{
		}

		protected void BeforeValidate0V121( )
		{
		}

		protected void DisableAttributes0V121( )
		{
		}

		protected void AddRow0V121( )
		{
			VarsToRow121( bcAppType) ;
		}

		protected void ReadRow0V121( )
		{
			RowToVars121( bcAppType, 1) ;
		}

		/// <summary>
		/// Resets the non-key columns. Name, description and the update fields are cleared, while
		/// the GUID, creation date and creation user get fresh values from the helpers. All Z
		/// copies are blanked.
		/// </summary>
		protected void InitializeNonKey0V121( )
		{
			A330AppTypeName = "";
			A332AppTypeDsc = "";
			A962AppTypeUpdUser = "";
			n962AppTypeUpdUser = false;
			A961AppTypeUpdDate = DateTime.MinValue;
			n961AppTypeUpdDate = false;
			A329AppTypeGUID = new gamgenerateguid(context ).executeUdp();
			A959AppTypeCreDate = DateTimeUtil.Now( context);
			n959AppTypeCreDate = false;
			A960AppTypeCreUser = new getuserguidloged(context ).executeUdp();
			n960AppTypeCreUser = false;
			Z962AppTypeUpdUser = "";
			Z961AppTypeUpdDate = DateTime.MinValue;
			Z329AppTypeGUID = "";
			Z330AppTypeName = "";
			Z332AppTypeDsc = "";
			Z959AppTypeCreDate = DateTime.MinValue;
			Z960AppTypeCreUser = "";
		}

		/// <summary>
		/// Also zeroes both key fields before resetting the non-key columns.
		/// </summary>
		protected void InitAll0V121( )
		{
			A328AppTypeId = 0;
			n328AppTypeId = false;
			A1RepId = 0;
			InitializeNonKey0V121( ) ;
		}

		/// <summary>
		/// Restores the defaults captured once in initialize rather than computing new ones.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A960AppTypeCreUser = i960AppTypeCreUser;
			n960AppTypeCreUser = false;
			A959AppTypeCreDate = i959AppTypeCreDate;
			n959AppTypeCreDate = false;
			A329AppTypeGUID = i329AppTypeGUID;
		}

		/// <summary>
		/// Writes the current values, the Z snapshot and the n flags into the SDT. Each flag is
		/// converted to a short 0 or 1. The mode is written both first and last.
		/// </summary>
		public void VarsToRow121( SdtAppType obj121 )
		{
			obj121.gxTpr_Mode = Gx_mode;
			obj121.gxTpr_Apptypeupduser = A962AppTypeUpdUser;
			obj121.gxTpr_Apptypeupddate = A961AppTypeUpdDate;
			obj121.gxTpr_Apptypename = A330AppTypeName;
			obj121.gxTpr_Apptypedsc = A332AppTypeDsc;
			obj121.gxTpr_Apptypeguid = A329AppTypeGUID;
			obj121.gxTpr_Apptypecredate = A959AppTypeCreDate;
			obj121.gxTpr_Apptypecreuser = A960AppTypeCreUser;
			obj121.gxTpr_Repid = A1RepId;
			obj121.gxTpr_Apptypeid = A328AppTypeId;
			obj121.gxTpr_Repid_Z = Z1RepId;
			obj121.gxTpr_Apptypeid_Z = Z328AppTypeId;
			obj121.gxTpr_Apptypeguid_Z = Z329AppTypeGUID;
			obj121.gxTpr_Apptypename_Z = Z330AppTypeName;
			obj121.gxTpr_Apptypedsc_Z = Z332AppTypeDsc;
			obj121.gxTpr_Apptypecredate_Z = Z959AppTypeCreDate;
			obj121.gxTpr_Apptypecreuser_Z = Z960AppTypeCreUser;
			obj121.gxTpr_Apptypeupddate_Z = Z961AppTypeUpdDate;
			obj121.gxTpr_Apptypeupduser_Z = Z962AppTypeUpdUser;
			obj121.gxTpr_Apptypeid_N = (short)(Convert.ToInt16(n328AppTypeId));
			obj121.gxTpr_Apptypecredate_N = (short)(Convert.ToInt16(n959AppTypeCreDate));
			obj121.gxTpr_Apptypecreuser_N = (short)(Convert.ToInt16(n960AppTypeCreUser));
			obj121.gxTpr_Apptypeupddate_N = (short)(Convert.ToInt16(n961AppTypeUpdDate));
			obj121.gxTpr_Apptypeupduser_N = (short)(Convert.ToInt16(n962AppTypeUpdUser));
			obj121.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Writes only the two key fields into the SDT.
		/// </summary>
		public void KeyVarsToRow121( SdtAppType obj121 )
		{
			obj121.gxTpr_Repid = A1RepId;
			obj121.gxTpr_Apptypeid = A328AppTypeId;
			return  ;
		}

		/// <summary>
		/// With forceLoad 1, the update and creation stamps and AppTypeId are also taken from the
		/// SDT. With 0, those fields keep their current values, while RepId, name, description and
		/// GUID are always copied. The n flags set to false inside the forceLoad blocks are then
		/// overwritten by the SDT's _N values.
		/// </summary>
		public void RowToVars121( SdtAppType obj121 ,
		                          int forceLoad )
		{
			Gx_mode = obj121.gxTpr_Mode;
			if ( forceLoad == 1 )
			{
				A962AppTypeUpdUser = obj121.gxTpr_Apptypeupduser;
				n962AppTypeUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A961AppTypeUpdDate = obj121.gxTpr_Apptypeupddate;
				n961AppTypeUpdDate = false;
			}
			A330AppTypeName = obj121.gxTpr_Apptypename;
			A332AppTypeDsc = obj121.gxTpr_Apptypedsc;
			A329AppTypeGUID = obj121.gxTpr_Apptypeguid;
			if ( forceLoad == 1 )
			{
				A959AppTypeCreDate = obj121.gxTpr_Apptypecredate;
				n959AppTypeCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A960AppTypeCreUser = obj121.gxTpr_Apptypecreuser;
				n960AppTypeCreUser = false;
			}
			A1RepId = obj121.gxTpr_Repid;
			if ( forceLoad == 1 )
			{
				A328AppTypeId = obj121.gxTpr_Apptypeid;
				n328AppTypeId = false;
			}
			Z1RepId = obj121.gxTpr_Repid_Z;
			Z328AppTypeId = obj121.gxTpr_Apptypeid_Z;
			Z329AppTypeGUID = obj121.gxTpr_Apptypeguid_Z;
			Z330AppTypeName = obj121.gxTpr_Apptypename_Z;
			Z332AppTypeDsc = obj121.gxTpr_Apptypedsc_Z;
			Z959AppTypeCreDate = obj121.gxTpr_Apptypecredate_Z;
			Z960AppTypeCreUser = obj121.gxTpr_Apptypecreuser_Z;
			Z961AppTypeUpdDate = obj121.gxTpr_Apptypeupddate_Z;
			Z962AppTypeUpdUser = obj121.gxTpr_Apptypeupduser_Z;
			n328AppTypeId = (bool)(Convert.ToBoolean(obj121.gxTpr_Apptypeid_N));
			n959AppTypeCreDate = (bool)(Convert.ToBoolean(obj121.gxTpr_Apptypecredate_N));
			n960AppTypeCreUser = (bool)(Convert.ToBoolean(obj121.gxTpr_Apptypecreuser_N));
			n961AppTypeUpdDate = (bool)(Convert.ToBoolean(obj121.gxTpr_Apptypeupddate_N));
			n962AppTypeUpdUser = (bool)(Convert.ToBoolean(obj121.gxTpr_Apptypeupduser_N));
			Gx_mode = obj121.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Loads by explicit key. obj[0] is unboxed as int and obj[1] as long, so a boxed value of
		/// any other type throws InvalidCastException. When the key is not found, the mode becomes
		/// "INS", the repository is checked through cursor 13, and PrimaryKeyNotFound is always
		/// added, so both messages can appear together.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			A328AppTypeId = (long)getParm(obj,1);
			n328AppTypeId = false;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0V121( ) ;
			ScanKeyStart0V121( ) ;
			if ( RcdFound121 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000V15 */
				pr_default.execute(13, new Object[] {A1RepId});
				if ( (pr_default.getStatus(13) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(13);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
			}
			// Resynchronises Z, including the key, with whatever the scan loaded.
			ZM0V121( -8) ;
			OnLoadActions0V121( ) ;
			AddRow0V121( ) ;
			ScanKeyEnd0V121( ) ;
			if ( RcdFound121 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the SDT. Because RowToVars121 runs with
		/// forceLoad 0, RepId is taken from the SDT while AppTypeId keeps the field's current
		/// value.
		/// </summary>
		public void Load()
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars121( bcAppType, 0) ;
			ScanKeyStart0V121( ) ;
			if ( RcdFound121 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000V15 */
				pr_default.execute(13, new Object[] {A1RepId});
				if ( (pr_default.getStatus(13) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(13);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z328AppTypeId = A328AppTypeId;
			}
			ZM0V121( -8) ;
			OnLoadActions0V121( ) ;
			AddRow0V121( ) ;
			ScanKeyEnd0V121( ) ;
			if ( RcdFound121 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write. In "INS" mode it inserts directly. When the row exists, a key that
		/// differs from Z is restored and rejected; "DLT" deletes; anything else updates. When the
		/// row is missing, "DLT" fails, a changed key in "UPD" fails, and an unchanged key in "UPD"
		/// reports the record as deleted; every other case inserts. For example, mode "UPD" with Z
		/// keys (1,7) and row (1,7) gone gives GXM_recdeleted.
		/// </summary>
		protected void SaveImpl( )
		{
			nKeyPressed = 1;
			GetKey0V121( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert0V121( ) ;
			}
			else
			{
				if ( RcdFound121 == 1 )
				{
					if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) )
					{
						A1RepId = Z1RepId;
						A328AppTypeId = Z328AppTypeId;
						n328AppTypeId = false;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						delete( ) ;
						// This AfterTrn clears trnEnded, so the AfterTrn call at the end of the
						// method does nothing after a delete.
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						Update0V121( ) ;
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
								Insert0V121( ) ;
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
								Insert0V121( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Save has no return value. Callers read the outcome through Errors() and GetMessages().
		/// </summary>
		public void Save()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars121( bcAppType, 0) ;
			SaveImpl( ) ;
			VarsToRow121( bcAppType) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces "INS" whatever mode the SDT holds, and returns true only when AnyError is 0.
		/// </summary>
		public bool Insert()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars121( bcAppType, 0) ;
			Gx_mode = "INS";
			Insert0V121( ) ;
			AfterTrn( ) ;
			VarsToRow121( bcAppType) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In "UPD" mode this is a normal save. Otherwise a second SdtAppType is loaded by the
		/// current key, given bcAppType through UpdateDirties, and saved. Its values are copied
		/// back only when both steps succeed, and its messages, error count and mode replace this
		/// component's own.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				SaveImpl( ) ;
			}
			else
			{
				SdtAppType auxBC = new SdtAppType(context) ;
				auxBC.Load(A1RepId, A328AppTypeId);
				IGxSilentTrn auxTrn = auxBC.getTransaction() ;
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcAppType);
					auxBC.Save();
					if ( auxTrn.Errors() == 0 )
					{
						RowToVars121( auxBC, 1) ;
					}
				}
				LclMsgLst = (msglist)(auxTrn.GetMessages());
				AnyError = (short)(auxTrn.Errors());
				Gx_mode = auxTrn.GetMode();
				context.GX_msglist = LclMsgLst;
				AfterTrn( ) ;
			}
		}

		public bool Update()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars121( bcAppType, 0) ;
			UpdateImpl( ) ;
			VarsToRow121( bcAppType) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. Any error at all clears the messages and falls back to
		/// UpdateImpl. Because the mode is still "INS" at that point, UpdateImpl takes the
		/// load-and-merge path. AfterTrn runs here only when the insert succeeded, since UpdateImpl
		/// calls it on its own path.
		/// </summary>
		public bool InsertOrUpdate()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars121( bcAppType, 0) ;
			Gx_mode = "INS";
			Insert0V121( ) ;
			if ( AnyError == 1 )
			{
				AnyError = 0;
				context.GX_msglist.removeAllItems();
				UpdateImpl( ) ;
			}
			else
			{
				AfterTrn( ) ;
			}
			VarsToRow121( bcAppType) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Dry run. It uses the same mode decision as SaveImpl, but runs only the check methods.
		/// For a missing row with a changed key, the mode becomes "INS" even if it was "UPD".
		/// </summary>
		public void Check()
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars121( bcAppType, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0V121( ) ;
			if ( RcdFound121 == 1 )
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
					n328AppTypeId = false;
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
			// Closes the cursors the checks may leave open and rolls back both providers under
			// "AppType_BC", so Check leaves nothing pending.
			pr_default.close(1);
			pr_default.close(13);
			pr_gam.rollback("AppType_BC");
			pr_default.rollback("AppType_BC");
			VarsToRow121( bcAppType) ;
			context.GX_msglist = BackMsgLst;
			return  ;
		}

		/// <summary>
		/// Maps AnyError to 0 or 1; it is not a message count.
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
		/// Reads the mode from the SDT and overwrites the field with it, so a mode changed in the
		/// SDT takes effect here.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcAppType.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Keeps the field and the SDT's mode in step.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcAppType.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Adopts a different SDT and defaults an empty mode to "INS". When sdtToBc is 1, the
		/// component's fields are written into the SDT; otherwise the SDT is read into the fields
		/// with forceLoad 1. Passing the same SDT only applies the mode default.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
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
					VarsToRow121( bcAppType) ;
				}
				else
				{
					RowToVars121( bcAppType, 1) ;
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

		/// <summary>
		/// Re-reads every field from the SDT, including the stamps and AppTypeId.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars121( bcAppType, 1) ;
		}

		public SdtAppType AppType_BC
		{
			get {
				return bcAppType ;
			}

		}

		/// <summary>
		/// createObjects is empty, so this amounts to initialize.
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
		/// Closes cursors 1 and 13. Connections are closed only when this instance owns its context
		/// (IsMain).
		/// </summary>
		public override void cleanup( )
		{
			base.flushBuffer();
			CloseOpenCursors();
			if (IsMain)
				context.CloseConnections();
		}

		protected void CloseOpenCursors()
		{
			pr_default.close(1);
			pr_default.close(13);
		}

		/// <summary>
		/// Resets the fields, allocates the one-element result arrays, and builds both providers.
		/// It must run before any cursor method.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z962AppTypeUpdUser = "";
			A962AppTypeUpdUser = "";
			Z961AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			A961AppTypeUpdDate = (DateTime)(DateTime.MinValue);
			Z329AppTypeGUID = "";
			A329AppTypeGUID = "";
			Z330AppTypeName = "";
			A330AppTypeName = "";
			Z332AppTypeDsc = "";
			A332AppTypeDsc = "";
			Z959AppTypeCreDate = (DateTime)(DateTime.MinValue);
			A959AppTypeCreDate = (DateTime)(DateTime.MinValue);
			Z960AppTypeCreUser = "";
			A960AppTypeCreUser = "";
			BC000V5_A328AppTypeId = new long[1] ;
			BC000V5_n328AppTypeId = new bool[] {false} ;
			BC000V5_A962AppTypeUpdUser = new String[] {""} ;
			BC000V5_n962AppTypeUpdUser = new bool[] {false} ;
			BC000V5_A961AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V5_n961AppTypeUpdDate = new bool[] {false} ;
			BC000V5_A329AppTypeGUID = new String[] {""} ;
			BC000V5_A330AppTypeName = new String[] {""} ;
			BC000V5_A332AppTypeDsc = new String[] {""} ;
			BC000V5_A959AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V5_n959AppTypeCreDate = new bool[] {false} ;
			BC000V5_A960AppTypeCreUser = new String[] {""} ;
			BC000V5_n960AppTypeCreUser = new bool[] {false} ;
			BC000V5_A1RepId = new int[1] ;
			BC000V4_A1RepId = new int[1] ;
			BC000V3_n332AppTypeDsc = new bool[] {false} ;
			BC000V6_A1RepId = new int[1] ;
			BC000V6_A328AppTypeId = new long[1] ;
			BC000V6_n328AppTypeId = new bool[] {false} ;
			BC000V3_A328AppTypeId = new long[1] ;
			BC000V3_n328AppTypeId = new bool[] {false} ;
			BC000V3_A962AppTypeUpdUser = new String[] {""} ;
			BC000V3_n962AppTypeUpdUser = new bool[] {false} ;
			BC000V3_A961AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V3_n961AppTypeUpdDate = new bool[] {false} ;
			BC000V3_A329AppTypeGUID = new String[] {""} ;
			BC000V3_A330AppTypeName = new String[] {""} ;
			BC000V3_A332AppTypeDsc = new String[] {""} ;
			BC000V3_A959AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V3_n959AppTypeCreDate = new bool[] {false} ;
			BC000V3_A960AppTypeCreUser = new String[] {""} ;
			BC000V3_n960AppTypeCreUser = new bool[] {false} ;
			BC000V3_A1RepId = new int[1] ;
			sMode121 = "";
			BC000V2_A328AppTypeId = new long[1] ;
			BC000V2_n328AppTypeId = new bool[] {false} ;
			BC000V2_A962AppTypeUpdUser = new String[] {""} ;
			BC000V2_n962AppTypeUpdUser = new bool[] {false} ;
			BC000V2_A961AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V2_n961AppTypeUpdDate = new bool[] {false} ;
			BC000V2_A329AppTypeGUID = new String[] {""} ;
			BC000V2_A330AppTypeName = new String[] {""} ;
			BC000V2_A332AppTypeDsc = new String[] {""} ;
			BC000V2_A959AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V2_n959AppTypeCreDate = new bool[] {false} ;
			BC000V2_A960AppTypeCreUser = new String[] {""} ;
			BC000V2_n960AppTypeCreUser = new bool[] {false} ;
			BC000V2_A1RepId = new int[1] ;
			BC000V10_A1RepId = new int[1] ;
			BC000V10_A131AppId = new long[1] ;
			BC000V11_A1RepId = new int[1] ;
			BC000V11_A328AppTypeId = new long[1] ;
			BC000V11_n328AppTypeId = new bool[] {false} ;
			BC000V11_A337AppTypePrmMemPrmParId = new long[1] ;
			BC000V11_A338AppTypePrmMemPrmChiId = new long[1] ;
			BC000V12_A1RepId = new int[1] ;
			BC000V12_A328AppTypeId = new long[1] ;
			BC000V12_n328AppTypeId = new bool[] {false} ;
			BC000V12_A322AppTypeActId = new long[1] ;
			BC000V13_A1RepId = new int[1] ;
			BC000V13_A328AppTypeId = new long[1] ;
			BC000V13_n328AppTypeId = new bool[] {false} ;
			BC000V13_A319AppTypeResId = new long[1] ;
			BC000V14_A328AppTypeId = new long[1] ;
			BC000V14_n328AppTypeId = new bool[] {false} ;
			BC000V14_A962AppTypeUpdUser = new String[] {""} ;
			BC000V14_n962AppTypeUpdUser = new bool[] {false} ;
			BC000V14_A961AppTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000V14_n961AppTypeUpdDate = new bool[] {false} ;
			BC000V14_A329AppTypeGUID = new String[] {""} ;
			BC000V14_A330AppTypeName = new String[] {""} ;
			BC000V14_A332AppTypeDsc = new String[] {""} ;
			BC000V14_A959AppTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000V14_n959AppTypeCreDate = new bool[] {false} ;
			BC000V14_A960AppTypeCreUser = new String[] {""} ;
			BC000V14_n960AppTypeCreUser = new bool[] {false} ;
			BC000V14_A1RepId = new int[1] ;
			GXt_char1 = "";
			GXt_dtime3 = (DateTime)(DateTime.MinValue);
			i960AppTypeCreUser = "";
			i959AppTypeCreDate = (DateTime)(DateTime.MinValue);
			i329AppTypeGUID = "";
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC000V15_A1RepId = new int[1] ;
			pr_gam = new DataStoreProvider(context, new apptype_bc__gam(),
				new Object[][] {
				}
			);
			// Each inner array binds the result buffers of one cursor, in the order of the numbers
			// passed to execute. For example, 0 is BC000V2, 3 is BC000V5 and 13 is BC000V15. Slots
			// 5 to 7 (insert, update, delete) return no columns, so reordering the slots would
			// load results into the wrong arrays.
			pr_default = new DataStoreProvider(context, new apptype_bc__default(),
				new Object[][] {
					new Object[] {
					BC000V2_A328AppTypeId, BC000V2_A962AppTypeUpdUser, BC000V2_n962AppTypeUpdUser, BC000V2_A961AppTypeUpdDate, BC000V2_n961AppTypeUpdDate, BC000V2_A329AppTypeGUID, BC000V2_A330AppTypeName, BC000V2_A332AppTypeDsc, BC000V2_A959AppTypeCreDate, BC000V2_n959AppTypeCreDate,
					BC000V2_A960AppTypeCreUser, BC000V2_n960AppTypeCreUser, BC000V2_A1RepId
					}
					, new Object[] {
					BC000V3_A328AppTypeId, BC000V3_A962AppTypeUpdUser, BC000V3_n962AppTypeUpdUser, BC000V3_A961AppTypeUpdDate, BC000V3_n961AppTypeUpdDate, BC000V3_A329AppTypeGUID, BC000V3_A330AppTypeName, BC000V3_A332AppTypeDsc, BC000V3_A959AppTypeCreDate, BC000V3_n959AppTypeCreDate,
					BC000V3_A960AppTypeCreUser, BC000V3_n960AppTypeCreUser, BC000V3_A1RepId
					}
					, new Object[] {
					BC000V4_A1RepId
					}
					, new Object[] {
					BC000V5_A328AppTypeId, BC000V5_A962AppTypeUpdUser, BC000V5_n962AppTypeUpdUser, BC000V5_A961AppTypeUpdDate, BC000V5_n961AppTypeUpdDate, BC000V5_A329AppTypeGUID, BC000V5_A330AppTypeName, BC000V5_A332AppTypeDsc, BC000V5_A959AppTypeCreDate, BC000V5_n959AppTypeCreDate,
					BC000V5_A960AppTypeCreUser, BC000V5_n960AppTypeCreUser, BC000V5_A1RepId
					}
					, new Object[] {
					BC000V6_A1RepId, BC000V6_A328AppTypeId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000V10_A1RepId, BC000V10_A131AppId
					}
					, new Object[] {
					BC000V11_A1RepId, BC000V11_A328AppTypeId, BC000V11_A337AppTypePrmMemPrmParId, BC000V11_A338AppTypePrmMemPrmChiId
					}
					, new Object[] {
					BC000V12_A1RepId, BC000V12_A328AppTypeId, BC000V12_A322AppTypeActId
					}
					, new Object[] {
					BC000V13_A1RepId, BC000V13_A328AppTypeId, BC000V13_A319AppTypeResId
					}
					, new Object[] {
					BC000V14_A328AppTypeId, BC000V14_A962AppTypeUpdUser, BC000V14_n962AppTypeUpdUser, BC000V14_A961AppTypeUpdDate, BC000V14_n961AppTypeUpdDate, BC000V14_A329AppTypeGUID, BC000V14_A330AppTypeName, BC000V14_A332AppTypeDsc, BC000V14_A959AppTypeCreDate, BC000V14_n959AppTypeCreDate,
					BC000V14_A960AppTypeCreUser, BC000V14_n960AppTypeCreUser, BC000V14_A1RepId
					}
					, new Object[] {
					BC000V15_A1RepId
					}
				}
			);
			// Seeds the insert defaults. Each call makes its own GUID and timestamp, so the Z, A
			// and i values need not be equal.
			Z329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			A329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			i329AppTypeGUID = new gamgenerateguid(context).executeUdp( );
			Z959AppTypeCreDate = DateTimeUtil.Now( context);
			n959AppTypeCreDate = false;
			A959AppTypeCreDate = DateTimeUtil.Now( context);
			n959AppTypeCreDate = false;
			i959AppTypeCreDate = DateTimeUtil.Now( context);
			n959AppTypeCreDate = false;
			Z960AppTypeCreUser = new getuserguidloged(context).executeUdp( );
			n960AppTypeCreUser = false;
			A960AppTypeCreUser = new getuserguidloged(context).executeUdp( );
			n960AppTypeCreUser = false;
			i960AppTypeCreUser = new getuserguidloged(context).executeUdp( );
			n960AppTypeCreUser = false;
			/* Execute Start event if defined. */
			INITTRN();
			// Runs the start event and then clears Gx_BScreen so the defaults in standaloneModal
			// are enabled.
			E120V2 ();
			standaloneNotModal( ) ;
		}

		#endregion
	}
}
