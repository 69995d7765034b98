/*
 * Implements IGxSilentTrn for one RoleAppTypePrm row, keyed by RepId, RoleId, AppTypeId and
 * AppTypePrmId, together with its nested collection of Property rows. Data moves between a bound
 * SdtRoleAppTypePrm object and the database through the pr_default cursor provider. Callers bind
 * an SDT with SetSDT. Load or LoadKey then fill it from the database, Check validates without
 * writing, and Save inserts, updates or deletes the parent before walking the Property collection
 * to apply each child's own mode. All methods share the A fields as the working row, the Z fields
 * as the values seen at load time for concurrency checks, Gx_mode as the current action and
 * AnyError as a failure flag that gates every later step.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GAM.API
{
	/// <summary>
	/// Summary description for roleapptypeprm_bc.
	/// </summary>
	public class roleapptypeprm_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone constructor: it creates its own GxContext, loads the data stores and sets
		/// IsMain. Because IsMain is true, cleanup closes the context's connections when this
		/// object is done.
		/// </summary>
		public roleapptypeprm_bc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Used inside an existing context. It neither loads data stores nor sets a theme, and
		/// IsMain stays false, so cleanup leaves the shared context's connections open for their
		/// owner.
		/// </summary>
		public roleapptypeprm_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
			dsDefault = context.GetDataStore("Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Resets the bound SDT to insert defaults. It reads the SDT into the fields, clears
		/// Gx_BScreen, reinitializes the non-key fields (server time, login value, AllItems true)
		/// and lets standaloneModal fill any creation values that are still empty. It then writes
		/// the fields back to the SDT and only afterwards sets Gx_mode to INS, so the SDT keeps the
		/// mode it had when AddRow1190 copied it.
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
		/// Acts only when EndLevel1190 has set trnEnded, which happens only if AnyError was 0, so a
		/// failed write skips this block. trnEnded is cleared at once, so a second call in the same
		/// Save does nothing.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				E11112 ();
				trnEnded = 0 ;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					// After an insert, the stored key becomes the Z key and both the field and the
					// SDT switch to UPD. A second Save on the same object then updates the row
					// instead of inserting it again.
					Z1RepId = A1RepId;
					Z2RoleId = A2RoleId;
					Z328AppTypeId = A328AppTypeId;
					Z169AppTypePrmId = A169AppTypePrmId;
					SetMode( "UPD") ;
				}
			}
		}

		/// <summary>
		/// ToString, GetContentInfo and Reindex return fixed values and read no state of the
		/// object.
		/// </summary>
		public override string ToString( )
		{
			return "" ;
		}

		public GxContentInfo GetContentInfo( )
		{
			return( null) ;
		}

		public bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Validates the parent and then every child without writing anything. For DLT it only
		/// refreshes the descriptive lookups through OnDeleteControls1190. Otherwise it checks the
		/// foreign keys and the Type range, then snapshots A into Z through groups 10 to 13 of
		/// ZM1190. IsConfirmed becomes 1 only when the parent and all children pass.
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
				/* Save parent mode. */
				sMode90 = Gx_mode;
				// CONFIRM_1193 overwrites Gx_mode for each child row, so the parent mode saved in
				// sMode90 is put back on both the success path and the failure path.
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
		/// Checks each Property element in turn. ReadRow1193 raises nGXsfl_93_idx before reading,
		/// so starting at 0 reads Item(1) through Item(Count); with three rows it reads Item(1),
		/// Item(2) and Item(3). A row whose mode is empty gets INS or UPD from RcdFound93. An INS
		/// row that is not marked modified is skipped entirely.
		/// </summary>
		protected void CONFIRM_1193( )
		{
			nGXsfl_93_idx = 0;
			while ( nGXsfl_93_idx < ((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Count )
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
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_93 != 0 ) )
				{
					// GetKey1193 probes the full five-part key so the branches below know whether
					// the child exists. An INS of an existing key is rejected as
					// DuplicatePrimaryKey. A non-INS row whose key is gone is reported as deleted,
					// unless its mode is DLT. An existing row in DLT gets delete controls, and an
					// existing modified row is validated as UPD.
					GetKey1193( ) ;
					if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
					{
						if ( RcdFound93 == 0 )
						{
							Gx_mode = "INS";
							BeforeValidate1193( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable1193( ) ;
								if ( AnyError == 0 )
								{
								}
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
									/* Update record */
									BeforeValidate1193( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable1193( ) ;
										if ( AnyError == 0 )
										{
										}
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
							if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					// Writes the possibly changed mode and fields back into the same collection
					// item, so the caller sees the mode each row was validated under.
					VarsToRow93( ((SdtRoleAppTypePrm_Property)((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Item(nGXsfl_93_idx))) ;
				}
			}
		}

		protected void E12112( )
		{
		}

		protected void E11112( )
		{
		}

		/// <summary>
		/// Copies working A values into Z snapshots by group. A positive GX_JID picks one group,
		/// and 0 runs the blocks for 9, 10, 11, 12 and 13 together. The value -9 copies the parent
		/// columns, the four keys and the lookup ids and names, but not the Property fields. It is
		/// used right after a parent row is read. Example: ZM1190(12) copies only the resource name
		/// plus the Property values.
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
		/// Clearing Gx_BScreen lets standaloneModal apply its insert defaults.
		/// CheckExtendedTable1193 is the only place that raises it to 1, and only for the duration
		/// of standaloneModal1193.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Fills insert defaults only while Gx_mode is INS and Gx_BScreen is 0, and only for values
		/// still in their empty state. AllItems false becomes true, so an INS with AllItems false
		/// is stored as true. A blank creation user becomes the usergetlogin result. A creation
		/// date equal to DateTime.MinValue becomes the server's current time. In any other mode
		/// nothing changes.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( false == A504RoleAppTypePrmAllItems ) && ( Gx_BScreen == 0 ) )
			{
				A504RoleAppTypePrmAllItems = true;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A484RoleAppTypePrmCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A484RoleAppTypePrmCreUser;
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A484RoleAppTypePrmCreUser = GXt_char1;
				n484RoleAppTypePrmCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A483RoleAppTypePrmCreDate ) && ( Gx_BScreen == 0 ) )
			{
				A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n483RoleAppTypePrmCreDate = false;
			}
		}

		/// <summary>
		/// Reads the full parent row with its joined Permission, resource and action values through
		/// cursor 8. On a hit it snapshots the row with ZM1190(-9). RcdFound90 is set to 1 on a hit
		/// and left unchanged on a miss.
		/// </summary>
		protected void Load1190( )
		{
			/* Using cursor BC001110 */
			pr_default.execute(8, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			// Status 101 is what this code treats as no row; any other status counts as a hit.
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
				ZM1190( -9) ;
			}
			pr_default.close(8);
			OnLoadActions1190( ) ;
		}

		protected void OnLoadActions1190( )
		{
		}

		/// <summary>
		/// Verifies that the role and the Permission exist and takes the Permission's resource and
		/// action ids. It then uses those ids to check and fetch the resource and action names, so
		/// cursors 6 and 7 depend on A319 and A322 having just been set by cursor 5. Each failing
		/// lookup adds its own ForeignKeyNotFound message and sets AnyError, and checking
		/// continues, so several failures are reported together. standaloneModal runs first, so
		/// insert defaults are in place before validation.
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
			// Type must be exactly N, A or D. An empty Type, which is how InitializeNonKey1190
			// leaves it, fails with OutOfRange.
			if ( ! ( ( StringUtil.StrCmp(A481RoleAppTypePrmType, "N") == 0 ) || ( StringUtil.StrCmp(A481RoleAppTypePrmType, "A") == 0 ) || ( StringUtil.StrCmp(A481RoleAppTypePrmType, "D") == 0 ) ) )
			{
				GX_msglist.addItem("Field Permission is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
		}

		/// <summary>
		/// Closes the four lookup cursors opened by CheckExtendedTable1190. Insert1190, Update1190
		/// and CONFIRM_110 call it on every path, including after an early error.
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
		/// Probes only for the existence of the parent key through cursor 9 and sets RcdFound90 to
		/// 1 or 0. It reads no column values, so the working fields stay as the caller left them.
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
		/// Reloads the parent by its key. On a hit it calls ZM1190(9), copies the stored columns
		/// and keys, aligns the Z keys with them, and runs Load1190 under a temporary DSP mode so
		/// standaloneModal's insert defaults cannot fire. Load1190 then re-snapshots with
		/// ZM1190(-9). On a miss it resets the non-key fields. On both paths Gx_mode comes back
		/// from sMode90.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00115 */
			pr_default.execute(3, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
			if ( (pr_default.getStatus(3) != 101) )
			{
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
				sMode90 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load1190( ) ;
				// If an error is already pending, the reloaded row is treated as not found and its
				// non-key fields are cleared.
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
		/// Picks UPD when the key exists and INS otherwise, then loads the row with
		/// getByPrimaryKey.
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
		/// Runs the full validation chain and then resets IsConfirmed to 0, so a check never leaves
		/// the object confirmed. update_Check and delete_Check share this path because CONFIRM_110
		/// itself branches on Gx_mode.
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
		/// Skipped for INS. Otherwise it rereads the row through cursor 2. Status 103 fails with
		/// RecordIsLocked. A missing row (101), or any compared column that differs from its Z
		/// snapshot, fails with RecordWasChanged. The compared columns are update user and date,
		/// Type, Inh, AllItems, creation date and creation user. Example: if another session
		/// changed Type from N to A after this object loaded, Z481 holds N, the buffer holds A, and
		/// the write stops.
		/// </summary>
		protected void CheckOptimisticConcurrency1190( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC00114 */
				pr_default.execute(2, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrm"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					// Gx_longc only carries the first half of the comparison into the second
					// condition; together the two form one test.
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
				}
			}
		}

		/// <summary>
		/// Insert path for the parent. It validates, takes a full Z snapshot with ZM1190(0), runs
		/// the concurrency check (a no-op in INS) and stamps update user and time in
		/// AfterConfirm1190. It then writes through cursor 10, passing each nullable value after
		/// its n flag. Status 1 from the write is reported as DuplicatePrimaryKey. The Property
		/// collection is applied only after the parent row is written, so no child is written
		/// before its parent.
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
							// Flags RoleAppTypePrm in the SmartCacheProvider before the status is
							// examined, so the flag is set whether or not the insert succeeded.
							dsDefault.SmartCacheProvider.SetUpdated("RoleAppTypePrm");
							if ( (pr_default.getStatus(10) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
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
					// Reached only when the concurrency check reported an error; Load1190
					// refreshes the working fields from the database.
					Load1190( ) ;
				}
				// EndLevel1190 runs whether the write succeeded or not; it sets trnEnded only when
				// AnyError is still 0.
				EndLevel1190( ) ;
			}
			CloseExtendedTableCursors1190( ) ;
		}

		/// <summary>
		/// Update path for the parent. Unlike Insert1190 it does not call ZM1190(0) first, so the
		/// concurrency check compares against the Z values that came in from the SDT or a prior
		/// load. After cursor 11 writes, the Property collection is applied. On success
		/// getByPrimaryKey reloads the row, so the fields and Z snapshot match the stored data.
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
							// A lock status sets AnyError, so the else branch below also adds the
							// GXM_unexp message; the caller then sees two messages for one lock.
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
		/// Deletes the parent. It sets DLT, checks concurrency, refreshes the descriptive lookups
		/// and stamps update user and time. It then scans every Property row of this parent with
		/// cursor 22 and deletes each one. The parent is removed through cursor 12 only if AnyError
		/// is still 0, so a failing child delete stops the parent delete.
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
						// For each scanned child, getByPrimaryKey1193 reloads it by its full key
						// before Delete1193, so the child concurrency check compares against fresh
						// Z values.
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
			/* Save parent mode. */
			sMode90 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1190( ) ;
			/* Restore parent mode. */
			Gx_mode = sMode90;
		}

		/// <summary>
		/// Refreshes the Permission's resource and action ids and names through cursors 13 to 15.
		/// Unlike CheckExtendedTable1190 it reports no missing references. The second and third
		/// lookups use the ids the first one sets.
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
		/// Applies the Property collection in two passes. The first pass writes each row that is
		/// not INS or is marked modified, dispatching by mode to Insert1193, Delete1193 or
		/// Update1193. It then copies back only the key. Any non-INS row therefore goes to
		/// Update1193 even when it is unmodified. The second pass runs only if every write
		/// succeeded.
		/// </summary>
		protected void ProcessNestedLevel1193( )
		{
			nGXsfl_93_idx = 0;
			while ( nGXsfl_93_idx < ((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Count )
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
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_93 != 0 ) )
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
				KeyVarsToRow93( ((SdtRoleAppTypePrm_Property)((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Item(nGXsfl_93_idx))) ;
			}
			// Second pass: DLT rows are removed, and every other row is reloaded from the database
			// and stamped UPD. Example with three rows where row 2 is DLT: after removal the index
			// drops from 2 to 1, ReadRow1193 raises it to 2, and the former row 3 is read. The
			// loop then stops because the count is now 2.
			if ( AnyError == 0 )
			{
				/* Move records to SDT and delete. */
				nGXsfl_93_idx = 0;
				while ( nGXsfl_93_idx < ((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Count )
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
						((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).RemoveElement(nGXsfl_93_idx);
						// Stepping back one makes the next ReadRow1193 land on the element that
						// moved into the removed slot.
						nGXsfl_93_idx = (short)(nGXsfl_93_idx-1);
					}
					else
					{
						Gx_mode = "UPD";
						getByPrimaryKey1193( ) ;
						VarsToRow93( ((SdtRoleAppTypePrm_Property)((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Item(nGXsfl_93_idx))) ;
					}
				}
			}
			// Clears the child working fields and the per-row flags, so the next call does not
			// start with values left over from the last row.
			InitAll1193( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_93 = 0;
			nIsMod_93 = 0;
			Gxremove93 = 0;
		}

		/// <summary>
		/// Wraps the child pass so the parent's Gx_mode, which every child row overwrites, is
		/// restored afterwards.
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
		/// Closes concurrency cursor 2 in any mode but INS, because only non-INS modes open it.
		/// When no error is pending it runs BeforeComplete1190 and sets trnEnded, so AfterTrn will
		/// act. On error it clears context.wjLoc and context.nUserReturn. IsModified is reset on
		/// every path.
		/// </summary>
		protected void EndLevel1190( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				pr_default.close(2);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete1190( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1 ;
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
		/// Opens scan cursor 16, filtered by the four key fields, and loads the first hit,
		/// including its keys. RcdFound90 is cleared first, so a miss reports 0. The cursor stays
		/// open for ScanKeyNext1190 until ScanKeyEnd1190 closes it.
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
		/// Advances the same cursor and reloads through ScanKeyLoad1190. Clearing RcdFound90 first
		/// lets an exhausted scan end the caller's loop.
		/// </summary>
		protected void ScanKeyNext1190( )
		{
			/* Scan next routine */
			pr_default.readNext(16);
			RcdFound90 = 0;
			ScanKeyLoad1190( ) ;
		}

		/// <summary>
		/// Copies the current cursor row under a temporary DSP mode and restores the caller's mode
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
		/// Stamps the update user from usergetlogin and the update time from the server clock, and
		/// clears their n flags. Insert1190, Update1190 and delete all call it, so a new row
		/// carries update values as well as creation values.
		/// </summary>
		protected void AfterConfirm1190( )
		{
			/* After Confirm Rules */
			bool l486RoleAppTypePrmUpdUser;
			GXt_char1 = A486RoleAppTypePrmUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A486RoleAppTypePrmUpdUser = GXt_char1;
			n486RoleAppTypePrmUpdUser = false;
			l486RoleAppTypePrmUpdUser = false;
			A485RoleAppTypePrmUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n485RoleAppTypePrmUpdDate = false;
		}

		protected void BeforeInsert1190( )
		{
		}

		protected void BeforeUpdate1190( )
		{
		}

		protected void BeforeDelete1190( )
		{
		}

		protected void BeforeComplete1190( )
		{
		}

		protected void BeforeValidate1190( )
		{
		}

		protected void DisableAttributes1190( )
		{
		}

		/// <summary>
		/// Snapshot routine for a Property row. Group 14, or 0, copies the Property's non-key
		/// values plus the parent's columns into Z. The value -14 copies the five key parts with
		/// the Property values; Load1193 and the Load paths use it right after a row is read.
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
		/// Reads one Property row by its five-part key (the parent's four plus A505) through cursor
		/// 17 and snapshots it with ZM1193(-14) on a hit. RcdFound93 is raised on a hit and left as
		/// it was on a miss.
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
		/// Validates a Property row's two dates. Each may be DateTime.MinValue or any moment from
		/// the bound that YMDHMSToT builds onwards. Example: a creation date in year 1700 adds
		/// "Field Created is out of range" and sets AnyError, while MinValue passes. Gx_BScreen is
		/// raised only around standaloneModal1193 and then returned to 0.
		/// </summary>
		protected void CheckExtendedTable1193( )
		{
			Gx_BScreen = 1;
			standaloneModal1193( ) ;
			Gx_BScreen = 0;
			if ( ! (DateTime.MinValue==A507RoleAppTypePrmPropCreDate) && ! ( (A507RoleAppTypePrmPropCreDate >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
			{
				GX_msglist.addItem("Field Created is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! (DateTime.MinValue==A509RoleAppTypePrmPropUpdDate) && ! ( (A509RoleAppTypePrmPropUpdDate >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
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
		/// Existence probe for the current Property key through cursor 18. It sets RcdFound93 to 1
		/// or 0 and reads no values.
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
		/// Reloads a Property row by key. On a hit it calls ZM1193(14), clears the non-key fields,
		/// copies the stored values, aligns all five Z keys and runs Load1193 under DSP. On a miss
		/// it only clears the non-key fields. The caller's mode is kept in sMode93 rather than
		/// sMode90, so a child reload during parent processing leaves the parent's saved mode
		/// intact.
		/// </summary>
		protected void getByPrimaryKey1193( )
		{
			/* Using cursor BC00113 */
			pr_default.execute(1, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM1193( 14) ;
				RcdFound93 = 1;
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
		/// Same rule as the parent check, but for one Property row through cursor 0. It is skipped
		/// for INS. Status 103 gives RecordIsLocked. A missing row, or a value, creation date or
		/// user, or update date or user that differs from its Z snapshot, gives RecordWasChanged.
		/// </summary>
		protected void CheckOptimisticConcurrency1193( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
			{
				/* Using cursor BC00112 */
				pr_default.execute(0, new Object[] {A1RepId, A2RoleId, A328AppTypeId, A169AppTypePrmId, A505RoleAppTypePrmPropId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RoleAppTypePrmProperty"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z506RoleAppTypePrmPropValue, BC00112_A506RoleAppTypePrmPropValue[0]) != 0 ) || ( Z507RoleAppTypePrmPropCreDate != BC00112_A507RoleAppTypePrmPropCreDate[0] ) || ( StringUtil.StrCmp(Z508RoleAppTypePrmPropCreUser, BC00112_A508RoleAppTypePrmPropCreUser[0]) != 0 ) || ( Z509RoleAppTypePrmPropUpdDate != BC00112_A509RoleAppTypePrmPropUpdDate[0] ) || ( StringUtil.StrCmp(Z510RoleAppTypePrmPropUpdUser, BC00112_A510RoleAppTypePrmPropUpdUser[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RoleAppTypePrmProperty"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Child insert. It validates the dates, takes a full snapshot with ZM1193(0) and writes
		/// through cursor 19 with RepId passed last. AfterConfirm1193 does nothing, so the
		/// Property's creation and update values are stored exactly as they came from the SDT; this
		/// class stamps no user or time on child rows.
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
							// Status 1 from the child insert is reported as DuplicatePrimaryKey,
							// just as on the parent.
							if ( (pr_default.getStatus(19) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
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
		/// Child update through cursor 20, with the values first and the five key parts last.
		/// Status 103 is reported as RecordIsLocked. On success getByPrimaryKey1193 reloads the
		/// row, so the Z snapshot matches what was stored.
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
		/// Deletes one Property row through cursor 21 after the concurrency check. EndLevel1193
		/// runs with the mode forced to DLT so cursor 0 is closed, and the caller's mode returns
		/// from sMode93.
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
						if ( AnyError == 0 )
						{
						}
						else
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
			/* No delete mode formulas found. */
		}

		/// <summary>
		/// Closes concurrency cursor 0 outside INS and, on error, clears context.wjLoc and
		/// nUserReturn. Unlike EndLevel1190 it never sets trnEnded; only the parent level marks the
		/// transaction as ended.
		/// </summary>
		protected void EndLevel1193( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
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
		/// Opens cursor 22 over all Property rows of the current parent (the four-part key, without
		/// a Property id) and loads the first. delete() and the Load paths loop with
		/// ScanKeyNext1193 until RcdFound93 is 0, then ScanKeyEnd1193 closes the cursor.
		/// </summary>
		public void ScanKeyStart1193( )
		{
			/* Scan By routine */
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
		}

		protected void BeforeInsert1193( )
		{
		}

		protected void BeforeUpdate1193( )
		{
		}

		protected void BeforeDelete1193( )
		{
		}

		protected void BeforeComplete1193( )
		{
		}

		protected void BeforeValidate1193( )
		{
		}

		protected void DisableAttributes1193( )
		{
		}

		/// <summary>
		/// Writes the working fields into the bound SDT. ReadRow1190 does the reverse with
		/// forceLoad 1, so the audit fields are read in too.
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
		/// Appends a Property SDT built from the working fields and marks it UPD and unmodified,
		/// because it mirrors a stored row. A later Save still sends it through Update1193, since
		/// non-INS rows are processed whether modified or not.
		/// </summary>
		protected void AddRow1193( )
		{
			SdtRoleAppTypePrm_Property obj93;
			obj93 = new SdtRoleAppTypePrm_Property(context);
			VarsToRow93( obj93) ;
			((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Add(obj93, 0);
			obj93.gxTpr_Mode = "UPD";
			obj93.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Raises nGXsfl_93_idx before reading, so callers start the index at 0 to read Item(1)
		/// first.
		/// </summary>
		protected void ReadRow1193( )
		{
			nGXsfl_93_idx = (short)(nGXsfl_93_idx+1);
			RowToVars93( ((SdtRoleAppTypePrm_Property)((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).Item(nGXsfl_93_idx)), 1) ;
		}

		/// <summary>
		/// Resets the non-key working fields to insert defaults: empty text, MinValue update date,
		/// AllItems true, creation date from the server clock and creation user from usergetlogin.
		/// The Z snapshots are cleared separately, with Z504 set to false, so after this call the A
		/// and Z values of AllItems differ.
		/// </summary>
		protected void InitializeNonKey1190( )
		{
			A322AppTypeActId = 0;
			A319AppTypeResId = 0;
			A486RoleAppTypePrmUpdUser = "";
			n486RoleAppTypePrmUpdUser = false;
			A485RoleAppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
			n485RoleAppTypePrmUpdDate = false;
			A355AppTypePrmName = "";
			A481RoleAppTypePrmType = "";
			A482RoleAppTypePrmInh = false;
			A335AppTypeActName = "";
			A321AppTypeResName = "";
			A504RoleAppTypePrmAllItems = true;
			A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			A484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp();
			n484RoleAppTypePrmCreUser = false;
			Z486RoleAppTypePrmUpdUser = "";
			Z485RoleAppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
			Z481RoleAppTypePrmType = "";
			Z482RoleAppTypePrmInh = false;
			Z504RoleAppTypePrmAllItems = false;
			Z483RoleAppTypePrmCreDate = (DateTime)(DateTime.MinValue);
			Z484RoleAppTypePrmCreUser = "";
		}

		/// <summary>
		/// Also zeroes the four key fields, which InitializeNonKey1190 leaves untouched.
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
		/// Restores AllItems, creation user and creation date from the i fields that initialize
		/// filled once when the object was set up.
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
		/// Clears a Property's value and audit fields and their Z snapshots. The Property id stays;
		/// InitAll1193 clears that as well.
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
		/// Copies the working fields, Z snapshots and n flags into the SDT. Each bool flag becomes
		/// 0 or 1 in the matching _N property. Gx_mode is written both at the start and at the end.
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
		}

		public void KeyVarsToRow90( SdtRoleAppTypePrm obj90 )
		{
			obj90.gxTpr_Repid = A1RepId;
			obj90.gxTpr_Roleid = A2RoleId;
			obj90.gxTpr_Apptypeid = A328AppTypeId;
			obj90.gxTpr_Apptypeprmid = A169AppTypePrmId;
		}

		/// <summary>
		/// Reverse of VarsToRow90. With forceLoad 0, as Load, Save and Check use it, the update and
		/// creation user and date are not read from the SDT, so the values from initialize or a
		/// previous load stay. With forceLoad 1 they are read and their n flags cleared.
		/// </summary>
		public void RowToVars90( SdtRoleAppTypePrm obj90 ,
								 int forceLoad )
		{
			Gx_mode = obj90.gxTpr_Mode;
			if ( ( forceLoad == 1 ) )
			{
				A486RoleAppTypePrmUpdUser = obj90.gxTpr_Roleapptypeprmupduser;
				n486RoleAppTypePrmUpdUser = false;
			}
			if ( ( forceLoad == 1 ) )
			{
				A485RoleAppTypePrmUpdDate = obj90.gxTpr_Roleapptypeprmupddate;
				n485RoleAppTypePrmUpdDate = false;
			}
			A355AppTypePrmName = obj90.gxTpr_Apptypeprmname;
			A481RoleAppTypePrmType = obj90.gxTpr_Roleapptypeprmtype;
			A482RoleAppTypePrmInh = obj90.gxTpr_Roleapptypeprminh;
			A504RoleAppTypePrmAllItems = obj90.gxTpr_Roleapptypeprmallitems;
			if ( ( forceLoad == 1 ) )
			{
				A483RoleAppTypePrmCreDate = obj90.gxTpr_Roleapptypeprmcredate;
				n483RoleAppTypePrmCreDate = false;
			}
			if ( ( forceLoad == 1 ) )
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
			// The _N properties are applied last, so a nonzero _N sets the flag again even after
			// forceLoad 1 cleared it.
			n483RoleAppTypePrmCreDate = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmcredate_N));
			n484RoleAppTypePrmCreUser = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmcreuser_N));
			n485RoleAppTypePrmUpdDate = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmupddate_N));
			n486RoleAppTypePrmUpdUser = (bool)(Convert.ToBoolean(obj90.gxTpr_Roleapptypeprmupduser_N));
			Gx_mode = obj90.gxTpr_Mode;
		}

		/// <summary>
		/// Copies one Property's working fields and Z snapshots into a collection item and stores
		/// nIsMod_93 as its Modified flag.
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
		}

		public void KeyVarsToRow93( SdtRoleAppTypePrm_Property obj93 )
		{
			obj93.gxTpr_Roleapptypeprmpropid = (string)(A505RoleAppTypePrmPropId);
		}

		/// <summary>
		/// Reverse copy for a Property. forceLoad is not consulted, so every field is read. The
		/// row's Modified flag lands in nIsMod_93, where CONFIRM_1193 and ProcessNestedLevel1193
		/// test it.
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
		}

		/// <summary>
		/// Loads the parent identified by obj, plus all its Property rows, into the bound SDT. obj
		/// holds RepId as int and the other three keys as long, in that order. If no row exists,
		/// the mode becomes INS and the role, Permission, resource and action lookups still run, so
		/// the SDT shows their names and each missing reference is reported. If the row exists, the
		/// mode becomes UPD and the Z keys are aligned.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			// Swaps in the local message list for the duration, so GetMessages returns only this
			// call's messages; the context's list is restored before returning.
			context.GX_msglist= LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			A2RoleId = (long)getParm(obj,1);
			A328AppTypeId = (long)getParm(obj,2);
			A169AppTypePrmId = (long)getParm(obj,3);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// The non-key fields are reset first, so a missing row leaves insert defaults in the
			// SDT.
			InitializeNonKey1190( ) ;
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
			// Snapshots whatever the fields now hold, loaded or defaulted, into Z before the SDT
			// is written, so a following Save compares against these values.
			ZM1190( -9) ;
			OnLoadActions1190( ) ;
			AddRow1190( ) ;
			((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).ClearCollection();
			// Child rows are loaded only when the parent exists. Each child's five-part key is
			// copied into Z, and the row is marked as existing and unmodified before it is
			// appended.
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
			// A missing row still leaves an SDT in INS mode with defaults, but Errors() returns 1
			// because of this PrimaryKeyNotFound message.
			if ( RcdFound90 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, except the key comes from the bound SDT through RowToVars90 with
		/// forceLoad 0 and the non-key fields are not reset first. On a miss, the name, Type, Inh
		/// and AllItems values the SDT carried therefore remain.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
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
				// Aligning the Z keys with the loaded key means a following Save sees the key as
				// unchanged and takes the update branch.
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z2RoleId = A2RoleId;
				Z328AppTypeId = A328AppTypeId;
				Z169AppTypePrmId = A169AppTypePrmId;
			}
			ZM1190( -9) ;
			OnLoadActions1190( ) ;
			AddRow1190( ) ;
			((GxSimpleCollection)bcRoleAppTypePrm.gxTpr_Property).ClearCollection();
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
		/// Applies the bound SDT to the database, choosing the action from its mode and from
		/// whether the key exists. INS always goes to Insert1190, which reports a duplicate key by
		/// itself. For an existing row, a key that differs from the Z keys is rejected and restored
		/// from Z, DLT deletes, and any other mode updates. For a missing row, DLT is rejected, UPD
		/// is rejected, and any other mode inserts. AfterTrn and VarsToRow90 then return the
		/// outcome and mode to the SDT.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			// Save marks itself confirmed up front instead of running CONFIRM_110; each write path
			// validates by itself.
			IsConfirmed = 1;
			RowToVars90( bcRoleAppTypePrm, 0) ;
			nKeyPressed = 1;
			GetKey1190( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert1190( ) ;
			}
			else
			{
				if ( RcdFound90 == 1 )
				{
					// Example: the SDT was loaded with RepId 1, so Z1RepId is 1, and the caller
					// changed RepId to 2. If a row with RepId 2 exists, this branch puts 1 back
					// and reports the error instead of touching either row.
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
						// AfterTrn runs here and again after the branches; the first call clears
						// trnEnded, so the second does nothing.
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						/* Update record */
						Update1190( ) ;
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
						// The key was changed and no row has the new key. UPD is rejected as
						// DuplicatePrimaryKey, while any other mode inserts under the new key.
						if ( ( A1RepId != Z1RepId ) || ( A2RoleId != Z2RoleId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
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
								Insert1190( ) ;
							}
						}
						else
						{
							// The key is unchanged but the row is missing, so UPD is reported as
							// deleted since the load, and any other mode inserts.
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert1190( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
			VarsToRow90( bcRoleAppTypePrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Validates the bound SDT by the same decision tree as Save, but routes to the *_Check
		/// methods, which run only CONFIRM_110. It differs from Save in two cases. An INS of an
		/// existing key is rejected here as DuplicatePrimaryKey. A changed key on a missing row
		/// always falls into insert_Check, even in UPD mode.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist= LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars90( bcRoleAppTypePrm, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey1190( ) ;
			if ( RcdFound90 == 1 )
			{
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
				// With no stored row, a changed key is checked as a fresh insert whatever the
				// incoming mode was.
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
			// After the cursors are closed, RollbackDataStores runs for RoleAppTypePrm_BC before
			// the fields are copied back to the SDT and the context's message list is restored.
			context.RollbackDataStores("RoleAppTypePrm_BC");
			VarsToRow90( bcRoleAppTypePrm) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Maps AnyError to 0 or 1. Load, LoadKey, Save and Check reset AnyError when they start,
		/// so the result reflects the most recent of those calls; GetMessages returns the matching
		/// LclMsgLst.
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
		/// Reads the mode from the bound SDT, not from the field, and overwrites Gx_mode with it.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcRoleAppTypePrm.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Keeps the field and the SDT's mode in step, so AfterTrn's switch to UPD is visible to
		/// the caller.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcRoleAppTypePrm.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds an SDT; the cast throws InvalidCastException if sdt is not an SdtRoleAppTypePrm.
		/// In both branches an empty mode becomes INS. With sdtToBc 1 the current working fields
		/// are pushed into the new SDT, replacing what it held. With any other value the SDT is
		/// read in with forceLoad 1. Passing the SDT that is already bound only fixes an empty
		/// mode.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcRoleAppTypePrm )
			{
				bcRoleAppTypePrm = (SdtRoleAppTypePrm)(sdt);
				if ( StringUtil.StrCmp(bcRoleAppTypePrm.gxTpr_Mode, "") == 0 )
				{
					bcRoleAppTypePrm.gxTpr_Mode = "INS";
				}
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
		/// Rereads every field from the bound SDT, including the audit fields that forceLoad 0
		/// skips.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars90( bcRoleAppTypePrm, 1) ;
		}

		public SdtRoleAppTypePrm RoleAppTypePrm_BC
		{
			get {
				return bcRoleAppTypePrm ;
			}

		}

		/// <summary>
		/// Runs createObjects and then initialize, which prepares the result buffers, the message
		/// lists, pr_default and the insert defaults.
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
		/// Flushes output, closes the cursors listed in CloseOpenCursors, and closes the context's
		/// connections only when this object created its own context.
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
			pr_default.close(3);
			pr_default.close(23);
			pr_default.close(13);
			pr_default.close(14);
			pr_default.close(15);
		}

		/// <summary>
		/// Must run before any other use: it creates the result buffers, both message lists and
		/// pr_default. Every buffer has exactly one element because each read takes index 0.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			sMode90 = "";
			Z486RoleAppTypePrmUpdUser = "";
			A486RoleAppTypePrmUpdUser = "";
			Z485RoleAppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
			A485RoleAppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
			Z481RoleAppTypePrmType = "";
			A481RoleAppTypePrmType = "";
			Z483RoleAppTypePrmCreDate = (DateTime)(DateTime.MinValue);
			A483RoleAppTypePrmCreDate = (DateTime)(DateTime.MinValue);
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
			sMode93 = "";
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
			// The outer array is indexed by cursor number. Position n lists the buffers that
			// pr_default.execute(n) fills, so execute(8) fills the BC001110 arrays read in
			// Load1190, and execute(16) fills BC001118. Positions 10 to 12 and 19 to 21 are empty
			// because they hold the insert, update and delete statements for the parent and the
			// Property rows, which return no columns.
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
			// Insert defaults go into three copies: the A fields, the Z snapshots and the i fields
			// that StandaloneModalInsert restores. Each ServerNow and usergetlogin call runs
			// separately, so the three dates can differ slightly.
			Z504RoleAppTypePrmAllItems = true;
			A504RoleAppTypePrmAllItems = true;
			i504RoleAppTypePrmAllItems = true;
			Z483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			A483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			i483RoleAppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n483RoleAppTypePrmCreDate = false;
			Z484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp();
			n484RoleAppTypePrmCreUser = false;
			A484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp();
			n484RoleAppTypePrmCreUser = false;
			i484RoleAppTypePrmCreUser = new usergetlogin(context).executeUdp();
			n484RoleAppTypePrmCreUser = false;
			// INITTRN and the start event E12112 run in this order, and standaloneNotModal then
			// leaves Gx_BScreen at 0 so standaloneModal can apply defaults.
			INITTRN();
			/* Execute Start event if defined. */
			/* Execute user event: E12112 */
			E12112 ();
			standaloneNotModal( ) ;
		}

		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Set to 1 by any failing step and reset to 0 only at the start of Load, LoadKey, Save and
		/// Check, so every later step tests it before proceeding.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		private short nIsMod_93 ;
		private short RcdFound93 ;
		private short GX_JID ;
		private short Gx_BScreen ;
		/// <summary>
		/// 1 when the parent key was found by the last probe, read or scan, 0 otherwise; Save and
		/// Check branch on it right after GetKey1190.
		/// </summary>
		private short RcdFound90 ;
		private short nRcdExists_93 ;
		private short Gxremove93 ;
		private short nGXsfl_93_idx=1 ;
		/// <summary>
		/// 1 between a successful EndLevel1190 and the next AfterTrn call.
		/// </summary>
		private int trnEnded ;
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
		private String scmdbuf ;
		private String PreviousTooltip ;
		private String PreviousCaption ;
		/// <summary>
		/// Current action: INS, UPD or DLT, or DSP while a row is being read; copied to and from
		/// the SDT's Mode.
		/// </summary>
		private String Gx_mode ;
		/// <summary>
		/// Holds the parent mode across calls that change Gx_mode; child routines use sMode93
		/// instead, so the two never overwrite each other.
		/// </summary>
		private String sMode90 ;
		private String Z481RoleAppTypePrmType ;
		private String A481RoleAppTypePrmType ;
		private String Z484RoleAppTypePrmCreUser ;
		private String A484RoleAppTypePrmCreUser ;
		private String Z505RoleAppTypePrmPropId ;
		private String A505RoleAppTypePrmPropId ;
		private String Z506RoleAppTypePrmPropValue ;
		private String A506RoleAppTypePrmPropValue ;
		private String Z508RoleAppTypePrmPropCreUser ;
		private String A508RoleAppTypePrmPropCreUser ;
		private String Z510RoleAppTypePrmPropUpdUser ;
		private String A510RoleAppTypePrmPropUpdUser ;
		private String Z355AppTypePrmName ;
		private String A355AppTypePrmName ;
		private String Z321AppTypeResName ;
		private String A321AppTypeResName ;
		private String Z335AppTypeActName ;
		private String A335AppTypeActName ;
		private String GXt_char1 ;
		private String sMode93 ;
		private String i484RoleAppTypePrmCreUser ;
		private DateTime Z485RoleAppTypePrmUpdDate ;
		private DateTime A485RoleAppTypePrmUpdDate ;
		private DateTime Z483RoleAppTypePrmCreDate ;
		private DateTime A483RoleAppTypePrmCreDate ;
		private DateTime Z507RoleAppTypePrmPropCreDate ;
		private DateTime A507RoleAppTypePrmPropCreDate ;
		private DateTime Z509RoleAppTypePrmPropUpdDate ;
		private DateTime A509RoleAppTypePrmPropUpdDate ;
		private DateTime i483RoleAppTypePrmCreDate ;
		private bool Z482RoleAppTypePrmInh ;
		private bool A482RoleAppTypePrmInh ;
		private bool Z504RoleAppTypePrmAllItems ;
		private bool A504RoleAppTypePrmAllItems ;
		private bool n484RoleAppTypePrmCreUser ;
		private bool n483RoleAppTypePrmCreDate ;
		private bool n486RoleAppTypePrmUpdUser ;
		private bool n485RoleAppTypePrmUpdDate ;
		private bool Gx_longc ;
		private bool i504RoleAppTypePrmAllItems ;
		private String Z486RoleAppTypePrmUpdUser ;
		private String A486RoleAppTypePrmUpdUser ;
		/// <summary>
		/// SDT bound by SetSDT. Load, Save, Check and the child passes all read and write through
		/// it, so it must be set before they run.
		/// </summary>
		private SdtRoleAppTypePrm bcRoleAppTypePrm ;
		/// <summary>
		/// Collects messages while a public method runs; the context's own list is parked in
		/// BackMsgLst meanwhile.
		/// </summary>
		private msglist LclMsgLst ;
		private msglist BackMsgLst ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Cursor provider built in initialize; cursors are addressed by their position in the
		/// buffer table passed to it.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element result buffers that pr_default fills on each read of the matching cursor.
		/// </summary>
		private long[] BC001110_A319AppTypeResId ;
		private long[] BC001110_A322AppTypeActId ;
		private String[] BC001110_A355AppTypePrmName ;
		private String[] BC001110_A486RoleAppTypePrmUpdUser ;
		private bool[] BC001110_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC001110_A485RoleAppTypePrmUpdDate ;
		private bool[] BC001110_n485RoleAppTypePrmUpdDate ;
		private String[] BC001110_A481RoleAppTypePrmType ;
		private bool[] BC001110_A482RoleAppTypePrmInh ;
		private bool[] BC001110_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC001110_A483RoleAppTypePrmCreDate ;
		private bool[] BC001110_n483RoleAppTypePrmCreDate ;
		private String[] BC001110_A484RoleAppTypePrmCreUser ;
		private bool[] BC001110_n484RoleAppTypePrmCreUser ;
		private String[] BC001110_A335AppTypeActName ;
		private String[] BC001110_A321AppTypeResName ;
		private int[] BC001110_A1RepId ;
		private long[] BC001110_A2RoleId ;
		private long[] BC001110_A328AppTypeId ;
		private long[] BC001110_A169AppTypePrmId ;
		private int[] BC00116_A1RepId ;
		private long[] BC00117_A319AppTypeResId ;
		private long[] BC00117_A322AppTypeActId ;
		private String[] BC00117_A355AppTypePrmName ;
		private String[] BC00118_A321AppTypeResName ;
		private String[] BC00119_A335AppTypeActName ;
		private int[] BC001111_A1RepId ;
		private long[] BC001111_A2RoleId ;
		private long[] BC001111_A328AppTypeId ;
		private long[] BC001111_A169AppTypePrmId ;
		private String[] BC00115_A486RoleAppTypePrmUpdUser ;
		private bool[] BC00115_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC00115_A485RoleAppTypePrmUpdDate ;
		private bool[] BC00115_n485RoleAppTypePrmUpdDate ;
		private String[] BC00115_A481RoleAppTypePrmType ;
		private bool[] BC00115_A482RoleAppTypePrmInh ;
		private bool[] BC00115_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC00115_A483RoleAppTypePrmCreDate ;
		private bool[] BC00115_n483RoleAppTypePrmCreDate ;
		private String[] BC00115_A484RoleAppTypePrmCreUser ;
		private bool[] BC00115_n484RoleAppTypePrmCreUser ;
		private int[] BC00115_A1RepId ;
		private long[] BC00115_A2RoleId ;
		private long[] BC00115_A328AppTypeId ;
		private long[] BC00115_A169AppTypePrmId ;
		private String[] BC00114_A486RoleAppTypePrmUpdUser ;
		private bool[] BC00114_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC00114_A485RoleAppTypePrmUpdDate ;
		private bool[] BC00114_n485RoleAppTypePrmUpdDate ;
		private String[] BC00114_A481RoleAppTypePrmType ;
		private bool[] BC00114_A482RoleAppTypePrmInh ;
		private bool[] BC00114_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC00114_A483RoleAppTypePrmCreDate ;
		private bool[] BC00114_n483RoleAppTypePrmCreDate ;
		private String[] BC00114_A484RoleAppTypePrmCreUser ;
		private bool[] BC00114_n484RoleAppTypePrmCreUser ;
		private int[] BC00114_A1RepId ;
		private long[] BC00114_A2RoleId ;
		private long[] BC00114_A328AppTypeId ;
		private long[] BC00114_A169AppTypePrmId ;
		private long[] BC001115_A319AppTypeResId ;
		private long[] BC001115_A322AppTypeActId ;
		private String[] BC001115_A355AppTypePrmName ;
		private String[] BC001116_A321AppTypeResName ;
		private String[] BC001117_A335AppTypeActName ;
		private long[] BC001118_A319AppTypeResId ;
		private long[] BC001118_A322AppTypeActId ;
		private String[] BC001118_A355AppTypePrmName ;
		private String[] BC001118_A486RoleAppTypePrmUpdUser ;
		private bool[] BC001118_n486RoleAppTypePrmUpdUser ;
		private DateTime[] BC001118_A485RoleAppTypePrmUpdDate ;
		private bool[] BC001118_n485RoleAppTypePrmUpdDate ;
		private String[] BC001118_A481RoleAppTypePrmType ;
		private bool[] BC001118_A482RoleAppTypePrmInh ;
		private bool[] BC001118_A504RoleAppTypePrmAllItems ;
		private DateTime[] BC001118_A483RoleAppTypePrmCreDate ;
		private bool[] BC001118_n483RoleAppTypePrmCreDate ;
		private String[] BC001118_A484RoleAppTypePrmCreUser ;
		private bool[] BC001118_n484RoleAppTypePrmCreUser ;
		private String[] BC001118_A335AppTypeActName ;
		private String[] BC001118_A321AppTypeResName ;
		private int[] BC001118_A1RepId ;
		private long[] BC001118_A2RoleId ;
		private long[] BC001118_A328AppTypeId ;
		private long[] BC001118_A169AppTypePrmId ;
		private long[] BC001119_A2RoleId ;
		private long[] BC001119_A328AppTypeId ;
		private long[] BC001119_A169AppTypePrmId ;
		private String[] BC001119_A505RoleAppTypePrmPropId ;
		private String[] BC001119_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC001119_A507RoleAppTypePrmPropCreDate ;
		private String[] BC001119_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC001119_A509RoleAppTypePrmPropUpdDate ;
		private String[] BC001119_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC001119_A1RepId ;
		private int[] BC001120_A1RepId ;
		private long[] BC001120_A2RoleId ;
		private long[] BC001120_A328AppTypeId ;
		private long[] BC001120_A169AppTypePrmId ;
		private String[] BC001120_A505RoleAppTypePrmPropId ;
		private long[] BC00113_A2RoleId ;
		private long[] BC00113_A328AppTypeId ;
		private long[] BC00113_A169AppTypePrmId ;
		private String[] BC00113_A505RoleAppTypePrmPropId ;
		private String[] BC00113_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC00113_A507RoleAppTypePrmPropCreDate ;
		private String[] BC00113_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC00113_A509RoleAppTypePrmPropUpdDate ;
		private String[] BC00113_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC00113_A1RepId ;
		private long[] BC00112_A2RoleId ;
		private long[] BC00112_A328AppTypeId ;
		private long[] BC00112_A169AppTypePrmId ;
		private String[] BC00112_A505RoleAppTypePrmPropId ;
		private String[] BC00112_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC00112_A507RoleAppTypePrmPropCreDate ;
		private String[] BC00112_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC00112_A509RoleAppTypePrmPropUpdDate ;
		private String[] BC00112_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC00112_A1RepId ;
		private long[] BC001124_A2RoleId ;
		private long[] BC001124_A328AppTypeId ;
		private long[] BC001124_A169AppTypePrmId ;
		private String[] BC001124_A505RoleAppTypePrmPropId ;
		private String[] BC001124_A506RoleAppTypePrmPropValue ;
		private DateTime[] BC001124_A507RoleAppTypePrmPropCreDate ;
		private String[] BC001124_A508RoleAppTypePrmPropCreUser ;
		private DateTime[] BC001124_A509RoleAppTypePrmPropUpdDate ;
		private String[] BC001124_A510RoleAppTypePrmPropUpdUser ;
		private int[] BC001124_A1RepId ;
		private int[] BC001125_A1RepId ;
	}

}
