/*
 * Validates and stores one role permission record, keyed by RepId, RoleId, AppTypeId and
 * AppTypePrmId, together with its nested collection of property rows. Values move between a bound
 * SdtRoleAppTypePrm and private A-prefixed fields, and numbered database cursors run through
 * pr_default. Callers bind an SDT with SetSDT and then call Load or LoadKey to fill it, Save to
 * insert, update or delete, or Check to run the same validation and then roll back. Gx_mode
 * ("INS", "UPD", "DLT", "DSP") chooses each branch and is saved and restored around nested steps,
 * while AnyError stops later steps once it is set. Z-prefixed fields hold snapshot copies,
 * refreshed by ZM1190 and ZM1193, which the optimistic concurrency checks compare with the stored
 * row before any write.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Search;
using System.Data.Common;
namespace GAM.API
{
	/// <summary>
	/// State lives in fields rather than in parameters, so the order of calls matters. Most steps
	/// read A-prefixed fields left by the step before. They report failure only through AnyError
	/// and the message list, never by return value or exception.
	/// </summary>
	public class roleapptypeprm_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// This constructor creates and owns a new context, so IsMain is true and cleanup closes
		/// that context's connections. pr_default and the cursor buffers are created in initialize,
		/// which must run before any data method.
		/// </summary>
		public roleapptypeprm_bc( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// This constructor shares the caller's context. IsMain false leaves connection closing to
		/// whoever owns that context when cleanup runs.
		/// </summary>
		public roleapptypeprm_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// The SDT is read into fields, non-key fields are reset to their defaults (AllItems true,
		/// creation date now, creation user from usergetlogin), and the defaulting rules run. The
		/// result is written back to the SDT. Gx_mode becomes "INS" only after AddRow1190 has
		/// written the row, so the SDT keeps the mode it was read with.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow1190( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey1190( ) ;
			standaloneModal( ) ;
			AddRow1190( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// trnEnded is set to 1 by EndLevel1190 only when a parent operation finished without
		/// errors, and it is cleared here, so a second call in the same Save does nothing. The
		/// delete path in Save reaches this method twice.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11112 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				// After a successful insert, the key is copied into the Z snapshot and the mode is
				// switched to "UPD" in both the field and the SDT. A later Save on the same SDT
				// then finds the row, sees unchanged keys and takes the update path instead of
				// inserting again.
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z328AppTypeId = A328AppTypeId;
					Z169AppTypePrmId = A169AppTypePrmId;
					SetMode( "UPD") ;
				}
			}
		}

		public override string ToString( )
		{
			return "" ;
		}

		/// <summary>
		/// Neither member touches any state. GetContentInfo always returns null and Reindex always
		/// returns true.
		/// </summary>
		public GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
return true ;
		}

		/// <summary>
		/// Confirms the parent and then every child row without writing anything. On delete it only
		/// resolves the descriptive fields. Otherwise it validates references and type, and on
		/// success snapshots groups 10 to 13 so the resolved names are mirrored in the Z fields.
		/// </summary>
		protected void CONFIRM_110( )
		{
			BeforeValidate1190( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls1190( ) ;
				}
				else
				{
					CheckExtendedTable1190( ) ;
					if ( AnyError == 0 )
					{
						ZM1190( 10) ;
						ZM1190( 11) ;
						ZM1190( 12) ;
						ZM1190( 13) ;
					}
					CloseExtendedTableCursors1190( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				// CONFIRM_1193 overwrites Gx_mode with each child row's mode, so the parent mode
				// is kept in sMode90 and put back whether or not the children pass.
				sMode90 = Gx_mode;
				CONFIRM_1193( ) ;
				if ( AnyError == 0 )
				{
					/* Restore parent mode. */
					Gx_mode = sMode90;
					IsConfirmed = 1;
				}
				/* Restore parent mode. */
				Gx_mode = sMode90;
			}
		}

		/// <summary>
		/// Walks the SDT's Property collection and confirms each row against the database by its
		/// full five-part key. Errors go to the message list and AnyError. The row's state,
		/// including any mode chosen here, is written back into the same collection item.
		/// </summary>
		protected void CONFIRM_1193( )
		{
			// The index starts at 0 because ReadRow1193 increments before reading, so the items
			// are taken as 1-based: with Count 3 the loop reads items 1, 2 and 3 and stops when
			// the index reaches 3.
			nGXsfl_93_idx = 0;
			while ( nGXsfl_93_idx < bcRoleAppTypePrm.gxTpr_Property.Count )
			{
				ReadRow1193( ) ;
				// A row with an empty mode takes "INS" or "UPD" from RcdFound93, which still holds
				// whatever the last lookup left there.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
				{
					if ( RcdFound93 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				// Rows in "INS" that were never marked modified are skipped entirely and are not
				// written back either.
				if ( ! ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( nIsMod_93 == 0 ) ) )
				{
					GetKey1193( ) ;
					// For an insert, the key must not exist yet. A found key is reported as
					// DuplicatePrimaryKey, and a missing key leads to validation of the row's date
					// ranges.
					if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
					{
						if ( RcdFound93 == 0 )
						{
							Gx_mode = "INS";
							BeforeValidate1193( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable1193( ) ;
								CloseExtendedTableCursors1193( ) ;
								if ( AnyError == 0 )
								{
									IsConfirmed = 1;
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
					}
					else
					{
						// For a row that exists, "DLT" loads it and runs the delete controls. Any
						// other mode is validated only when the row is marked modified, so
						// unchanged "UPD" rows pass without checks.
						if ( RcdFound93 != 0 )
						{
							if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
							{
								Gx_mode = "DLT";
								getByPrimaryKey1193( ) ;
								Load1193( ) ;
								BeforeValidate1193( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls1193( ) ;
								}
							}
							else
							{
								if ( nIsMod_93 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate1193( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable1193( ) ;
										CloseExtendedTableCursors1193( ) ;
										if ( AnyError == 0 )
										{
											IsConfirmed = 1;
										}
									}
								}
							}
						}
						else
						{
							// A non-delete row whose key is no longer in the database is reported
							// with GXM_recdeleted. A "DLT" row that is already gone is accepted
							// silently.
							if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					VarsToRow93( ((SdtRoleAppTypePrm_Property)bcRoleAppTypePrm.gxTpr_Property.Item(nGXsfl_93_idx))) ;
				}
			}
		}

		/// <summary>
		/// E12112 runs once from initialize and E11112 from AfterTrn after a successful operation.
		/// Both have empty bodies, so those calls currently do nothing.
		/// </summary>
		protected void E12112( )
		{
		}

		protected void E11112( )
		{
		}

		/// <summary>
		/// Copies chosen groups of A fields into their Z snapshots by GX_JID. 0 copies every
		/// positive group, and 9 copies the parent's stored columns plus the property fields. 10 to
		/// 13 add the property fields to the permission fields, resource name or action name, and
		/// -9, used after a row is read, copies stored columns, keys and every looked-up name.
		/// </summary>
		protected void ZM1190( short GX_JID )
		{
			if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
			{
				Z486RoleAppTypePrmUpdUser = A486RoleAppTypePrmUpdUser;
				Z485RoleAppTypePrmUpdDate = A485RoleAppTypePrmUpdDate;
				Z481RoleAppTypePrmType = A481RoleAppTypePrmType;
				Z482RoleAppTypePrmInh = A482RoleAppTypePrmInh;
				Z504RoleAppTypePrmAllItems = A504RoleAppTypePrmAllItems;
				Z483RoleAppTypePrmCreDate = A483RoleAppTypePrmCreDate;
				Z484RoleAppTypePrmCreUser = A484RoleAppTypePrmCreUser;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
			}
			if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
			{
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
			}
			if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
			{
				Z319AppTypeResId = A319AppTypeResId;
				Z322AppTypeActId = A322AppTypeActId;
				Z355AppTypePrmName = A355AppTypePrmName;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
			}
			if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
			{
				Z321AppTypeResName = A321AppTypeResName;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
			}
			if ( ( GX_JID == 13 ) || ( GX_JID == 0 ) )
			{
				Z335AppTypeActName = A335AppTypeActName;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
			}
			if ( GX_JID == -9 )
			{
				Z486RoleAppTypePrmUpdUser = A486RoleAppTypePrmUpdUser;
				Z485RoleAppTypePrmUpdDate = A485RoleAppTypePrmUpdDate;
				Z481RoleAppTypePrmType = A481RoleAppTypePrmType;
				Z482RoleAppTypePrmInh = A482RoleAppTypePrmInh;
				Z504RoleAppTypePrmAllItems = A504RoleAppTypePrmAllItems;
				Z483RoleAppTypePrmCreDate = A483RoleAppTypePrmCreDate;
				Z484RoleAppTypePrmCreUser = A484RoleAppTypePrmCreUser;
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
				Z319AppTypeResId = A319AppTypeResId;
				Z322AppTypeActId = A322AppTypeActId;
				Z355AppTypePrmName = A355AppTypePrmName;
				Z321AppTypeResName = A321AppTypeResName;
				Z335AppTypeActName = A335AppTypeActName;
			}
		}

		/// <summary>
		/// Gx_BScreen must be 0 for standaloneModal to apply its insert defaults. Only
		/// CheckExtendedTable1193 raises it, and only briefly.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Only in "INS" with Gx_BScreen 0, the missing values are filled in. A false AllItems
		/// becomes true, an empty creation user is taken from usergetlogin, and a creation date
		/// equal to DateTime.MinValue becomes the server's current time. Each filled value has its
		/// matching n-flag cleared.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! ( A504RoleAppTypePrmAllItems ) && (0==Gx_BScreen) )
			{
				A504RoleAppTypePrmAllItems = true;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( A484RoleAppTypePrmCreUser)) && (0==Gx_BScreen) ) )
			{
				GXt_char1 = A484RoleAppTypePrmCreUser;
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A484RoleAppTypePrmCreUser = GXt_char1;
				n484RoleAppTypePrmCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A483RoleAppTypePrmCreDate ) && (0==Gx_BScreen) )
			{
				A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n483RoleAppTypePrmCreDate = false;
			}
		}

		/// <summary>
		/// Cursor 8 reads the stored row joined with its resource id, action id, permission name,
		/// resource name and action name, all by the four-part key. The results land in the
		/// BC001110 one-element buffers, and each value is copied from index 0.
		/// </summary>
		protected void Load1190( )
		{
			/* Using cursor BC001110 */
			pr_default.execute(8, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			// Only status 101 counts as no row. Any other status marks the row found and copies
			// the values.
			if ( (pr_default.getStatus(8) != 101) )
			{
				RcdFound90 = 1;
				A319AppTypeResId = BC001110_A319AppTypeResId[0];
				A322AppTypeActId = BC001110_A322AppTypeActId[0];
				A355AppTypePrmName = BC001110_A355AppTypePrmName[0];
				A486RoleAppTypePrmUpdUser = BC001110_A486RoleAppTypePrmUpdUser[0];
				n486RoleAppTypePrmUpdUser = BC001110_n486RoleAppTypePrmUpdUser[0];
				A485RoleAppTypePrmUpdDate = BC001110_A485RoleAppTypePrmUpdDate[0];
				n485RoleAppTypePrmUpdDate = BC001110_n485RoleAppTypePrmUpdDate[0];
				A481RoleAppTypePrmType = BC001110_A481RoleAppTypePrmType[0];
				A482RoleAppTypePrmInh = BC001110_A482RoleAppTypePrmInh[0];
				A504RoleAppTypePrmAllItems = BC001110_A504RoleAppTypePrmAllItems[0];
				A483RoleAppTypePrmCreDate = BC001110_A483RoleAppTypePrmCreDate[0];
				n483RoleAppTypePrmCreDate = BC001110_n483RoleAppTypePrmCreDate[0];
				A484RoleAppTypePrmCreUser = BC001110_A484RoleAppTypePrmCreUser[0];
				n484RoleAppTypePrmCreUser = BC001110_n484RoleAppTypePrmCreUser[0];
				A335AppTypeActName = BC001110_A335AppTypeActName[0];
				A321AppTypeResName = BC001110_A321AppTypeResName[0];
				// Snapshotting right after the read makes the Z fields equal the stored row, which
				// is what a later CheckOptimisticConcurrency1190 compares against.
				ZM1190( -9) ;
			}
			pr_default.close(8);
			OnLoadActions1190( ) ;
		}

		protected void OnLoadActions1190( )
		{
		}

		/// <summary>
		/// Resolves and checks every reference of the parent in a fixed order. Each missing
		/// reference adds a ForeignKeyNotFound message and sets AnyError, but the method carries
		/// on, so one call can report several problems.
		/// </summary>
		protected void CheckExtendedTable1190( )
		{
			standaloneModal( ) ;
			/* Using cursor BC00116 */
			pr_default.execute(4, new Object[] {A1RepId, A2RoleId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				GX_msglist.addItem("No matching 'GAMRol'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(4);
			/* Using cursor BC00117 */
			pr_default.execute(5, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
			if ( (pr_default.getStatus(5) == 101) )
			{
				GX_msglist.addItem("No matching 'Permission'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			A319AppTypeResId = BC00117_A319AppTypeResId[0];
			A322AppTypeActId = BC00117_A322AppTypeActId[0];
			A355AppTypePrmName = BC00117_A355AppTypePrmName[0];
			pr_default.close(5);
			/* Using cursor BC00118 */
			pr_default.execute(6, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
			if ( (pr_default.getStatus(6) == 101) )
			{
				GX_msglist.addItem("No matching 'Application Type Resource'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			A321AppTypeResName = BC00118_A321AppTypeResName[0];
			pr_default.close(6);
			/* Using cursor BC00119 */
			pr_default.execute(7, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
			if ( (pr_default.getStatus(7) == 101) )
			{
				GX_msglist.addItem("No matching 'Application Action'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			A335AppTypeActName = BC00119_A335AppTypeActName[0];
			pr_default.close(7);
			// The type must be exactly "N", "A" or "D", compared as strings. An empty type, as
			// left by InitializeNonKey1190, also fails with OutOfRange.
			if ( ! ( ( StringUtil.StrCmp(A481RoleAppTypePrmType, "N") == 0 ) || ( StringUtil.StrCmp(A481RoleAppTypePrmType, "A") == 0 ) || ( StringUtil.StrCmp(A481RoleAppTypePrmType, "D") == 0 ) ) )
			{
				GX_msglist.addItem("Field Permission is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		/// <summary>
		/// Closes the four lookup cursors opened by CheckExtendedTable1190. The insert and update
		/// paths call it even after an early error.
		/// </summary>
		protected void CloseExtendedTableCursors1190( )
		{
			pr_default.close(4);
			pr_default.close(5);
			pr_default.close(6);
			pr_default.close(7);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Checks only whether the four-part key exists and sets RcdFound90 to 1 or 0. No field
		/// values are copied.
		/// </summary>
		protected void GetKey1190( )
		{
			/* Using cursor BC001111 */
			pr_default.execute(9, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound90 = 1;
			}
			else
			{
				RcdFound90 = 0;
			}
			pr_default.close(9);
		}

		/// <summary>
		/// Reloads the parent by its key and leaves the fields and Z snapshots matching the stored
		/// row. A missing row resets the non-key fields and sets RcdFound90 to 0 instead.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00115 */
			pr_default.execute(3, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				// This snapshot runs before the fields are overwritten. Load1190 below snapshots
				// again with -9, so the Z fields end up equal to the newly read row.
				ZM1190( 9) ;
				RcdFound90 = 1;
				A486RoleAppTypePrmUpdUser = BC00115_A486RoleAppTypePrmUpdUser[0];
				n486RoleAppTypePrmUpdUser = BC00115_n486RoleAppTypePrmUpdUser[0];
				A485RoleAppTypePrmUpdDate = BC00115_A485RoleAppTypePrmUpdDate[0];
				n485RoleAppTypePrmUpdDate = BC00115_n485RoleAppTypePrmUpdDate[0];
				A481RoleAppTypePrmType = BC00115_A481RoleAppTypePrmType[0];
				A482RoleAppTypePrmInh = BC00115_A482RoleAppTypePrmInh[0];
				A504RoleAppTypePrmAllItems = BC00115_A504RoleAppTypePrmAllItems[0];
				A483RoleAppTypePrmCreDate = BC00115_A483RoleAppTypePrmCreDate[0];
				n483RoleAppTypePrmCreDate = BC00115_n483RoleAppTypePrmCreDate[0];
				A484RoleAppTypePrmCreUser = BC00115_A484RoleAppTypePrmCreUser[0];
				n484RoleAppTypePrmCreUser = BC00115_n484RoleAppTypePrmCreUser[0];
				A1RepId = BC00115_A1RepId[0];
				A2RoleId = BC00115_A2RoleId[0];
				A328AppTypeId = BC00115_A328AppTypeId[0];
				A169AppTypePrmId = BC00115_A169AppTypePrmId[0];
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
				// Gx_mode is held at "DSP" while the row loads, so standaloneModal applies none of
				// its "INS" defaults to the loaded values. The caller's mode is put back
				// afterwards.
				sMode90 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load1190( ) ;
				// An error raised during the load makes the row count as not found and clears the
				// non-key fields, so no half-loaded values remain.
				if ( AnyError == 1 )
				{
					RcdFound90 = 0;
					InitializeNonKey1190( ) ;
				}
				Gx_mode = sMode90;
			}
			else
			{
				RcdFound90 = 0;
				InitializeNonKey1190( ) ;
				sMode90 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode90;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Sets the mode from existence before loading: a missing key gives "INS" and an existing
		/// one gives "UPD".
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey1190( ) ;
			if ( RcdFound90 == 0 )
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
		/// CONFIRM_110 sets IsConfirmed to 1 on success and this method clears it again, so a check
		/// never leaves the object confirmed. update_Check and delete_Check delegate here, and the
		/// differences between modes come from the branches inside CONFIRM_110.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_110( ) ;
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
		/// Does nothing in "INS". In other modes it rereads the stored row through cursor 2 and
		/// compares it with the Z snapshot. Cursor 2 stays open until EndLevel1190 closes it.
		/// </summary>
		protected void CheckOptimisticConcurrency1190( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC00114 */
				pr_default.execute(2, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
				// Status 103 from cursor 2 is reported as RecordIsLocked and is not compared any
				// further.
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrm"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z486RoleAppTypePrmUpdUser, BC00114_A486RoleAppTypePrmUpdUser[0]) != 0 ) || ( Z485RoleAppTypePrmUpdDate != BC00114_A485RoleAppTypePrmUpdDate[0] ) || ( StringUtil.StrCmp(Z481RoleAppTypePrmType, BC00114_A481RoleAppTypePrmType[0]) != 0 ) || ( Z482RoleAppTypePrmInh != BC00114_A482RoleAppTypePrmInh[0] ) || ( Z504RoleAppTypePrmAllItems != BC00114_A504RoleAppTypePrmAllItems[0] ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( Z483RoleAppTypePrmCreDate != BC00114_A483RoleAppTypePrmCreDate[0] ) || ( StringUtil.StrCmp(Z484RoleAppTypePrmCreUser, BC00114_A484RoleAppTypePrmCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RoleAppTypePrm"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Runs in this order: validate references, snapshot all fields, check concurrency, stamp
		/// update user and time, insert, then process the child rows. Each step runs only while
		/// AnyError is 0.
		/// </summary>
		protected void Insert1190( )
		{
			BeforeValidate1190( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1190( ) ;
			}
			if ( AnyError == 0 )
			{
				// ZM1190(0) copies the current values into every snapshot just before the
				// concurrency check.
				ZM1190( 0) ;
				CheckOptimisticConcurrency1190( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1190( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1190( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001112 */
							pr_default.execute(10, new Object[] {n486RoleAppTypePrmUpdUser, A486RoleAppTypePrmUpdUser, n485RoleAppTypePrmUpdDate, A485RoleAppTypePrmUpdDate, A481RoleAppTypePrmType, A482RoleAppTypePrmInh, A504RoleAppTypePrmAllItems, n483RoleAppTypePrmCreDate, A483RoleAppTypePrmCreDate, n484RoleAppTypePrmCreUser, A484RoleAppTypePrmCreUser, A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
							pr_default.close(10);
							// The cache for RoleAppTypePrm is marked updated before the status is
							// checked, so it is marked even when the insert reports a duplicate.
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrm");
							// Status 1 after the insert is reported as DuplicatePrimaryKey, and
							// the child rows are then not processed.
							if ( (pr_default.getStatus(10) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Child rows are written only after the parent insert
									// succeeded, inside ProcessLevel1190, which saves and restores
									// the parent mode.
									ProcessLevel1190( ) ;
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
					// When the concurrency check fails, the stored row is reread so the fields
					// show what the database holds.
					Load1190( ) ;
				}
				EndLevel1190( ) ;
			}
			CloseExtendedTableCursors1190( ) ;
		}

		/// <summary>
		/// Unlike Insert1190, this method takes no fresh snapshot before the concurrency check. The
		/// Z fields must still hold the values from the last load, or from the SDT's _Z properties,
		/// so that changes made by others are detected.
		/// </summary>
		protected void Update1190( )
		{
			BeforeValidate1190( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1190( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1190( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1190( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1190( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001113 */
							pr_default.execute(11, new Object[] {n486RoleAppTypePrmUpdUser, A486RoleAppTypePrmUpdUser, n485RoleAppTypePrmUpdDate, A485RoleAppTypePrmUpdDate, A481RoleAppTypePrmType, A482RoleAppTypePrmInh, A504RoleAppTypePrmAllItems, n483RoleAppTypePrmCreDate, A483RoleAppTypePrmCreDate, n484RoleAppTypePrmCreUser, A484RoleAppTypePrmCreUser, A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
							pr_default.close(11);
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrm");
							// Status 103 from the update cursor is reported as RecordIsLocked. The
							// method still calls DeferredUpdate1190, and the AnyError check after
							// it selects the error branch.
							if ( (pr_default.getStatus(11) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrm"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1190( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel1190( ) ;
									if ( AnyError == 0 )
									{
										// After the child rows are saved, the parent is reloaded,
										// so the fields and Z snapshots match the database before
										// VarsToRow90 copies them back to the SDT.
										getByPrimaryKey( ) ;
										GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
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
				}
				EndLevel1190( ) ;
			}
			CloseExtendedTableCursors1190( ) ;
		}

		protected void DeferredUpdate1190( )
		{
		}

		/// <summary>
		/// Deletes the parent in "DLT" mode. The concurrency check runs first, and then the
		/// descriptive lookups and the update stamp.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate1190( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1190( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1190( ) ;
				AfterConfirm1190( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1190( ) ;
					if ( AnyError == 0 )
					{
						// Every stored property row for this parent is scanned and deleted before
						// the parent row itself is deleted through cursor 12.
						ScanKeyStart1193( ) ;
						while ( RcdFound93 != 0 )
						{
							getByPrimaryKey1193( ) ;
							Delete1193( ) ;
							ScanKeyNext1193( ) ;
						}
						ScanKeyEnd1193( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001114 */
							pr_default.execute(12, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
							pr_default.close(12);
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrm");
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
			}
			// EndLevel1190 runs in "DLT" so that it closes cursor 2, which the concurrency check
			// opened. The previous mode is restored afterwards.
			sMode90 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1190( ) ;
			Gx_mode = sMode90;
		}

		/// <summary>
		/// Resolves the permission, resource and action names for display before a delete. Unlike
		/// CheckExtendedTable1190, it checks no cursor status, so a missing reference produces no
		/// message here.
		/// </summary>
		protected void OnDeleteControls1190( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC001115 */
				pr_default.execute(13, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
				A319AppTypeResId = BC001115_A319AppTypeResId[0];
				A322AppTypeActId = BC001115_A322AppTypeActId[0];
				A355AppTypePrmName = BC001115_A355AppTypePrmName[0];
				pr_default.close(13);
				/* Using cursor BC001116 */
				pr_default.execute(14, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
				A321AppTypeResName = BC001116_A321AppTypeResName[0];
				pr_default.close(14);
				/* Using cursor BC001117 */
				pr_default.execute(15, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
				A335AppTypeActName = BC001117_A335AppTypeActName[0];
				pr_default.close(15);
			}
		}

		/// <summary>
		/// Applies the SDT's child rows in two passes. The first pass inserts, updates or deletes
		/// each row by its mode, skipping "INS" rows that were never modified. The second pass runs
		/// only if nothing failed, and it brings the collection in line with the database.
		/// </summary>
		protected void ProcessNestedLevel1193( )
		{
			nGXsfl_93_idx = 0;
			while ( nGXsfl_93_idx < bcRoleAppTypePrm.gxTpr_Property.Count )
			{
				ReadRow1193( ) ;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
				{
					if ( RcdFound93 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				if ( ! ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( nIsMod_93 == 0 ) ) )
				{
					standaloneNotModal1193( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						Gx_mode = "INS";
						Insert1193( ) ;
					}
					else
					{
						if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							Gx_mode = "DLT";
							Delete1193( ) ;
						}
						else
						{
							Gx_mode = "UPD";
							Update1193( ) ;
						}
					}
				}
				// Only the property key is written back after the first pass. Full values are
				// refreshed in the second pass.
				KeyVarsToRow93( ((SdtRoleAppTypePrm_Property)bcRoleAppTypePrm.gxTpr_Property.Item(nGXsfl_93_idx))) ;
			}
			if ( AnyError == 0 )
			{
				/* Batch update SDT rows */
				nGXsfl_93_idx = 0;
				while ( nGXsfl_93_idx < bcRoleAppTypePrm.gxTpr_Property.Count )
				{
					ReadRow1193( ) ;
					if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
					{
						if ( RcdFound93 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						// A deleted row is removed and the index is stepped back, so ReadRow1193
						// reads the same position again. For example, with 3 rows and row 2
						// deleted, the index goes from 2 to 1 and the next read at 2 is the former
						// row 3.
						bcRoleAppTypePrm.gxTpr_Property.RemoveElement(nGXsfl_93_idx);
						nGXsfl_93_idx = (short)(nGXsfl_93_idx-1);
					}
					else
					{
						// Every row that was not deleted is marked "UPD" and reloaded from the
						// database, so its values and snapshots match what was stored.
						Gx_mode = "UPD";
						getByPrimaryKey1193( ) ;
						VarsToRow93( ((SdtRoleAppTypePrm_Property)bcRoleAppTypePrm.gxTpr_Property.Item(nGXsfl_93_idx))) ;
					}
				}
			}
			// Child fields and the child counters are cleared afterwards, so no values from the
			// last row leak into a later call.
			InitAll1193( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_93 = 0;
			nIsMod_93 = 0;
			Gxremove93 = 0;
		}

		/// <summary>
		/// The parent mode is saved and put back because ProcessNestedLevel1193 sets Gx_mode per
		/// child row.
		/// </summary>
		protected void ProcessLevel1190( )
		{
			/* Save parent mode. */
			sMode90 = Gx_mode;
			ProcessNestedLevel1193( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode90;
		}

		/// <summary>
		/// Ends a parent operation. It closes the concurrency cursor, runs the completion hook, and
		/// on success sets trnEnded so AfterTrn acts. On failure it clears context.wjLoc and
		/// context.nUserReturn.
		/// </summary>
		protected void EndLevel1190( )
		{
			// Cursor 2 is opened only by CheckOptimisticConcurrency1190, which skips "INS", so it
			// is closed only outside "INS".
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(2);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete1190( ) ;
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
		/// Opens cursor 16 on the four-part key and copies the first row, including the keys and
		/// every looked-up name. The cursor stays open for ScanKeyNext1190, and only ScanKeyEnd1190
		/// closes it.
		/// </summary>
		public void ScanKeyStart1190( )
		{
			/* Scan By routine */
			/* Using cursor BC001118 */
			pr_default.execute(16, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			RcdFound90 = 0;
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound90 = 1;
				A319AppTypeResId = BC001118_A319AppTypeResId[0];
				A322AppTypeActId = BC001118_A322AppTypeActId[0];
				A355AppTypePrmName = BC001118_A355AppTypePrmName[0];
				A486RoleAppTypePrmUpdUser = BC001118_A486RoleAppTypePrmUpdUser[0];
				n486RoleAppTypePrmUpdUser = BC001118_n486RoleAppTypePrmUpdUser[0];
				A485RoleAppTypePrmUpdDate = BC001118_A485RoleAppTypePrmUpdDate[0];
				n485RoleAppTypePrmUpdDate = BC001118_n485RoleAppTypePrmUpdDate[0];
				A481RoleAppTypePrmType = BC001118_A481RoleAppTypePrmType[0];
				A482RoleAppTypePrmInh = BC001118_A482RoleAppTypePrmInh[0];
				A504RoleAppTypePrmAllItems = BC001118_A504RoleAppTypePrmAllItems[0];
				A483RoleAppTypePrmCreDate = BC001118_A483RoleAppTypePrmCreDate[0];
				n483RoleAppTypePrmCreDate = BC001118_n483RoleAppTypePrmCreDate[0];
				A484RoleAppTypePrmCreUser = BC001118_A484RoleAppTypePrmCreUser[0];
				n484RoleAppTypePrmCreUser = BC001118_n484RoleAppTypePrmCreUser[0];
				A335AppTypeActName = BC001118_A335AppTypeActName[0];
				A321AppTypeResName = BC001118_A321AppTypeResName[0];
				A1RepId = BC001118_A1RepId[0];
				A2RoleId = BC001118_A2RoleId[0];
				A328AppTypeId = BC001118_A328AppTypeId[0];
				A169AppTypePrmId = BC001118_A169AppTypePrmId[0];
			}
		}

		/// <summary>
		/// RcdFound90 is cleared before ScanKeyLoad1190, so it ends at 0 when readNext reaches
		/// status 101.
		/// </summary>
		protected void ScanKeyNext1190( )
		{
			/* Scan next routine */
			pr_default.readNext(16);
			RcdFound90 = 0;
			ScanKeyLoad1190( ) ;
		}

		/// <summary>
		/// Copies the current cursor 16 row into the fields with Gx_mode held at "DSP" and restored
		/// afterwards.
		/// </summary>
		protected void ScanKeyLoad1190( )
		{
			sMode90 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound90 = 1;
				A319AppTypeResId = BC001118_A319AppTypeResId[0];
				A322AppTypeActId = BC001118_A322AppTypeActId[0];
				A355AppTypePrmName = BC001118_A355AppTypePrmName[0];
				A486RoleAppTypePrmUpdUser = BC001118_A486RoleAppTypePrmUpdUser[0];
				n486RoleAppTypePrmUpdUser = BC001118_n486RoleAppTypePrmUpdUser[0];
				A485RoleAppTypePrmUpdDate = BC001118_A485RoleAppTypePrmUpdDate[0];
				n485RoleAppTypePrmUpdDate = BC001118_n485RoleAppTypePrmUpdDate[0];
				A481RoleAppTypePrmType = BC001118_A481RoleAppTypePrmType[0];
				A482RoleAppTypePrmInh = BC001118_A482RoleAppTypePrmInh[0];
				A504RoleAppTypePrmAllItems = BC001118_A504RoleAppTypePrmAllItems[0];
				A483RoleAppTypePrmCreDate = BC001118_A483RoleAppTypePrmCreDate[0];
				n483RoleAppTypePrmCreDate = BC001118_n483RoleAppTypePrmCreDate[0];
				A484RoleAppTypePrmCreUser = BC001118_A484RoleAppTypePrmCreUser[0];
				n484RoleAppTypePrmCreUser = BC001118_n484RoleAppTypePrmCreUser[0];
				A335AppTypeActName = BC001118_A335AppTypeActName[0];
				A321AppTypeResName = BC001118_A321AppTypeResName[0];
				A1RepId = BC001118_A1RepId[0];
				A2RoleId = BC001118_A2RoleId[0];
				A328AppTypeId = BC001118_A328AppTypeId[0];
				A169AppTypePrmId = BC001118_A169AppTypePrmId[0];
			}
			Gx_mode = sMode90;
		}

		protected void ScanKeyEnd1190( )
		{
			pr_default.close(16);
		}

		/// <summary>
		/// Stamps the update user from usergetlogin and the update time from the server clock.
		/// Insert, update and delete each call it, so every write records who last touched the row.
		/// </summary>
		protected void AfterConfirm1190( )
		{
			/* After Confirm Rules */
			GXt_char1 = A486RoleAppTypePrmUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A486RoleAppTypePrmUpdUser = GXt_char1;
			n486RoleAppTypePrmUpdUser = false;
			A485RoleAppTypePrmUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n485RoleAppTypePrmUpdDate = false;
		}

		/// <summary>
		/// BeforeInsert1190 through DisableAttributes1190 are empty. Their callers still test
		/// AnyError afterwards, so a rule added to one of them can stop the operation by setting
		/// AnyError to 1.
		/// </summary>
		protected void BeforeInsert1190( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1190( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1190( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1190( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1190( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1190( )
		{
		}

		/// <summary>
		/// Group 14 snapshots the property values and also the parent's stored columns and
		/// permission name. -14, used after a property row is read, snapshots the five key parts
		/// and the property values.
		/// </summary>
		protected void ZM1193( short GX_JID )
		{
			if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
			{
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
				Z355AppTypePrmName = A355AppTypePrmName;
				Z481RoleAppTypePrmType = A481RoleAppTypePrmType;
				Z482RoleAppTypePrmInh = A482RoleAppTypePrmInh;
				Z504RoleAppTypePrmAllItems = A504RoleAppTypePrmAllItems;
				Z483RoleAppTypePrmCreDate = A483RoleAppTypePrmCreDate;
				Z484RoleAppTypePrmCreUser = A484RoleAppTypePrmCreUser;
				Z485RoleAppTypePrmUpdDate = A485RoleAppTypePrmUpdDate;
				Z486RoleAppTypePrmUpdUser = A486RoleAppTypePrmUpdUser;
			}
			if ( GX_JID == -14 )
			{
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				Z506RoleAppTypePrmPropValue = A506RoleAppTypePrmPropValue;
				Z507RoleAppTypePrmPropCreDate = A507RoleAppTypePrmPropCreDate;
				Z508RoleAppTypePrmPropCreUser = A508RoleAppTypePrmPropCreUser;
				Z509RoleAppTypePrmPropUpdDate = A509RoleAppTypePrmPropUpdDate;
				Z510RoleAppTypePrmPropUpdUser = A510RoleAppTypePrmPropUpdUser;
				Z1RepId = A1RepId;
			}
		}

		protected void standaloneNotModal1193( )
		{
		}

		protected void standaloneModal1193( )
		{
		}

		/// <summary>
		/// Cursor 17 reads one property row by the four parent key parts plus the property id, and
		/// then snapshots it with -14 so a later concurrency check compares against these values.
		/// </summary>
		protected void Load1193( )
		{
			/* Using cursor BC001119 */
			pr_default.execute(17, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound93 = 1;
				A506RoleAppTypePrmPropValue = BC001119_A506RoleAppTypePrmPropValue[0];
				A507RoleAppTypePrmPropCreDate = BC001119_A507RoleAppTypePrmPropCreDate[0];
				A508RoleAppTypePrmPropCreUser = BC001119_A508RoleAppTypePrmPropCreUser[0];
				A509RoleAppTypePrmPropUpdDate = BC001119_A509RoleAppTypePrmPropUpdDate[0];
				A510RoleAppTypePrmPropUpdUser = BC001119_A510RoleAppTypePrmPropUpdUser[0];
				ZM1193( -14) ;
			}
			pr_default.close(17);
			OnLoadActions1193( ) ;
		}

		protected void OnLoadActions1193( )
		{
		}

		/// <summary>
		/// Both property dates must either equal DateTime.MinValue, which counts as unset, or be on
		/// or after 1753-01-01 00:00:00. For example, 1600-05-01 fails with OutOfRange, while an
		/// unset date passes.
		/// </summary>
		protected void CheckExtendedTable1193( )
		{
			// Gx_BScreen is raised only around standaloneModal1193 and then lowered again, so the
			// parent's defaulting rules still see 0 afterwards.
			Gx_BScreen = 1;
			standaloneModal1193( ) ;
			Gx_BScreen = 0;
			if ( ! ( ( DateTime.MinValue==A507RoleAppTypePrmPropCreDate ) || ( A507RoleAppTypePrmPropCreDate >= context.localUtil.YMDHMSToT( (short)(1753), (short)(1), (short)(1), (short)(0), (short)(0), (short)(0)) ) ) )
			{
				GX_msglist.addItem("Field Created is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( ( DateTime.MinValue==A509RoleAppTypePrmPropUpdDate ) || ( A509RoleAppTypePrmPropUpdDate >= context.localUtil.YMDHMSToT( (short)(1753), (short)(1), (short)(1), (short)(0), (short)(0), (short)(0)) ) ) )
			{
				GX_msglist.addItem("Field Updated is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		protected void CloseExtendedTableCursors1193( )
		{
		}

		protected void enableDisable1193( )
		{
		}

		/// <summary>
		/// Checks only whether the five-part property key exists and sets RcdFound93 to 1 or 0.
		/// </summary>
		protected void GetKey1193( )
		{
			/* Using cursor BC001120 */
			pr_default.execute(18, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
			if ( (pr_default.getStatus(18) != 101) )
			{
				RcdFound93 = 1;
			}
			else
			{
				RcdFound93 = 0;
			}
			pr_default.close(18);
		}

		/// <summary>
		/// Reloads one property row by its five-part key. The parent key parts are also copied into
		/// the Z snapshots, so the row's whole key snapshot matches the database.
		/// </summary>
		protected void getByPrimaryKey1193( )
		{
			/* Using cursor BC00113 */
			pr_default.execute(1, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM1193( 14) ;
				RcdFound93 = 1;
				// InitializeNonKey1193 clears both the A and Z property values after the group-14
				// snapshot. Load1193 below snapshots them again from the freshly read row.
				InitializeNonKey1193( ) ;
				A505RoleAppTypePrmPropId = BC00113_A505RoleAppTypePrmPropId[0];
				A506RoleAppTypePrmPropValue = BC00113_A506RoleAppTypePrmPropValue[0];
				A507RoleAppTypePrmPropCreDate = BC00113_A507RoleAppTypePrmPropCreDate[0];
				A508RoleAppTypePrmPropCreUser = BC00113_A508RoleAppTypePrmPropCreUser[0];
				A509RoleAppTypePrmPropUpdDate = BC00113_A509RoleAppTypePrmPropUpdDate[0];
				A510RoleAppTypePrmPropUpdUser = BC00113_A510RoleAppTypePrmPropUpdUser[0];
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
				Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
				sMode93 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal1193( ) ;
				Load1193( ) ;
				Gx_mode = sMode93;
			}
			else
			{
				RcdFound93 = 0;
				InitializeNonKey1193( ) ;
				sMode93 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal1193( ) ;
				Gx_mode = sMode93;
			}
			if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
			{
				DisableAttributes1193( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Does nothing in "INS". Otherwise cursor 0 rereads the property row: status 103 is
		/// reported as locked, and a missing row or any difference in the five stored values from
		/// the Z snapshot is reported as RecordWasChanged.
		/// </summary>
		protected void CheckOptimisticConcurrency1193( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC00112 */
				pr_default.execute(0, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrmProperty"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z506RoleAppTypePrmPropValue, BC00112_A506RoleAppTypePrmPropValue[0]) != 0 ) || ( Z507RoleAppTypePrmPropCreDate != BC00112_A507RoleAppTypePrmPropCreDate[0] ) || ( StringUtil.StrCmp(Z508RoleAppTypePrmPropCreUser, BC00112_A508RoleAppTypePrmPropCreUser[0]) != 0 ) || ( Z509RoleAppTypePrmPropUpdDate != BC00112_A509RoleAppTypePrmPropUpdDate[0] ) || ( StringUtil.StrCmp(Z510RoleAppTypePrmPropUpdUser, BC00112_A510RoleAppTypePrmPropUpdUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RoleAppTypePrmProperty"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Mirrors Insert1190 for one property row. It differs in three ways: there is no nested
		/// level to process, no success message, and EndLevel1193 does not set trnEnded.
		/// </summary>
		protected void Insert1193( )
		{
			BeforeValidate1193( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1193( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM1193( 0) ;
				CheckOptimisticConcurrency1193( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1193( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1193( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001121 */
							pr_default.execute(19, new Object[] {A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId, A506RoleAppTypePrmPropValue, A507RoleAppTypePrmPropCreDate, A508RoleAppTypePrmPropCreUser, A509RoleAppTypePrmPropUpdDate, A510RoleAppTypePrmPropUpdUser, A1RepId});
							pr_default.close(19);
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrmProperty");
							if ( (pr_default.getStatus(19) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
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
					Load1193( ) ;
				}
				EndLevel1193( ) ;
			}
			CloseExtendedTableCursors1193( ) ;
		}

		/// <summary>
		/// As with the parent, no fresh snapshot is taken before the concurrency check. The Z
		/// values read from the SDT row decide whether the stored row changed.
		/// </summary>
		protected void Update1193( )
		{
			BeforeValidate1193( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1193( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1193( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1193( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1193( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001122 */
							pr_default.execute(20, new Object[] {A506RoleAppTypePrmPropValue, A507RoleAppTypePrmPropCreDate, A508RoleAppTypePrmPropCreUser, A509RoleAppTypePrmPropUpdDate, A510RoleAppTypePrmPropUpdUser, A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
							pr_default.close(20);
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrmProperty");
							if ( (pr_default.getStatus(20) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrmProperty"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1193( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// A successful update rereads the row so that its fields and
									// snapshots match what was stored.
									getByPrimaryKey1193( ) ;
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
				EndLevel1193( ) ;
			}
			CloseExtendedTableCursors1193( ) ;
		}

		protected void DeferredUpdate1193( )
		{
		}

		/// <summary>
		/// Deletes one property row in "DLT" mode after a concurrency check, and restores the
		/// caller's mode at the end.
		/// </summary>
		protected void Delete1193( )
		{
			Gx_mode = "DLT";
			BeforeValidate1193( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1193( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1193( ) ;
				AfterConfirm1193( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1193( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC001123 */
						pr_default.execute(21, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
						pr_default.close(21);
						dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrmProperty");
						// The error message is added only if an earlier step already set AnyError.
						// The delete cursor's own status is not inspected.
						if ( AnyError != 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			sMode93 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1193( ) ;
			Gx_mode = sMode93;
		}

		protected void OnDeleteControls1193( )
		{
			standaloneModal1193( ) ;
		}

		/// <summary>
		/// Closes cursor 0 outside "INS" because only the property concurrency check opens it. On
		/// error it clears the same context fields as EndLevel1190.
		/// </summary>
		protected void EndLevel1193( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 22 on the four parent key parts to walk every property row of the parent,
		/// and copies the first one. The cursor stays open until ScanKeyEnd1193 closes it.
		/// </summary>
		public void ScanKeyStart1193( )
		{
			/* Using cursor BC001124 */
			pr_default.execute(22, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			RcdFound93 = 0;
			if ( (pr_default.getStatus(22) != 101) )
			{
				RcdFound93 = 1;
				A505RoleAppTypePrmPropId = BC001124_A505RoleAppTypePrmPropId[0];
				A506RoleAppTypePrmPropValue = BC001124_A506RoleAppTypePrmPropValue[0];
				A507RoleAppTypePrmPropCreDate = BC001124_A507RoleAppTypePrmPropCreDate[0];
				A508RoleAppTypePrmPropCreUser = BC001124_A508RoleAppTypePrmPropCreUser[0];
				A509RoleAppTypePrmPropUpdDate = BC001124_A509RoleAppTypePrmPropUpdDate[0];
				A510RoleAppTypePrmPropUpdUser = BC001124_A510RoleAppTypePrmPropUpdUser[0];
			}
		}

		protected void ScanKeyNext1193( )
		{
			/* Scan next routine */
			pr_default.readNext(22);
			RcdFound93 = 0;
			ScanKeyLoad1193( ) ;
		}

		/// <summary>
		/// Copies the current cursor 22 row with Gx_mode held at "DSP" and restored afterwards.
		/// RcdFound93 ends at 0 once readNext reaches status 101.
		/// </summary>
		protected void ScanKeyLoad1193( )
		{
			sMode93 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(22) != 101) )
			{
				RcdFound93 = 1;
				A505RoleAppTypePrmPropId = BC001124_A505RoleAppTypePrmPropId[0];
				A506RoleAppTypePrmPropValue = BC001124_A506RoleAppTypePrmPropValue[0];
				A507RoleAppTypePrmPropCreDate = BC001124_A507RoleAppTypePrmPropCreDate[0];
				A508RoleAppTypePrmPropCreUser = BC001124_A508RoleAppTypePrmPropCreUser[0];
				A509RoleAppTypePrmPropUpdDate = BC001124_A509RoleAppTypePrmPropUpdDate[0];
				A510RoleAppTypePrmPropUpdUser = BC001124_A510RoleAppTypePrmPropUpdUser[0];
			}
			Gx_mode = sMode93;
		}

		protected void ScanKeyEnd1193( )
		{
			pr_default.close(22);
		}

		protected void AfterConfirm1193( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert1193( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1193( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1193( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1193( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1193( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1193( )
		{
		}

		/// <summary>
		/// AddRow1190 and ReadRow1190 move the parent fields to and from the bound SDT. Reading
		/// uses forceLoad 1, so the audit fields are taken from the SDT as well.
		/// </summary>
		protected void AddRow1190( )
		{
			VarsToRow90( bcRoleAppTypePrm) ;
		}

		protected void ReadRow1190( )
		{
			RowToVars90( bcRoleAppTypePrm, 1) ;
		}

		/// <summary>
		/// Builds a new SDT row from the current property fields and adds it to the collection. The
		/// row is then set to mode "UPD" with Modified 0, matching a row just loaded from the
		/// database.
		/// </summary>
		protected void AddRow1193( )
		{
			SdtRoleAppTypePrm_Property obj93;
			obj93 = new SdtRoleAppTypePrm_Property(context);
			VarsToRow93( obj93);
			bcRoleAppTypePrm.gxTpr_Property.Add(obj93, 0);
			obj93.gxTpr_Mode = "UPD";
			obj93.gxTpr_Modified = 0;
		}

		/// <summary>
		/// The index is incremented before the item is read, so the first call after the index is
		/// set to 0 reads item 1.
		/// </summary>
		protected void ReadRow1193( )
		{
			nGXsfl_93_idx = (short)(nGXsfl_93_idx+1);
			RowToVars93( ((SdtRoleAppTypePrm_Property)bcRoleAppTypePrm.gxTpr_Property.Item(nGXsfl_93_idx)), 1) ;
		}

		/// <summary>
		/// Resets every non-key parent field to its insert default. AllItems becomes true, the
		/// creation date becomes now and the creation user comes from usergetlogin, while the
		/// update fields and looked-up names are emptied. The Z snapshots are emptied, including
		/// Z504 set to false, which differs from A504.
		/// </summary>
		protected void InitializeNonKey1190( )
		{
			A322AppTypeActId = 0;
			A319AppTypeResId = 0;
			A486RoleAppTypePrmUpdUser = "";
			n486RoleAppTypePrmUpdUser = false;
			A485RoleAppTypePrmUpdDate = DateTime.MinValue;
			n485RoleAppTypePrmUpdDate = false;
			A355AppTypePrmName = "";
			A481RoleAppTypePrmType = "";
			A482RoleAppTypePrmInh = false;
			A335AppTypeActName = "";
			A321AppTypeResName = "";
			A504RoleAppTypePrmAllItems = true;
			A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			A484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp( );
			n484RoleAppTypePrmCreUser = false;
			Z486RoleAppTypePrmUpdUser = "";
			Z485RoleAppTypePrmUpdDate = DateTime.MinValue;
			Z481RoleAppTypePrmType = "";
			Z482RoleAppTypePrmInh = false;
			Z504RoleAppTypePrmAllItems = false;
			Z483RoleAppTypePrmCreDate = DateTime.MinValue;
			Z484RoleAppTypePrmCreUser = "";
		}

		/// <summary>
		/// Clears the four key fields to 0 and then resets the non-key fields.
		/// </summary>
		protected void InitAll1190( )
		{
			A1RepId = 0;
			A2RoleId = 0;
			A328AppTypeId = 0;
			A169AppTypePrmId = 0;
			InitializeNonKey1190( ) ;
		}

		/// <summary>
		/// Copies the insert defaults held in the i-prefixed fields, which initialize sets, into
		/// the current fields and clears their n-flags.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A504RoleAppTypePrmAllItems = i504RoleAppTypePrmAllItems;
			A484RoleAppTypePrmCreUser = i484RoleAppTypePrmCreUser;
			n484RoleAppTypePrmCreUser = false;
			A483RoleAppTypePrmCreDate = i483RoleAppTypePrmCreDate;
			n483RoleAppTypePrmCreDate = false;
		}

		/// <summary>
		/// Clears the property values and their snapshots. The property id is left alone;
		/// InitAll1193 clears it as well.
		/// </summary>
		protected void InitializeNonKey1193( )
		{
			A506RoleAppTypePrmPropValue = "";
			A507RoleAppTypePrmPropCreDate = (DateTime)(DateTime.MinValue);
			A508RoleAppTypePrmPropCreUser = "";
			A509RoleAppTypePrmPropUpdDate = (DateTime)(DateTime.MinValue);
			A510RoleAppTypePrmPropUpdUser = "";
			Z506RoleAppTypePrmPropValue = "";
			Z507RoleAppTypePrmPropCreDate = (DateTime)(DateTime.MinValue);
			Z508RoleAppTypePrmPropCreUser = "";
			Z509RoleAppTypePrmPropUpdDate = (DateTime)(DateTime.MinValue);
			Z510RoleAppTypePrmPropUpdUser = "";
		}

		protected void InitAll1193( )
		{
			A505RoleAppTypePrmPropId = "";
			InitializeNonKey1193( ) ;
		}

		protected void StandaloneModalInsert1193( )
		{
		}

		/// <summary>
		/// Writes every parent field, Z snapshot and n-flag into the SDT. Each n-flag is stored as
		/// a short, 1 for true and 0 for false. Mode is written both first and last, so the SDT
		/// ends with the current Gx_mode.
		/// </summary>
		public void VarsToRow90( SdtRoleAppTypePrm obj90 )
		{
			obj90.gxTpr_Mode = Gx_mode;
			obj90.gxTpr_Roleapptypeprmupduser = A486RoleAppTypePrmUpdUser;
			obj90.gxTpr_Roleapptypeprmupddate = A485RoleAppTypePrmUpdDate;
			obj90.gxTpr_Apptypeprmname = A355AppTypePrmName;
			obj90.gxTpr_Roleapptypeprmtype = A481RoleAppTypePrmType;
			obj90.gxTpr_Roleapptypeprminh = A482RoleAppTypePrmInh;
			obj90.gxTpr_Roleapptypeprmallitems = A504RoleAppTypePrmAllItems;
			obj90.gxTpr_Roleapptypeprmcredate = A483RoleAppTypePrmCreDate;
			obj90.gxTpr_Roleapptypeprmcreuser = A484RoleAppTypePrmCreUser;
			obj90.gxTpr_Repid = A1RepId;
			obj90.gxTpr_Roleid = A2RoleId;
			obj90.gxTpr_Apptypeid = A328AppTypeId;
			obj90.gxTpr_Apptypeprmid = A169AppTypePrmId;
			obj90.gxTpr_Repid_Z = Z1RepId;
			obj90.gxTpr_Roleid_Z = Z2RoleId;
			obj90.gxTpr_Apptypeid_Z = Z328AppTypeId;
			obj90.gxTpr_Apptypeprmid_Z = Z169AppTypePrmId;
			obj90.gxTpr_Apptypeprmname_Z = Z355AppTypePrmName;
			obj90.gxTpr_Roleapptypeprmtype_Z = Z481RoleAppTypePrmType;
			obj90.gxTpr_Roleapptypeprminh_Z = Z482RoleAppTypePrmInh;
			obj90.gxTpr_Roleapptypeprmallitems_Z = Z504RoleAppTypePrmAllItems;
			obj90.gxTpr_Roleapptypeprmcredate_Z = Z483RoleAppTypePrmCreDate;
			obj90.gxTpr_Roleapptypeprmcreuser_Z = Z484RoleAppTypePrmCreUser;
			obj90.gxTpr_Roleapptypeprmupddate_Z = Z485RoleAppTypePrmUpdDate;
			obj90.gxTpr_Roleapptypeprmupduser_Z = Z486RoleAppTypePrmUpdUser;
			obj90.gxTpr_Roleapptypeprmcredate_N = (short)(Convert.ToInt16(n483RoleAppTypePrmCreDate));
			obj90.gxTpr_Roleapptypeprmcreuser_N = (short)(Convert.ToInt16(n484RoleAppTypePrmCreUser));
			obj90.gxTpr_Roleapptypeprmupddate_N = (short)(Convert.ToInt16(n485RoleAppTypePrmUpdDate));
			obj90.gxTpr_Roleapptypeprmupduser_N = (short)(Convert.ToInt16(n486RoleAppTypePrmUpdUser));
			obj90.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Writes only the four key fields into the SDT.
		/// </summary>
		public void KeyVarsToRow90( SdtRoleAppTypePrm obj90 )
		{
			obj90.gxTpr_Repid = A1RepId;
			obj90.gxTpr_Roleid = A2RoleId;
			obj90.gxTpr_Apptypeid = A328AppTypeId;
			obj90.gxTpr_Apptypeprmid = A169AppTypePrmId;
			return  ;
		}

		/// <summary>
		/// Reads the SDT into the fields. With forceLoad 1, the creation and update user and date
		/// are taken from the SDT as well. With 0 they keep their current values, though their
		/// n-flags are still read from the SDT's _N properties, where any nonzero short becomes
		/// true.
		/// </summary>
		public void RowToVars90( SdtRoleAppTypePrm obj90 ,
		                         int forceLoad )
		{
			Gx_mode = obj90.gxTpr_Mode;
			if ( forceLoad == 1 )
			{
				A486RoleAppTypePrmUpdUser = obj90.gxTpr_Roleapptypeprmupduser;
				n486RoleAppTypePrmUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A485RoleAppTypePrmUpdDate = obj90.gxTpr_Roleapptypeprmupddate;
				n485RoleAppTypePrmUpdDate = false;
			}
			A355AppTypePrmName = obj90.gxTpr_Apptypeprmname;
			A481RoleAppTypePrmType = obj90.gxTpr_Roleapptypeprmtype;
			A482RoleAppTypePrmInh = obj90.gxTpr_Roleapptypeprminh;
			A504RoleAppTypePrmAllItems = obj90.gxTpr_Roleapptypeprmallitems;
			if ( forceLoad == 1 )
			{
				A483RoleAppTypePrmCreDate = obj90.gxTpr_Roleapptypeprmcredate;
				n483RoleAppTypePrmCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A484RoleAppTypePrmCreUser = obj90.gxTpr_Roleapptypeprmcreuser;
				n484RoleAppTypePrmCreUser = false;
			}
			A1RepId = obj90.gxTpr_Repid;
			A2RoleId = obj90.gxTpr_Roleid;
			A328AppTypeId = obj90.gxTpr_Apptypeid;
			A169AppTypePrmId = obj90.gxTpr_Apptypeprmid;
			Z1RepId = obj90.gxTpr_Repid_Z;
			Z2RoleId = obj90.gxTpr_Roleid_Z;
			Z328AppTypeId = obj90.gxTpr_Apptypeid_Z;
			Z169AppTypePrmId = obj90.gxTpr_Apptypeprmid_Z;
			Z355AppTypePrmName = obj90.gxTpr_Apptypeprmname_Z;
			Z481RoleAppTypePrmType = obj90.gxTpr_Roleapptypeprmtype_Z;
			Z482RoleAppTypePrmInh = obj90.gxTpr_Roleapptypeprminh_Z;
			Z504RoleAppTypePrmAllItems = obj90.gxTpr_Roleapptypeprmallitems_Z;
			Z483RoleAppTypePrmCreDate = obj90.gxTpr_Roleapptypeprmcredate_Z;
			Z484RoleAppTypePrmCreUser = obj90.gxTpr_Roleapptypeprmcreuser_Z;
			Z485RoleAppTypePrmUpdDate = obj90.gxTpr_Roleapptypeprmupddate_Z;
			Z486RoleAppTypePrmUpdUser = obj90.gxTpr_Roleapptypeprmupduser_Z;
			n483RoleAppTypePrmCreDate = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmcredate_N));
			n484RoleAppTypePrmCreUser = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmcreuser_N));
			n485RoleAppTypePrmUpdDate = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmupddate_N));
			n486RoleAppTypePrmUpdUser = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmupduser_N));
			Gx_mode = obj90.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// Writes one property row's values, snapshots and mode back to the SDT item. Modified is
		/// taken from nIsMod_93, so the modified flag travels with the row.
		/// </summary>
		public void VarsToRow93( SdtRoleAppTypePrm_Property obj93 )
		{
			obj93.gxTpr_Mode = Gx_mode;
			obj93.gxTpr_Roleapptypeprmpropvalue = A506RoleAppTypePrmPropValue;
			obj93.gxTpr_Roleapptypeprmpropcredate = A507RoleAppTypePrmPropCreDate;
			obj93.gxTpr_Roleapptypeprmpropcreuser = A508RoleAppTypePrmPropCreUser;
			obj93.gxTpr_Roleapptypeprmpropupddate = A509RoleAppTypePrmPropUpdDate;
			obj93.gxTpr_Roleapptypeprmpropupduser = A510RoleAppTypePrmPropUpdUser;
			obj93.gxTpr_Roleapptypeprmpropid = A505RoleAppTypePrmPropId;
			obj93.gxTpr_Roleapptypeprmpropid_Z = Z505RoleAppTypePrmPropId;
			obj93.gxTpr_Roleapptypeprmpropvalue_Z = Z506RoleAppTypePrmPropValue;
			obj93.gxTpr_Roleapptypeprmpropcredate_Z = Z507RoleAppTypePrmPropCreDate;
			obj93.gxTpr_Roleapptypeprmpropcreuser_Z = Z508RoleAppTypePrmPropCreUser;
			obj93.gxTpr_Roleapptypeprmpropupddate_Z = Z509RoleAppTypePrmPropUpdDate;
			obj93.gxTpr_Roleapptypeprmpropupduser_Z = Z510RoleAppTypePrmPropUpdUser;
			obj93.gxTpr_Modified = nIsMod_93;
			return  ;
		}

		/// <summary>
		/// Writes only the property id into the SDT item.
		/// </summary>
		public void KeyVarsToRow93( SdtRoleAppTypePrm_Property obj93 )
		{
			obj93.gxTpr_Roleapptypeprmpropid = A505RoleAppTypePrmPropId;
			return  ;
		}

		/// <summary>
		/// Reads one property SDT item into the fields. The row's Mode becomes Gx_mode and its
		/// Modified flag becomes nIsMod_93, which is how the child loops decide what to do with the
		/// row.
		/// </summary>
		public void RowToVars93( SdtRoleAppTypePrm_Property obj93 ,
		                         int forceLoad )
		{
			Gx_mode = obj93.gxTpr_Mode;
			A506RoleAppTypePrmPropValue = obj93.gxTpr_Roleapptypeprmpropvalue;
			A507RoleAppTypePrmPropCreDate = obj93.gxTpr_Roleapptypeprmpropcredate;
			A508RoleAppTypePrmPropCreUser = obj93.gxTpr_Roleapptypeprmpropcreuser;
			A509RoleAppTypePrmPropUpdDate = obj93.gxTpr_Roleapptypeprmpropupddate;
			A510RoleAppTypePrmPropUpdUser = obj93.gxTpr_Roleapptypeprmpropupduser;
			A505RoleAppTypePrmPropId = obj93.gxTpr_Roleapptypeprmpropid;
			Z505RoleAppTypePrmPropId = obj93.gxTpr_Roleapptypeprmpropid_Z;
			Z506RoleAppTypePrmPropValue = obj93.gxTpr_Roleapptypeprmpropvalue_Z;
			Z507RoleAppTypePrmPropCreDate = obj93.gxTpr_Roleapptypeprmpropcredate_Z;
			Z508RoleAppTypePrmPropCreUser = obj93.gxTpr_Roleapptypeprmpropcreuser_Z;
			Z509RoleAppTypePrmPropUpdDate = obj93.gxTpr_Roleapptypeprmpropupddate_Z;
			Z510RoleAppTypePrmPropUpdUser = obj93.gxTpr_Roleapptypeprmpropupduser_Z;
			nIsMod_93 = obj93.gxTpr_Modified;
			return  ;
		}

		/// <summary>
		/// Loads the record for the key given in obj into the bound SDT, together with all of its
		/// property rows. Positions 0 to 3 must hold RepId as int and RoleId, AppTypeId and
		/// AppTypePrmId as long. Messages are collected in the object's own list, and the caller's
		/// list is put back at the end.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			A2RoleId = (long)getParm(obj,1);
			A328AppTypeId = (long)getParm(obj,2);
			A169AppTypePrmId = (long)getParm(obj,3);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey1190( ) ;
			ScanKeyStart1190( ) ;
			// With no stored row, the SDT is prepared for insert. The mode is set to "INS", the
			// role and permission references are checked, and the descriptive names are filled so
			// the caller sees them.
			if ( RcdFound90 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC001125 */
				pr_default.execute(23, new Object[] {A1RepId, A2RoleId});
				if ( (pr_default.getStatus(23) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRol'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(23);
				/* Using cursor BC001115 */
				pr_default.execute(13, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
				if ( (pr_default.getStatus(13) == 101) )
				{
					GX_msglist.addItem("No matching 'Permission'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A319AppTypeResId = BC001115_A319AppTypeResId[0];
				A322AppTypeActId = BC001115_A322AppTypeActId[0];
				A355AppTypePrmName = BC001115_A355AppTypePrmName[0];
				pr_default.close(13);
				/* Using cursor BC001116 */
				pr_default.execute(14, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Resource'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A321AppTypeResName = BC001116_A321AppTypeResName[0];
				pr_default.close(14);
				/* Using cursor BC001117 */
				pr_default.execute(15, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
				if ( (pr_default.getStatus(15) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Action'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A335AppTypeActName = BC001117_A335AppTypeActName[0];
				pr_default.close(15);
			}
			else
			{
				// A stored row sets "UPD" and snapshots the key, so a later Save finds unchanged
				// keys and updates.
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
			}
			ZM1190( -9) ;
			OnLoadActions1190( ) ;
			AddRow1190( ) ;
			// The child collection is cleared before any reload, so rows from an earlier load
			// never mix with the current ones.
			bcRoleAppTypePrm.gxTpr_Property.ClearCollection();
			if ( RcdFound90 == 1 )
			{
				ScanKeyStart1193( ) ;
				nGXsfl_93_idx = 1;
				// Each stored property row is snapshotted and added to the SDT as an unmodified
				// "UPD" row. Child rows are loaded only when the parent exists.
				while ( RcdFound93 != 0 )
				{
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z328AppTypeId = A328AppTypeId;
					Z169AppTypePrmId = A169AppTypePrmId;
					Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
					ZM1193( -14) ;
					OnLoadActions1193( ) ;
					nRcdExists_93 = 1;
					nIsMod_93 = 0;
					AddRow1193( ) ;
					nGXsfl_93_idx = (short)(nGXsfl_93_idx+1);
					ScanKeyNext1193( ) ;
				}
				ScanKeyEnd1193( ) ;
			}
			ScanKeyEnd1190( ) ;
			// A missing key is still reported as PrimaryKeyNotFound, even though the SDT has been
			// filled in "INS" mode.
			if ( RcdFound90 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, but takes the key from the SDT instead of from arguments.
		/// </summary>
		public void Load( )
		{
			// Unlike LoadKey, this method does not call InitializeNonKey1190. Non-key values come
			// from the SDT with forceLoad 0, and the scan overwrites them only when the row
			// exists.
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars90( bcRoleAppTypePrm, 0) ;
			ScanKeyStart1190( ) ;
			if ( RcdFound90 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC001125 */
				pr_default.execute(23, new Object[] {A1RepId, A2RoleId});
				if ( (pr_default.getStatus(23) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRol'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(23);
				/* Using cursor BC001115 */
				pr_default.execute(13, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
				if ( (pr_default.getStatus(13) == 101) )
				{
					GX_msglist.addItem("No matching 'Permission'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A319AppTypeResId = BC001115_A319AppTypeResId[0];
				A322AppTypeActId = BC001115_A322AppTypeActId[0];
				A355AppTypePrmName = BC001115_A355AppTypePrmName[0];
				pr_default.close(13);
				/* Using cursor BC001116 */
				pr_default.execute(14, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Type Resource'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A321AppTypeResName = BC001116_A321AppTypeResName[0];
				pr_default.close(14);
				/* Using cursor BC001117 */
				pr_default.execute(15, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
				if ( (pr_default.getStatus(15) == 101) )
				{
					GX_msglist.addItem("No matching 'Application Action'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				A335AppTypeActName = BC001117_A335AppTypeActName[0];
				pr_default.close(15);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
			}
			ZM1190( -9) ;
			OnLoadActions1190( ) ;
			AddRow1190( ) ;
			bcRoleAppTypePrm.gxTpr_Property.ClearCollection();
			if ( RcdFound90 == 1 )
			{
				ScanKeyStart1193( ) ;
				nGXsfl_93_idx = 1;
				while ( RcdFound93 != 0 )
				{
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z328AppTypeId = A328AppTypeId;
					Z169AppTypePrmId = A169AppTypePrmId;
					Z505RoleAppTypePrmPropId = A505RoleAppTypePrmPropId;
					ZM1193( -14) ;
					OnLoadActions1193( ) ;
					nRcdExists_93 = 1;
					nIsMod_93 = 0;
					AddRow1193( ) ;
					nGXsfl_93_idx = (short)(nGXsfl_93_idx+1);
					ScanKeyNext1193( ) ;
				}
				ScanKeyEnd1193( ) ;
			}
			ScanKeyEnd1190( ) ;
			if ( RcdFound90 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Writes the bound SDT to the database in insert, update or delete mode. The stored
		/// existence and the key snapshot together decide which one. Afterwards the fields, with
		/// the new mode and snapshots, are copied back into the SDT, and the caller's message list
		/// is restored.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			// forceLoad 0 leaves the audit fields from the SDT unread. AfterConfirm1190 stamps the
			// update user and date during the write in any case.
			RowToVars90( bcRoleAppTypePrm, 0) ;
			nKeyPressed = 1;
			GetKey1190( ) ;
			// In "INS" the method inserts without further checks. An existing key is caught by the
			// insert cursor's status and reported as DuplicatePrimaryKey.
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert1190( ) ;
			}
			else
			{
				if ( RcdFound90 == 1 )
				{
					// A key that differs from its snapshot while the stored row exists is rejected
					// with GXM_getbeforeupd, and the key fields are reset to the snapshot. For
					// example, an SDT loaded as (1,5,7,9) whose RoleId was changed to 6 fails here
					// if the row (1,6,7,9) exists.
					if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
					{
						A1RepId = Z1RepId;
						A2RoleId = Z2RoleId;
						A328AppTypeId = Z328AppTypeId;
						A169AppTypePrmId = Z169AppTypePrmId;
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
						Update1190( ) ;
					}
				}
				else
				{
					// No stored row and "DLT" is an error, since there is nothing to delete.
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
					{
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							Insert1190( ) ;
						}
					}
					else
					{
						// No stored row with an unchanged key means the row was removed since it
						// was loaded. "UPD" reports GXM_recdeleted, and any other mode inserts it
						// again.
						if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
						{
							GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
							AnyError = 1;
						}
						else
						{
							Gx_mode = "INS";
							Insert1190( ) ;
						}
					}
				}
			}
			// AfterTrn switches a successful insert to "UPD" before VarsToRow90 copies the mode
			// and key snapshots back into the SDT.
			AfterTrn( ) ;
			VarsToRow90( bcRoleAppTypePrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Makes the same decisions as Save but calls only the *_Check methods, which confirm
		/// without writing. It ends by closing its cursors and rolling back the RoleAppTypePrm_BC
		/// datastores, so the check leaves no pending database change.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars90( bcRoleAppTypePrm, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey1190( ) ;
			if ( RcdFound90 == 1 )
			{
				// An insert of a key that already exists is reported as DuplicatePrimaryKey before
				// any validation runs.
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
				{
					A1RepId = Z1RepId;
					A2RoleId = Z2RoleId;
					A328AppTypeId = Z328AppTypeId;
					A169AppTypePrmId = Z169AppTypePrmId;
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
				// When the stored row is missing, a changed key is confirmed as a new insert,
				// while an unchanged key in "UPD" is reported as deleted.
				if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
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
			pr_default.close(3);
			pr_default.close(1);
			pr_default.close(23);
			pr_default.close(13);
			pr_default.close(14);
			pr_default.close(15);
			context.RollbackDataStores("RoleAppTypePrm_BC");
			VarsToRow90( bcRoleAppTypePrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 if the last operation set AnyError and 0 otherwise. Details are available from
		/// GetMessages.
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
		/// Returns the private list that Load, LoadKey, Save and Check clear at the start and fill
		/// during the call.
		/// </summary>
		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst;
		}

		/// <summary>
		/// Takes the mode from the SDT and overwrites Gx_mode with it, so the SDT's mode wins over
		/// any internal one.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcRoleAppTypePrm.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcRoleAppTypePrm.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Binds a new SDT only if it differs from the current one. An empty Mode in the SDT
		/// becomes "INS" in either case.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			if ( sdt != bcRoleAppTypePrm )
			{
				bcRoleAppTypePrm = (SdtRoleAppTypePrm)(sdt);
				if ( StringUtil.StrCmp(bcRoleAppTypePrm.gxTpr_Mode, "") == 0 )
				{
					bcRoleAppTypePrm.gxTpr_Mode = "INS";
				}
				// When sdtToBc is 1, the current fields are written into the newly bound SDT.
				// Otherwise the SDT is read into the fields with forceLoad 1.
				if ( sdtToBc == 1 )
				{
					VarsToRow90( bcRoleAppTypePrm) ;
				}
				else
				{
					RowToVars90( bcRoleAppTypePrm, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcRoleAppTypePrm.gxTpr_Mode, "") == 0 )
				{
					bcRoleAppTypePrm.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Rereads every SDT field, including the audit fields, into the object with forceLoad 1.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars90( bcRoleAppTypePrm, 1) ;
			return  ;
		}

		public SdtRoleAppTypePrm RoleAppTypePrm_BC
		{
			get {
				return bcRoleAppTypePrm ;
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
		/// Flushes output and closes the lookup and load cursors. The context's connections are
		/// closed only when this object created that context itself.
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

		/// <summary>
		/// Closes the cursors that Check and LoadKey can leave open. Closing a cursor that is not
		/// open is expected to be harmless here, since Check closes cursors unconditionally.
		/// </summary>
		protected void CloseOpenCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
			pr_default.close(23);
			pr_default.close(13);
			pr_default.close(14);
			pr_default.close(15);
		}

		/// <summary>
		/// Resets every field and creates the one-element result buffers before pr_default binds
		/// them. It then applies the insert defaults and runs the start hooks, so a fresh object
		/// starts in a clean "INS"-ready state.
		/// </summary>
		public override void initialize( )
		{
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			sMode90 = "";
			scmdbuf = "";
			Z486RoleAppTypePrmUpdUser = "";
			A486RoleAppTypePrmUpdUser = "";
			Z485RoleAppTypePrmUpdDate = DateTime.MinValue;
			A485RoleAppTypePrmUpdDate = DateTime.MinValue;
			Z481RoleAppTypePrmType = "";
			A481RoleAppTypePrmType = "";
			Z483RoleAppTypePrmCreDate = DateTime.MinValue;
			A483RoleAppTypePrmCreDate = DateTime.MinValue;
			Z484RoleAppTypePrmCreUser = "";
			A484RoleAppTypePrmCreUser = "";
			Z505RoleAppTypePrmPropId = "";
			A505RoleAppTypePrmPropId = "";
			Z506RoleAppTypePrmPropValue = "";
			A506RoleAppTypePrmPropValue = "";
			Z507RoleAppTypePrmPropCreDate = (DateTime)(DateTime.MinValue);
			A507RoleAppTypePrmPropCreDate = (DateTime)(DateTime.MinValue);
			Z508RoleAppTypePrmPropCreUser = "";
			A508RoleAppTypePrmPropCreUser = "";
			Z509RoleAppTypePrmPropUpdDate = (DateTime)(DateTime.MinValue);
			A509RoleAppTypePrmPropUpdDate = (DateTime)(DateTime.MinValue);
			Z510RoleAppTypePrmPropUpdUser = "";
			A510RoleAppTypePrmPropUpdUser = "";
			Z355AppTypePrmName = "";
			A355AppTypePrmName = "";
			Z321AppTypeResName = "";
			A321AppTypeResName = "";
			Z335AppTypeActName = "";
			A335AppTypeActName = "";
			BC001110_A319AppTypeResId = new long[1] ;
			BC001110_A322AppTypeActId = new long[1] ;
			BC001110_A355AppTypePrmName = new string[] {""} ;
			BC001110_A486RoleAppTypePrmUpdUser = new string[] {""} ;
			BC001110_n486RoleAppTypePrmUpdUser = new bool[] {false} ;
			BC001110_A485RoleAppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001110_n485RoleAppTypePrmUpdDate = new bool[] {false} ;
			BC001110_A481RoleAppTypePrmType = new string[] {""} ;
			BC001110_A482RoleAppTypePrmInh = new bool[] {false} ;
			BC001110_A504RoleAppTypePrmAllItems = new bool[] {false} ;
			BC001110_A483RoleAppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001110_n483RoleAppTypePrmCreDate = new bool[] {false} ;
			BC001110_A484RoleAppTypePrmCreUser = new string[] {""} ;
			BC001110_n484RoleAppTypePrmCreUser = new bool[] {false} ;
			BC001110_A335AppTypeActName = new string[] {""} ;
			BC001110_A321AppTypeResName = new string[] {""} ;
			BC001110_A1RepId = new int[1] ;
			BC001110_A2RoleId = new long[1] ;
			BC001110_A328AppTypeId = new long[1] ;
			BC001110_A169AppTypePrmId = new long[1] ;
			BC00116_A1RepId = new int[1] ;
			BC00117_A319AppTypeResId = new long[1] ;
			BC00117_A322AppTypeActId = new long[1] ;
			BC00117_A355AppTypePrmName = new string[] {""} ;
			BC00118_A321AppTypeResName = new string[] {""} ;
			BC00119_A335AppTypeActName = new string[] {""} ;
			BC001111_A1RepId = new int[1] ;
			BC001111_A2RoleId = new long[1] ;
			BC001111_A328AppTypeId = new long[1] ;
			BC001111_A169AppTypePrmId = new long[1] ;
			BC00115_A486RoleAppTypePrmUpdUser = new string[] {""} ;
			BC00115_n486RoleAppTypePrmUpdUser = new bool[] {false} ;
			BC00115_A485RoleAppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00115_n485RoleAppTypePrmUpdDate = new bool[] {false} ;
			BC00115_A481RoleAppTypePrmType = new string[] {""} ;
			BC00115_A482RoleAppTypePrmInh = new bool[] {false} ;
			BC00115_A504RoleAppTypePrmAllItems = new bool[] {false} ;
			BC00115_A483RoleAppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00115_n483RoleAppTypePrmCreDate = new bool[] {false} ;
			BC00115_A484RoleAppTypePrmCreUser = new string[] {""} ;
			BC00115_n484RoleAppTypePrmCreUser = new bool[] {false} ;
			BC00115_A1RepId = new int[1] ;
			BC00115_A2RoleId = new long[1] ;
			BC00115_A328AppTypeId = new long[1] ;
			BC00115_A169AppTypePrmId = new long[1] ;
			BC00114_A486RoleAppTypePrmUpdUser = new string[] {""} ;
			BC00114_n486RoleAppTypePrmUpdUser = new bool[] {false} ;
			BC00114_A485RoleAppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00114_n485RoleAppTypePrmUpdDate = new bool[] {false} ;
			BC00114_A481RoleAppTypePrmType = new string[] {""} ;
			BC00114_A482RoleAppTypePrmInh = new bool[] {false} ;
			BC00114_A504RoleAppTypePrmAllItems = new bool[] {false} ;
			BC00114_A483RoleAppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00114_n483RoleAppTypePrmCreDate = new bool[] {false} ;
			BC00114_A484RoleAppTypePrmCreUser = new string[] {""} ;
			BC00114_n484RoleAppTypePrmCreUser = new bool[] {false} ;
			BC00114_A1RepId = new int[1] ;
			BC00114_A2RoleId = new long[1] ;
			BC00114_A328AppTypeId = new long[1] ;
			BC00114_A169AppTypePrmId = new long[1] ;
			BC001115_A319AppTypeResId = new long[1] ;
			BC001115_A322AppTypeActId = new long[1] ;
			BC001115_A355AppTypePrmName = new string[] {""} ;
			BC001116_A321AppTypeResName = new string[] {""} ;
			BC001117_A335AppTypeActName = new string[] {""} ;
			BC001118_A319AppTypeResId = new long[1] ;
			BC001118_A322AppTypeActId = new long[1] ;
			BC001118_A355AppTypePrmName = new string[] {""} ;
			BC001118_A486RoleAppTypePrmUpdUser = new string[] {""} ;
			BC001118_n486RoleAppTypePrmUpdUser = new bool[] {false} ;
			BC001118_A485RoleAppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001118_n485RoleAppTypePrmUpdDate = new bool[] {false} ;
			BC001118_A481RoleAppTypePrmType = new string[] {""} ;
			BC001118_A482RoleAppTypePrmInh = new bool[] {false} ;
			BC001118_A504RoleAppTypePrmAllItems = new bool[] {false} ;
			BC001118_A483RoleAppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001118_n483RoleAppTypePrmCreDate = new bool[] {false} ;
			BC001118_A484RoleAppTypePrmCreUser = new string[] {""} ;
			BC001118_n484RoleAppTypePrmCreUser = new bool[] {false} ;
			BC001118_A335AppTypeActName = new string[] {""} ;
			BC001118_A321AppTypeResName = new string[] {""} ;
			BC001118_A1RepId = new int[1] ;
			BC001118_A2RoleId = new long[1] ;
			BC001118_A328AppTypeId = new long[1] ;
			BC001118_A169AppTypePrmId = new long[1] ;
			GXt_char1 = "";
			BC001119_A2RoleId = new long[1] ;
			BC001119_A328AppTypeId = new long[1] ;
			BC001119_A169AppTypePrmId = new long[1] ;
			BC001119_A505RoleAppTypePrmPropId = new string[] {""} ;
			BC001119_A506RoleAppTypePrmPropValue = new string[] {""} ;
			BC001119_A507RoleAppTypePrmPropCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001119_A508RoleAppTypePrmPropCreUser = new string[] {""} ;
			BC001119_A509RoleAppTypePrmPropUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001119_A510RoleAppTypePrmPropUpdUser = new string[] {""} ;
			BC001119_A1RepId = new int[1] ;
			BC001120_A1RepId = new int[1] ;
			BC001120_A2RoleId = new long[1] ;
			BC001120_A328AppTypeId = new long[1] ;
			BC001120_A169AppTypePrmId = new long[1] ;
			BC001120_A505RoleAppTypePrmPropId = new string[] {""} ;
			BC00113_A2RoleId = new long[1] ;
			BC00113_A328AppTypeId = new long[1] ;
			BC00113_A169AppTypePrmId = new long[1] ;
			BC00113_A505RoleAppTypePrmPropId = new string[] {""} ;
			BC00113_A506RoleAppTypePrmPropValue = new string[] {""} ;
			BC00113_A507RoleAppTypePrmPropCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00113_A508RoleAppTypePrmPropCreUser = new string[] {""} ;
			BC00113_A509RoleAppTypePrmPropUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00113_A510RoleAppTypePrmPropUpdUser = new string[] {""} ;
			BC00113_A1RepId = new int[1] ;
			sMode93 = "";
			BC00112_A2RoleId = new long[1] ;
			BC00112_A328AppTypeId = new long[1] ;
			BC00112_A169AppTypePrmId = new long[1] ;
			BC00112_A505RoleAppTypePrmPropId = new string[] {""} ;
			BC00112_A506RoleAppTypePrmPropValue = new string[] {""} ;
			BC00112_A507RoleAppTypePrmPropCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00112_A508RoleAppTypePrmPropCreUser = new string[] {""} ;
			BC00112_A509RoleAppTypePrmPropUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00112_A510RoleAppTypePrmPropUpdUser = new string[] {""} ;
			BC00112_A1RepId = new int[1] ;
			BC001124_A2RoleId = new long[1] ;
			BC001124_A328AppTypeId = new long[1] ;
			BC001124_A169AppTypePrmId = new long[1] ;
			BC001124_A505RoleAppTypePrmPropId = new string[] {""} ;
			BC001124_A506RoleAppTypePrmPropValue = new string[] {""} ;
			BC001124_A507RoleAppTypePrmPropCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001124_A508RoleAppTypePrmPropCreUser = new string[] {""} ;
			BC001124_A509RoleAppTypePrmPropUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001124_A510RoleAppTypePrmPropUpdUser = new string[] {""} ;
			BC001124_A1RepId = new int[1] ;
			i484RoleAppTypePrmCreUser = "";
			i483RoleAppTypePrmCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			BC001125_A1RepId = new int[1] ;
			// Slot n of this buffer table receives the results of pr_default.execute(n). For
			// example, slot 8 holds the BC001110 buffers that Load1190 reads. The slots must stay
			// in cursor-number order, and the empty slots belong to the write cursors 10 to 12 and
			// 19 to 21.
			pr_default = new DataStoreProvider(context, new roleapptypeprm_bc__default(),
				new Object[][] {
					new Object[] {
					BC00112_A2RoleId, BC00112_A328AppTypeId, BC00112_A169AppTypePrmId, BC00112_A505RoleAppTypePrmPropId, BC00112_A506RoleAppTypePrmPropValue, BC00112_A507RoleAppTypePrmPropCreDate, BC00112_A508RoleAppTypePrmPropCreUser, BC00112_A509RoleAppTypePrmPropUpdDate, BC00112_A510RoleAppTypePrmPropUpdUser, BC00112_A1RepId
					}
					, new Object[] {
					BC00113_A2RoleId, BC00113_A328AppTypeId, BC00113_A169AppTypePrmId, BC00113_A505RoleAppTypePrmPropId, BC00113_A506RoleAppTypePrmPropValue, BC00113_A507RoleAppTypePrmPropCreDate, BC00113_A508RoleAppTypePrmPropCreUser, BC00113_A509RoleAppTypePrmPropUpdDate, BC00113_A510RoleAppTypePrmPropUpdUser, BC00113_A1RepId
					}
					, new Object[] {
					BC00114_A486RoleAppTypePrmUpdUser, BC00114_n486RoleAppTypePrmUpdUser, BC00114_A485RoleAppTypePrmUpdDate, BC00114_n485RoleAppTypePrmUpdDate, BC00114_A481RoleAppTypePrmType, BC00114_A482RoleAppTypePrmInh, BC00114_A504RoleAppTypePrmAllItems, BC00114_A483RoleAppTypePrmCreDate, BC00114_n483RoleAppTypePrmCreDate, BC00114_A484RoleAppTypePrmCreUser,
					BC00114_n484RoleAppTypePrmCreUser, BC00114_A1RepId, BC00114_A2RoleId, BC00114_A328AppTypeId, BC00114_A169AppTypePrmId
					}
					, new Object[] {
					BC00115_A486RoleAppTypePrmUpdUser, BC00115_n486RoleAppTypePrmUpdUser, BC00115_A485RoleAppTypePrmUpdDate, BC00115_n485RoleAppTypePrmUpdDate, BC00115_A481RoleAppTypePrmType, BC00115_A482RoleAppTypePrmInh, BC00115_A504RoleAppTypePrmAllItems, BC00115_A483RoleAppTypePrmCreDate, BC00115_n483RoleAppTypePrmCreDate, BC00115_A484RoleAppTypePrmCreUser,
					BC00115_n484RoleAppTypePrmCreUser, BC00115_A1RepId, BC00115_A2RoleId, BC00115_A328AppTypeId, BC00115_A169AppTypePrmId
					}
					, new Object[] {
					BC00116_A1RepId
					}
					, new Object[] {
					BC00117_A319AppTypeResId, BC00117_A322AppTypeActId, BC00117_A355AppTypePrmName
					}
					, new Object[] {
					BC00118_A321AppTypeResName
					}
					, new Object[] {
					BC00119_A335AppTypeActName
					}
					, new Object[] {
					BC001110_A319AppTypeResId, BC001110_A322AppTypeActId, BC001110_A355AppTypePrmName, BC001110_A486RoleAppTypePrmUpdUser, BC001110_n486RoleAppTypePrmUpdUser, BC001110_A485RoleAppTypePrmUpdDate, BC001110_n485RoleAppTypePrmUpdDate, BC001110_A481RoleAppTypePrmType, BC001110_A482RoleAppTypePrmInh, BC001110_A504RoleAppTypePrmAllItems,
					BC001110_A483RoleAppTypePrmCreDate, BC001110_n483RoleAppTypePrmCreDate, BC001110_A484RoleAppTypePrmCreUser, BC001110_n484RoleAppTypePrmCreUser, BC001110_A335AppTypeActName, BC001110_A321AppTypeResName, BC001110_A1RepId, BC001110_A2RoleId, BC001110_A328AppTypeId, BC001110_A169AppTypePrmId
					}
					, new Object[] {
					BC001111_A1RepId, BC001111_A2RoleId, BC001111_A328AppTypeId, BC001111_A169AppTypePrmId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001115_A319AppTypeResId, BC001115_A322AppTypeActId, BC001115_A355AppTypePrmName
					}
					, new Object[] {
					BC001116_A321AppTypeResName
					}
					, new Object[] {
					BC001117_A335AppTypeActName
					}
					, new Object[] {
					BC001118_A319AppTypeResId, BC001118_A322AppTypeActId, BC001118_A355AppTypePrmName, BC001118_A486RoleAppTypePrmUpdUser, BC001118_n486RoleAppTypePrmUpdUser, BC001118_A485RoleAppTypePrmUpdDate, BC001118_n485RoleAppTypePrmUpdDate, BC001118_A481RoleAppTypePrmType, BC001118_A482RoleAppTypePrmInh, BC001118_A504RoleAppTypePrmAllItems,
					BC001118_A483RoleAppTypePrmCreDate, BC001118_n483RoleAppTypePrmCreDate, BC001118_A484RoleAppTypePrmCreUser, BC001118_n484RoleAppTypePrmCreUser, BC001118_A335AppTypeActName, BC001118_A321AppTypeResName, BC001118_A1RepId, BC001118_A2RoleId, BC001118_A328AppTypeId, BC001118_A169AppTypePrmId
					}
					, new Object[] {
					BC001119_A2RoleId, BC001119_A328AppTypeId, BC001119_A169AppTypePrmId, BC001119_A505RoleAppTypePrmPropId, BC001119_A506RoleAppTypePrmPropValue, BC001119_A507RoleAppTypePrmPropCreDate, BC001119_A508RoleAppTypePrmPropCreUser, BC001119_A509RoleAppTypePrmPropUpdDate, BC001119_A510RoleAppTypePrmPropUpdUser, BC001119_A1RepId
					}
					, new Object[] {
					BC001120_A1RepId, BC001120_A2RoleId, BC001120_A328AppTypeId, BC001120_A169AppTypePrmId, BC001120_A505RoleAppTypePrmPropId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001124_A2RoleId, BC001124_A328AppTypeId, BC001124_A169AppTypePrmId, BC001124_A505RoleAppTypePrmPropId, BC001124_A506RoleAppTypePrmPropValue, BC001124_A507RoleAppTypePrmPropCreDate, BC001124_A508RoleAppTypePrmPropCreUser, BC001124_A509RoleAppTypePrmPropUpdDate, BC001124_A510RoleAppTypePrmPropUpdUser, BC001124_A1RepId
					}
					, new Object[] {
					BC001125_A1RepId
					}
				}
			);
			// The A, Z and i copies of AllItems, creation date and creation user all start at the
			// insert defaults. The i copies are the ones StandaloneModalInsert restores later.
			// usergetlogin runs separately for each copy, and the server clock is read separately
			// for each date.
			Z504RoleAppTypePrmAllItems = true;
			A504RoleAppTypePrmAllItems = true;
			i504RoleAppTypePrmAllItems = true;
			Z483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			i483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			Z484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp( );
			n484RoleAppTypePrmCreUser = false;
			A484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp( );
			n484RoleAppTypePrmCreUser = false;
			i484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp( );
			n484RoleAppTypePrmCreUser = false;
			// INITTRN and E12112 have empty bodies. standaloneNotModal sets Gx_BScreen to 0, which
			// enables the insert defaults in standaloneModal.
			INITTRN( ) ;
			/* Execute Start event if defined. */
			/* Execute user event: E12112 */
			E12112 ();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Set to 1 by a successful confirmation and at the start of Save, and cleared by
		/// insert_Check and Check.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// The error flag for the whole operation. Each public call resets it to 0, every check
		/// sets it to 1, and almost every step runs only while it is 0.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		/// <summary>
		/// The Modified flag of the child row being processed, read from and written back to the
		/// SDT item. An "INS" row with 0 is skipped by both child loops.
		/// </summary>
		private short nIsMod_93 ;
		/// <summary>
		/// 1 if the last property lookup or scan found a row, otherwise 0. It also decides the mode
		/// of child rows whose mode is empty.
		/// </summary>
		private short RcdFound93 ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 if the last parent lookup, load or scan found a row, otherwise 0.
		/// </summary>
		private short RcdFound90 ;
		private short nRcdExists_93 ;
		private short Gxremove93 ;
		/// <summary>
		/// Set to 1 by EndLevel1190 on success and cleared by AfterTrn, which uses it to run its
		/// work only once.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Z-prefixed key fields hold the key as last loaded. Save and Check compare them with the
		/// A-prefixed key to detect that the caller changed the key.
		/// </summary>
		private int Z1RepId ;
		private int A1RepId ;
		private long Z2RoleId ;
		private long A2RoleId ;
		private long Z328AppTypeId ;
		private long A328AppTypeId ;
		private long Z169AppTypePrmId ;
		private long A169AppTypePrmId ;
		private long Z319AppTypeResId ;
		private long A319AppTypeResId ;
		private long Z322AppTypeActId ;
		private long A322AppTypeActId ;
		/// <summary>
		/// The index into the SDT's Property collection, which is read as 1-based. ReadRow1193
		/// increments it before each read.
		/// </summary>
		private short nGXsfl_93_idx=1 ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// The current mode string, "INS", "UPD", "DLT", "DSP" or empty. It moves between the
		/// object and the SDT's Mode property and selects nearly every branch.
		/// </summary>
		private string Gx_mode ;
		/// <summary>
		/// Holds the parent mode while child processing or a load changes Gx_mode. sMode93 does the
		/// same for single property rows.
		/// </summary>
		private string sMode90 ;
		private string Z481RoleAppTypePrmType ;
		private string A481RoleAppTypePrmType ;
		private string Z505RoleAppTypePrmPropId ;
		private string A505RoleAppTypePrmPropId ;
		private string Z355AppTypePrmName ;
		private string A355AppTypePrmName ;
		private string Z321AppTypeResName ;
		private string A321AppTypeResName ;
		private string Z335AppTypeActName ;
		private string A335AppTypeActName ;
		private string GXt_char1 ;
		private string sMode93 ;
		private DateTime Z485RoleAppTypePrmUpdDate ;
		private DateTime A485RoleAppTypePrmUpdDate ;
		private DateTime Z483RoleAppTypePrmCreDate ;
		private DateTime A483RoleAppTypePrmCreDate ;
		private DateTime Z507RoleAppTypePrmPropCreDate ;
		private DateTime A507RoleAppTypePrmPropCreDate ;
		private DateTime Z509RoleAppTypePrmPropUpdDate ;
		private DateTime A509RoleAppTypePrmPropUpdDate ;
		/// <summary>
		/// The i-prefixed fields keep the insert defaults set in initialize, for
		/// StandaloneModalInsert to restore.
		/// </summary>
		private DateTime i483RoleAppTypePrmCreDate ;
		private bool Z482RoleAppTypePrmInh ;
		private bool A482RoleAppTypePrmInh ;
		private bool Z504RoleAppTypePrmAllItems ;
		private bool A504RoleAppTypePrmAllItems ;
		/// <summary>
		/// The n-prefixed flags travel with nullable parent columns: they are passed beside each
		/// value to the write cursors and mapped to the SDT's _N properties as 0 or 1.
		/// </summary>
		private bool n484RoleAppTypePrmCreUser ;
		private bool n483RoleAppTypePrmCreDate ;
		private bool n486RoleAppTypePrmUpdUser ;
		private bool n485RoleAppTypePrmUpdDate ;
		/// <summary>
		/// Records that one of the first five stored columns differed in
		/// CheckOptimisticConcurrency1190, before the creation columns are compared as well.
		/// </summary>
		private bool Gx_longc ;
		private bool i504RoleAppTypePrmAllItems ;
		private string Z486RoleAppTypePrmUpdUser ;
		private string A486RoleAppTypePrmUpdUser ;
		private string Z484RoleAppTypePrmCreUser ;
		private string A484RoleAppTypePrmCreUser ;
		private string Z506RoleAppTypePrmPropValue ;
		private string A506RoleAppTypePrmPropValue ;
		private string Z508RoleAppTypePrmPropCreUser ;
		private string A508RoleAppTypePrmPropCreUser ;
		private string Z510RoleAppTypePrmPropUpdUser ;
		private string A510RoleAppTypePrmPropUpdUser ;
		private string i484RoleAppTypePrmCreUser ;
		/// <summary>
		/// The SDT this object reads from and writes to. It is set through SetSDT, and every load,
		/// save and check works on it.
		/// </summary>
		private SdtRoleAppTypePrm bcRoleAppTypePrm ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs the numbered cursors and fills the buffers that initialize bound to each cursor
		/// slot.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element result buffers. Each BCnnnn group holds the values of the current row from
		/// the cursor bound at its slot, and callers copy them out at index 0 after each execute or
		/// readNext.
		/// </summary>
		private long[] BC001110_A319AppTypeResId ;
		private long[] BC001110_A322AppTypeActId ;
		private string[] BC001110_A355AppTypePrmName ;
		private string[] BC001110_A486RoleAppTypePrmUpdUser ;
		private bool[] BC001110_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC001110_A485RoleAppTypePrmUpdDate ;
		private bool[] BC001110_n485RoleAppTypePrmUpdDate ;
		private string[] BC001110_A481RoleAppTypePrmType ;
		private bool[] BC001110_A482RoleAppTypePrmInh ;
		private bool[] BC001110_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC001110_A483RoleAppTypePrmCreDate ;
		private bool[] BC001110_n483RoleAppTypePrmCreDate ;
		private string[] BC001110_A484RoleAppTypePrmCreUser ;
		private bool[] BC001110_n484RoleAppTypePrmCreUser ;
		private string[] BC001110_A335AppTypeActName ;
		private string[] BC001110_A321AppTypeResName ;
		private int[] BC001110_A1RepId ;
		private long[] BC001110_A2RoleId ;
		private long[] BC001110_A328AppTypeId ;
		private long[] BC001110_A169AppTypePrmId ;
		private int[] BC00116_A1RepId ;
		private long[] BC00117_A319AppTypeResId ;
		private long[] BC00117_A322AppTypeActId ;
		private string[] BC00117_A355AppTypePrmName ;
		private string[] BC00118_A321AppTypeResName ;
		private string[] BC00119_A335AppTypeActName ;
		private int[] BC001111_A1RepId ;
		private long[] BC001111_A2RoleId ;
		private long[] BC001111_A328AppTypeId ;
		private long[] BC001111_A169AppTypePrmId ;
		private string[] BC00115_A486RoleAppTypePrmUpdUser ;
		private bool[] BC00115_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC00115_A485RoleAppTypePrmUpdDate ;
		private bool[] BC00115_n485RoleAppTypePrmUpdDate ;
		private string[] BC00115_A481RoleAppTypePrmType ;
		private bool[] BC00115_A482RoleAppTypePrmInh ;
		private bool[] BC00115_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC00115_A483RoleAppTypePrmCreDate ;
		private bool[] BC00115_n483RoleAppTypePrmCreDate ;
		private string[] BC00115_A484RoleAppTypePrmCreUser ;
		private bool[] BC00115_n484RoleAppTypePrmCreUser ;
		private int[] BC00115_A1RepId ;
		private long[] BC00115_A2RoleId ;
		private long[] BC00115_A328AppTypeId ;
		private long[] BC00115_A169AppTypePrmId ;
		private string[] BC00114_A486RoleAppTypePrmUpdUser ;
		private bool[] BC00114_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC00114_A485RoleAppTypePrmUpdDate ;
		private bool[] BC00114_n485RoleAppTypePrmUpdDate ;
		private string[] BC00114_A481RoleAppTypePrmType ;
		private bool[] BC00114_A482RoleAppTypePrmInh ;
		private bool[] BC00114_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC00114_A483RoleAppTypePrmCreDate ;
		private bool[] BC00114_n483RoleAppTypePrmCreDate ;
		private string[] BC00114_A484RoleAppTypePrmCreUser ;
		private bool[] BC00114_n484RoleAppTypePrmCreUser ;
		private int[] BC00114_A1RepId ;
		private long[] BC00114_A2RoleId ;
		private long[] BC00114_A328AppTypeId ;
		private long[] BC00114_A169AppTypePrmId ;
		private long[] BC001115_A319AppTypeResId ;
		private long[] BC001115_A322AppTypeActId ;
		private string[] BC001115_A355AppTypePrmName ;
		private string[] BC001116_A321AppTypeResName ;
		private string[] BC001117_A335AppTypeActName ;
		private long[] BC001118_A319AppTypeResId ;
		private long[] BC001118_A322AppTypeActId ;
		private string[] BC001118_A355AppTypePrmName ;
		private string[] BC001118_A486RoleAppTypePrmUpdUser ;
		private bool[] BC001118_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC001118_A485RoleAppTypePrmUpdDate ;
		private bool[] BC001118_n485RoleAppTypePrmUpdDate ;
		private string[] BC001118_A481RoleAppTypePrmType ;
		private bool[] BC001118_A482RoleAppTypePrmInh ;
		private bool[] BC001118_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC001118_A483RoleAppTypePrmCreDate ;
		private bool[] BC001118_n483RoleAppTypePrmCreDate ;
		private string[] BC001118_A484RoleAppTypePrmCreUser ;
		private bool[] BC001118_n484RoleAppTypePrmCreUser ;
		private string[] BC001118_A335AppTypeActName ;
		private string[] BC001118_A321AppTypeResName ;
		private int[] BC001118_A1RepId ;
		private long[] BC001118_A2RoleId ;
		private long[] BC001118_A328AppTypeId ;
		private long[] BC001118_A169AppTypePrmId ;
		private long[] BC001119_A2RoleId ;
		private long[] BC001119_A328AppTypeId ;
		private long[] BC001119_A169AppTypePrmId ;
		private string[] BC001119_A505RoleAppTypePrmPropId ;
		private string[] BC001119_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC001119_A507RoleAppTypePrmPropCreDate ;
		private string[] BC001119_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC001119_A509RoleAppTypePrmPropUpdDate ;
		private string[] BC001119_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC001119_A1RepId ;
		private int[] BC001120_A1RepId ;
		private long[] BC001120_A2RoleId ;
		private long[] BC001120_A328AppTypeId ;
		private long[] BC001120_A169AppTypePrmId ;
		private string[] BC001120_A505RoleAppTypePrmPropId ;
		private long[] BC00113_A2RoleId ;
		private long[] BC00113_A328AppTypeId ;
		private long[] BC00113_A169AppTypePrmId ;
		private string[] BC00113_A505RoleAppTypePrmPropId ;
		private string[] BC00113_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC00113_A507RoleAppTypePrmPropCreDate ;
		private string[] BC00113_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC00113_A509RoleAppTypePrmPropUpdDate ;
		private string[] BC00113_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC00113_A1RepId ;
		private long[] BC00112_A2RoleId ;
		private long[] BC00112_A328AppTypeId ;
		private long[] BC00112_A169AppTypePrmId ;
		private string[] BC00112_A505RoleAppTypePrmPropId ;
		private string[] BC00112_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC00112_A507RoleAppTypePrmPropCreDate ;
		private string[] BC00112_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC00112_A509RoleAppTypePrmPropUpdDate ;
		private string[] BC00112_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC00112_A1RepId ;
		private long[] BC001124_A2RoleId ;
		private long[] BC001124_A328AppTypeId ;
		private long[] BC001124_A169AppTypePrmId ;
		private string[] BC001124_A505RoleAppTypePrmPropId ;
		private string[] BC001124_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC001124_A507RoleAppTypePrmPropCreDate ;
		private string[] BC001124_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC001124_A509RoleAppTypePrmPropUpdDate ;
		private string[] BC001124_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC001124_A1RepId ;
		/// <summary>
		/// Holds the caller's message list while LclMsgLst is swapped into the context, and is
		/// restored at the end of each public call.
		/// </summary>
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private int[] BC001125_A1RepId ;
	}

}
