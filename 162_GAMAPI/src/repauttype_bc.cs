/*
 * Maps an SdtRepAutType object, keyed by RepId and RepAutTypeName and holding a nested Property
 * collection keyed by property id, onto database rows through numbered cursors on pr_default. The
 * public entry points Load, LoadKey, Save and Check copy the SDT into the A fields with
 * RowToVars73. They then pick insert, update or delete from the SDT mode, from whether the key row
 * exists, and from whether the key differs from its Z snapshot, and finally write the fields back
 * with VarsToRow73. Z fields hold the values last read from the database and feed the optimistic
 * concurrency checks. AnyError carries failure from step to step, and messages go to a private
 * list that is swapped into the context for the duration of each public call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using System.Data.SqlClient;
using System.Security;
namespace GAM.API
{
	public class repauttype_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
		/// closes the connections that this instance opened.
		/// </summary>
		public repauttype_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore( "Default");
			IsMain = true;
			context.SetDefaultTheme("Modern")  ;
		}

		/// <summary>
		/// Embedded use: shares the caller's context and connections. IsMain stays false, so
		/// cleanup leaves the connections open for the caller.
		/// </summary>
		public repauttype_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore( "Default");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Prepares an empty record for insertion. The SDT is read into fields, insert defaults are
		/// applied (enabled flag, creation user and date, reset non-key values), and the result is
		/// written back with mode forced to "INS". The order matters: standaloneModal must run
		/// after InitializeNonKey0X73 has cleared the fields, and before AddRow0X73 copies them
		/// out.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow0X73( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey0X73( ) ;
			standaloneModal( ) ;
			AddRow0X73( ) ;
			Gx_mode = "INS";
			return  ;
		}

		/// <summary>
		/// Runs only after EndLevel0X73 has set trnEnded on a clean finish. It resets the flag and,
		/// after an insert, copies the new key into the Z snapshot and switches the SDT to "UPD". A
		/// second Save on the same object therefore updates the row it just created instead of
		/// inserting it again.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				/* Execute user event: E110X2 */
				E110X2 ();
				// Clearing the flag first makes a repeated call harmless. The delete path in Save
				// reaches AfterTrn twice, and the second call does nothing.
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					Z1RepId = A1RepId;
					Z344RepAutTypeName = A344RepAutTypeName;
					SetMode( "UPD") ;
				}
			}
			return  ;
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
		/// Validates the parent and then the Property rows without writing anything; insert_Check
		/// and the other check methods call it. In "DLT" mode only the delete controls run.
		/// Otherwise the foreign key and the allowed values are checked and ZM0X73(10) refreshes
		/// the child-related snapshot. IsConfirmed becomes 1 only if the children also pass.
		/// </summary>
		protected void CONFIRM_0X0( )
		{
			BeforeValidate0X73( ) ;
			if ( AnyError == 0 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
				{
					OnDeleteControls0X73( ) ;
				}
				else
				{
					CheckExtendedTable0X73( ) ;
					if ( AnyError == 0 )
					{
						ZM0X73( 10) ;
					}
					CloseExtendedTableCursors0X73( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				/* Save parent mode. */
				sMode73 = Gx_mode;
				CONFIRM_0X74( ) ;
				if ( AnyError == 0 )
				{
					/* Restore parent mode. */
					Gx_mode = sMode73;
					IsConfirmed = 1;
				}
				/* Restore parent mode. */
				Gx_mode = sMode73;
			}
		}

		/// <summary>
		/// Walks the Property collection and validates each row that will be written. ReadRow0X74
		/// pre-increments the index, so items are read 1-based: with Count 3 the index goes 0→1,
		/// 1→2 and 2→3, and the loop stops when 3 &lt; 3 fails. A row with a blank mode gets "INS"
		/// or "UPD" from RcdFound74. Rows in "INS" mode with nIsMod_74 equal to 0 are skipped
		/// entirely.
		/// </summary>
		protected void CONFIRM_0X74( )
		{
			nGXsfl_74_idx = 0;
			while ( nGXsfl_74_idx < bcRepAutType.gxTpr_Property.Count )
			{
				ReadRow0X74( ) ;
				if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
				{
					if ( RcdFound74 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				/* Update control block for changed rows. */
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_74 != 0 ) )
				{
					GetKey0X74( ) ;
					// Insert case. The key must not exist yet, which GetKey0X74 just checked; an
					// existing key yields DuplicatePrimaryKey.
					if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
					{
						if ( RcdFound74 == 0 )
						{
							Gx_mode = "INS";
							BeforeValidate0X74( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable0X74( ) ;
								if ( AnyError == 0 )
								{
								}
								CloseExtendedTableCursors0X74( ) ;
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
						// Non-insert case. For "DLT" the stored row is loaded and its delete
						// controls run. For "UPD" validation runs only if the row was marked
						// modified. A missing row is an error except in "DLT" mode, where it is
						// ignored.
						if ( RcdFound74 != 0 )
						{
							if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
							{
								Gx_mode = "DLT";
								getByPrimaryKey0X74( ) ;
								Load0X74( ) ;
								BeforeValidate0X74( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls0X74( ) ;
								}
							}
							else
							{
								if ( nIsMod_74 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate0X74( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable0X74( ) ;
										if ( AnyError == 0 )
										{
										}
										CloseExtendedTableCursors0X74( ) ;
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
					// Writes the possibly changed mode and values back into the same collection
					// item, so the later ProcessNestedLevel0X74 sees the mode decided here.
					VarsToRow74( ((SdtRepAutType_Properties)bcRepAutType.gxTpr_Property.Item(nGXsfl_74_idx))) ;
				}
			}
			return  ;
		}

		protected void E120X2( )
		{
		}

		protected void E110X2( )
		{
		}

		/// <summary>
		/// Copies current A values into the Z snapshot, and the argument selects which set is
		/// copied. 9 copies the non-key parent fields plus the child value fields. 10 copies only
		/// the child-related fields. 0 copies both sets. -9, used right after a row is loaded,
		/// copies the keys and parent fields but not the child fields. For example, Insert0X73
		/// calls ZM0X73(0), so Z equals what is about to be inserted.
		/// </summary>
		protected void ZM0X73( short GX_JID )
		{
			if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
			{
				Z391RepAutTypeUpdUser = A391RepAutTypeUpdUser;
				Z390RepAutTypeUpdDate = A390RepAutTypeUpdDate;
				Z340RepAutTypeId = A340RepAutTypeId;
				Z272RepAutTypeFun = A272RepAutTypeFun;
				Z357RepAutTypeIsEna = A357RepAutTypeIsEna;
				Z356RepAutTypeDsc = A356RepAutTypeDsc;
				Z388RepAutTypeCreDate = A388RepAutTypeCreDate;
				Z389RepAutTypeCreUser = A389RepAutTypeCreUser;
				Z341RepAutTypePropId = A341RepAutTypePropId;
				Z343RepAutTypePropValue = A343RepAutTypePropValue;
				Z453RepAutTypeDscLocalized = A453RepAutTypeDscLocalized;
			}
			if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
			{
				Z341RepAutTypePropId = A341RepAutTypePropId;
				Z343RepAutTypePropValue = A343RepAutTypePropValue;
				Z453RepAutTypeDscLocalized = A453RepAutTypeDscLocalized;
			}
			if ( GX_JID == -9 )
			{
				Z344RepAutTypeName = A344RepAutTypeName;
				Z391RepAutTypeUpdUser = A391RepAutTypeUpdUser;
				Z390RepAutTypeUpdDate = A390RepAutTypeUpdDate;
				Z340RepAutTypeId = A340RepAutTypeId;
				Z272RepAutTypeFun = A272RepAutTypeFun;
				Z357RepAutTypeIsEna = A357RepAutTypeIsEna;
				Z356RepAutTypeDsc = A356RepAutTypeDsc;
				Z388RepAutTypeCreDate = A388RepAutTypeCreDate;
				Z389RepAutTypeCreUser = A389RepAutTypeCreUser;
				Z1RepId = A1RepId;
			}
		}

		/// <summary>
		/// Gx_BScreen gates the insert defaults in standaloneModal. Resetting it to 0 lets those
		/// defaults apply.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Applies insert defaults only in "INS" mode with Gx_BScreen 0. The enabled flag is forced
		/// to true whenever it is false, so an insert in this state cannot keep false. The creation
		/// user is filled from usergetlogin only when blank after trimming, and the creation date
		/// from DateTimeUtil.ServerNow only when it is still DateTime.MinValue. Calls made in "DSP"
		/// mode leave all fields untouched.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ! ( A357RepAutTypeIsEna ) && ( Gx_BScreen == 0 ) )
			{
				A357RepAutTypeIsEna = true;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A389RepAutTypeCreUser)) && ( Gx_BScreen == 0 ) )
			{
				GXt_char1 = A389RepAutTypeCreUser;
				new usergetlogin(context ).execute( out  GXt_char1) ;
				A389RepAutTypeCreUser = GXt_char1;
				n389RepAutTypeCreUser = false;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A388RepAutTypeCreDate ) && ( Gx_BScreen == 0 ) )
			{
				A388RepAutTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
				n388RepAutTypeCreDate = false;
			}
		}

		/// <summary>
		/// Reads the parent row for the current key through cursor 5, whose columns land in the
		/// BC000X7 arrays. If the status is not 101 the fields are copied and ZM0X73(-9) snapshots
		/// them. The localized description is recomputed either way, from whatever description the
		/// fields now hold.
		/// </summary>
		protected void Load0X73( )
		{
			/* Using cursor BC000X7 */
			pr_default.execute(5, new Object[] {A1RepId, A344RepAutTypeName});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound73 = 1;
				A391RepAutTypeUpdUser = BC000X7_A391RepAutTypeUpdUser[0];
				n391RepAutTypeUpdUser = BC000X7_n391RepAutTypeUpdUser[0];
				A390RepAutTypeUpdDate = BC000X7_A390RepAutTypeUpdDate[0];
				n390RepAutTypeUpdDate = BC000X7_n390RepAutTypeUpdDate[0];
				A340RepAutTypeId = BC000X7_A340RepAutTypeId[0];
				A272RepAutTypeFun = BC000X7_A272RepAutTypeFun[0];
				A357RepAutTypeIsEna = BC000X7_A357RepAutTypeIsEna[0];
				A356RepAutTypeDsc = BC000X7_A356RepAutTypeDsc[0];
				n356RepAutTypeDsc = BC000X7_n356RepAutTypeDsc[0];
				A388RepAutTypeCreDate = BC000X7_A388RepAutTypeCreDate[0];
				n388RepAutTypeCreDate = BC000X7_n388RepAutTypeCreDate[0];
				A389RepAutTypeCreUser = BC000X7_A389RepAutTypeCreUser[0];
				n389RepAutTypeCreUser = BC000X7_n389RepAutTypeCreUser[0];
				ZM0X73( -9) ;
			}
			pr_default.close(5);
			OnLoadActions0X73( ) ;
		}

		protected void OnLoadActions0X73( )
		{
			A453RepAutTypeDscLocalized = GetRepAutTypeDscLocalized0( A356RepAutTypeDsc) ;
		}

		/// <summary>
		/// Validates references and value ranges before a write. Cursor 4 must find the RepId;
		/// otherwise a ForeignKeyNotFound message is tied to REPID. The type id must be one of the
		/// five literals listed, and the function one of two. Each failure adds its own message, so
		/// one call can report all three problems. The localized description is refreshed at the
		/// end.
		/// </summary>
		protected void CheckExtendedTable0X73( )
		{
			standaloneModal( ) ;
			/* Using cursor BC000X6 */
			pr_default.execute(4, new Object[] {A1RepId});
			if ( (pr_default.getStatus(4) == 101) )
			{
				GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(4);
			if ( ! ( ( StringUtil.StrCmp(A340RepAutTypeId, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(A340RepAutTypeId, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(A340RepAutTypeId, "TrustedConnection") == 0 ) || ( StringUtil.StrCmp(A340RepAutTypeId, "LDAP") == 0 ) || ( StringUtil.StrCmp(A340RepAutTypeId, "OpenId") == 0 ) ) )
			{
				GX_msglist.addItem("Field Authentication Type Id is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			if ( ! ( ( StringUtil.StrCmp(A272RepAutTypeFun, "AuthenticationAndRoles") == 0 ) || ( StringUtil.StrCmp(A272RepAutTypeFun, "OnlyAuthentication") == 0 ) ) )
			{
				GX_msglist.addItem("Field Authentication Function is out of range", "OutOfRange", 1, "");
				AnyError = 1;
			}
			A453RepAutTypeDscLocalized = GetRepAutTypeDscLocalized0( A356RepAutTypeDsc) ;
		}

		/// <summary>
		/// Cursor 4 is closed again here so that callers which skip CheckExtendedTable0X73 can
		/// still call this safely.
		/// </summary>
		protected void CloseExtendedTableCursors0X73( )
		{
			pr_default.close(4);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Tests only whether a parent row exists for the key, through cursor 6. It sets RcdFound73
		/// and loads no fields; Save and Check use it to choose their branch.
		/// </summary>
		protected void GetKey0X73( )
		{
			/* Using cursor BC000X8 */
			pr_default.execute(6, new Object[] {A1RepId, A344RepAutTypeName});
			if ( (pr_default.getStatus(6) != 101) )
			{
				RcdFound73 = 1;
			}
			else
			{
				RcdFound73 = 0;
			}
			pr_default.close(6);
		}

		/// <summary>
		/// Loads the parent row by key through cursor 3, which fills the BC000X5 arrays. ZM0X73(9)
		/// runs before the fields are overwritten, then the row is copied in and Load0X73 reads it
		/// again in "DSP" mode, so the insert defaults in standaloneModal cannot alter the loaded
		/// values. If an error is pending afterwards, the non-key fields are cleared and RcdFound73
		/// is reset. The caller's mode is restored on both paths.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC000X5 */
			pr_default.execute(3, new Object[] {A1RepId, A344RepAutTypeName});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM0X73( 9) ;
				RcdFound73 = 1;
				A344RepAutTypeName = BC000X5_A344RepAutTypeName[0];
				A391RepAutTypeUpdUser = BC000X5_A391RepAutTypeUpdUser[0];
				n391RepAutTypeUpdUser = BC000X5_n391RepAutTypeUpdUser[0];
				A390RepAutTypeUpdDate = BC000X5_A390RepAutTypeUpdDate[0];
				n390RepAutTypeUpdDate = BC000X5_n390RepAutTypeUpdDate[0];
				A340RepAutTypeId = BC000X5_A340RepAutTypeId[0];
				A272RepAutTypeFun = BC000X5_A272RepAutTypeFun[0];
				A357RepAutTypeIsEna = BC000X5_A357RepAutTypeIsEna[0];
				A356RepAutTypeDsc = BC000X5_A356RepAutTypeDsc[0];
				n356RepAutTypeDsc = BC000X5_n356RepAutTypeDsc[0];
				A388RepAutTypeCreDate = BC000X5_A388RepAutTypeCreDate[0];
				n388RepAutTypeCreDate = BC000X5_n388RepAutTypeCreDate[0];
				A389RepAutTypeCreUser = BC000X5_A389RepAutTypeCreUser[0];
				n389RepAutTypeCreUser = BC000X5_n389RepAutTypeCreUser[0];
				A1RepId = BC000X5_A1RepId[0];
				Z1RepId = A1RepId;
				Z344RepAutTypeName = A344RepAutTypeName;
				sMode73 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load0X73( ) ;
				if ( AnyError == 1 )
				{
					RcdFound73 = 0;
					InitializeNonKey0X73( ) ;
				}
				Gx_mode = sMode73;
			}
			else
			{
				RcdFound73 = 0;
				InitializeNonKey0X73( ) ;
				sMode73 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode73;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Sets the mode from existence, "UPD" if the key is found and "INS" otherwise, and then
		/// loads or clears the fields through getByPrimaryKey.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey0X73( ) ;
			if ( RcdFound73 == 0 )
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
		/// Runs the same validation as a save, then drops the confirmed flag, so Check never leaves
		/// the object marked as confirmed. update_Check and delete_Check reuse it unchanged; the
		/// mode set by the caller is what makes CONFIRM_0X0 take the delete or non-delete path.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_0X0( ) ;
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

		/* Optimistic locking control (before update/delete) */
		protected void CheckOptimisticConcurrency0X73( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC000X4 */
				pr_default.execute(2, new Object[] {A1RepId, A344RepAutTypeName});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"RepAutType"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z391RepAutTypeUpdUser, BC000X4_A391RepAutTypeUpdUser[0]) != 0 ) || ( Z390RepAutTypeUpdDate != BC000X4_A390RepAutTypeUpdDate[0] ) || ( StringUtil.StrCmp(Z340RepAutTypeId, BC000X4_A340RepAutTypeId[0]) != 0 ) || ( StringUtil.StrCmp(Z272RepAutTypeFun, BC000X4_A272RepAutTypeFun[0]) != 0 ) || ( Z357RepAutTypeIsEna != BC000X4_A357RepAutTypeIsEna[0] ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z356RepAutTypeDsc, BC000X4_A356RepAutTypeDsc[0]) != 0 ) || ( Z388RepAutTypeCreDate != BC000X4_A388RepAutTypeCreDate[0] ) || ( StringUtil.StrCmp(Z389RepAutTypeCreUser, BC000X4_A389RepAutTypeCreUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"RepAutType"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
					else
					{
					}
				}
			}
		}

		/// <summary>
		/// Parent insert pipeline: validate, snapshot, stamp the update user and date in
		/// AfterConfirm0X73, execute insert cursor 7, then write the children through
		/// ProcessLevel0X73. Each stage runs only while AnyError is 0. If the concurrency check
		/// fails, the stored row is reloaded instead. EndLevel0X73 runs whenever validation passed,
		/// and it is what sets trnEnded.
		/// </summary>
		protected void Insert0X73( )
		{
			BeforeValidate0X73( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0X73( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0X73( 0) ;
				CheckOptimisticConcurrency0X73( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0X73( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0X73( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000X9 */
							pr_default.execute(7, new Object[] {A344RepAutTypeName, n391RepAutTypeUpdUser, A391RepAutTypeUpdUser, n390RepAutTypeUpdDate, A390RepAutTypeUpdDate, A340RepAutTypeId, A272RepAutTypeFun, A357RepAutTypeIsEna, n356RepAutTypeDsc, A356RepAutTypeDsc, n388RepAutTypeCreDate, A388RepAutTypeCreDate, n389RepAutTypeCreUser, A389RepAutTypeCreUser, A1RepId});
							pr_default.close(7);
							// Marks the RepAutType table as updated in the data store's cache
							// provider right after the statement runs, before its status is
							// examined.
							dsDefault.SmartCacheProvider.SetUpdated("RepAutType") ;
							// Status 1 from the insert cursor is the case reported as a duplicate
							// key.
							if ( (pr_default.getStatus(7) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel0X73( ) ;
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
					Load0X73( ) ;
				}
				EndLevel0X73( ) ;
			}
			CloseExtendedTableCursors0X73( ) ;
		}

		/// <summary>
		/// Parent update pipeline. It mirrors Insert0X73 but uses update cursor 8 with the key as
		/// the last two parameters. On success getByPrimaryKey re-reads the row, so the Z snapshot
		/// matches the stored values before the next save.
		/// </summary>
		protected void Update0X73( )
		{
			BeforeValidate0X73( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0X73( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0X73( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0X73( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0X73( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000X10 */
							pr_default.execute(8, new Object[] {n391RepAutTypeUpdUser, A391RepAutTypeUpdUser, n390RepAutTypeUpdDate, A390RepAutTypeUpdDate, A340RepAutTypeId, A272RepAutTypeFun, A357RepAutTypeIsEna, n356RepAutTypeDsc, A356RepAutTypeDsc, n388RepAutTypeCreDate, A388RepAutTypeCreDate, n389RepAutTypeCreUser, A389RepAutTypeCreUser, A1RepId, A344RepAutTypeName});
							pr_default.close(8);
							dsDefault.SmartCacheProvider.SetUpdated("RepAutType") ;
							// Status 103 adds a lock message and sets AnyError, so the branch
							// below then also adds the unexpected-error message.
							if ( (pr_default.getStatus(8) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"RepAutType"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0X73( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel0X73( ) ;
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
				EndLevel0X73( ) ;
			}
			CloseExtendedTableCursors0X73( ) ;
		}

		protected void DeferredUpdate0X73( )
		{
		}

		/// <summary>
		/// Deletes the parent and all of its Property rows. It checks concurrency and references
		/// first, then stamps the update fields. Children are deleted one by one while scanning
		/// cursor 17, and only then is the parent removed by cursor 9. Doing the children first
		/// means no Property row is left pointing at a deleted parent. EndLevel0X73 always runs in
		/// "DLT" mode, and the caller's mode is restored afterwards.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate0X73( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0X73( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0X73( ) ;
				AfterConfirm0X73( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0X73( ) ;
					if ( AnyError == 0 )
					{
						ScanKeyStart0X74( ) ;
						while ( RcdFound74 != 0 )
						{
							getByPrimaryKey0X74( ) ;
							Delete0X74( ) ;
							ScanKeyNext0X74( ) ;
						}
						ScanKeyEnd0X74( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000X11 */
							pr_default.execute(9, new Object[] {A1RepId, A344RepAutTypeName});
							pr_default.close(9);
							dsDefault.SmartCacheProvider.SetUpdated("RepAutType") ;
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
			sMode73 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0X73( ) ;
			Gx_mode = sMode73;
		}

		/// <summary>
		/// Recomputes the localized description and then uses cursor 10 to look for rows that still
		/// refer to this key. If any is found the delete is refused with
		/// CannotDeleteReferencedRecord.
		/// </summary>
		protected void OnDeleteControls0X73( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				A453RepAutTypeDscLocalized = GetRepAutTypeDscLocalized0( A356RepAutTypeDsc) ;
			}
			if ( AnyError == 0 )
			{
				/* Using cursor BC000X12 */
				pr_default.execute(10, new Object[] {A1RepId, A344RepAutTypeName});
				if ( (pr_default.getStatus(10) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(10);
			}
		}

		/// <summary>
		/// Writes the Property collection in two passes. The first pass calls Insert0X74,
		/// Delete0X74 or Update0X74 for each row that is not an unmodified insert. The second pass,
		/// run only when everything succeeded, removes the "DLT" items and re-reads the others from
		/// the database in "UPD" mode.
		/// </summary>
		protected void ProcessNestedLevel0X74( )
		{
			nGXsfl_74_idx = 0;
			while ( nGXsfl_74_idx < bcRepAutType.gxTpr_Property.Count )
			{
				ReadRow0X74( ) ;
				if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
				{
					if ( RcdFound74 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				/* Update control block for changed rows. */
				if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_74 != 0 ) )
				{
					standaloneNotModal0X74( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
					{
						Gx_mode = "INS";
						Insert0X74( ) ;
					}
					else
					{
						if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
						{
							Gx_mode = "DLT";
							Delete0X74( ) ;
						}
						else
						{
							Gx_mode = "UPD";
							Update0X74( ) ;
						}
					}
				}
				KeyVarsToRow74( ((SdtRepAutType_Properties)bcRepAutType.gxTpr_Property.Item(nGXsfl_74_idx))) ;
			}
			if ( AnyError == 0 )
			{
				nGXsfl_74_idx = 0;
				while ( nGXsfl_74_idx < bcRepAutType.gxTpr_Property.Count )
				{
					ReadRow0X74( ) ;
					if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
					{
						if ( RcdFound74 == 0 )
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
						// Removing item n shifts the following items down one slot. Decrementing
						// the index makes the next ReadRow0X74 read slot n again. With items a,
						// b(DLT), c: b is removed at index 2, the index drops to 1, and c is then
						// read from slot 2.
						bcRepAutType.gxTpr_Property.RemoveElement(nGXsfl_74_idx);
						nGXsfl_74_idx = (short)(nGXsfl_74_idx-1);
					}
					else
					{
						Gx_mode = "UPD";
						getByPrimaryKey0X74( ) ;
						VarsToRow74( ((SdtRepAutType_Properties)bcRepAutType.gxTpr_Property.Item(nGXsfl_74_idx))) ;
					}
				}
			}
			// Clears the child fields and the per-row flags so the next parent operation starts
			// from a clean child state.
			InitAll0X74( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_74 = 0;
			nIsMod_74 = 0;
			Gxremove74 = 0;
		}

		/// <summary>
		/// Child processing rewrites Gx_mode for each row, so the parent mode is kept in sMode73
		/// and restored afterwards.
		/// </summary>
		protected void ProcessLevel0X73( )
		{
			/* Save parent mode. */
			sMode73 = Gx_mode;
			ProcessNestedLevel0X74( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode73;
		}

		/// <summary>
		/// Common tail of every parent write. Cursor 2, opened by the concurrency check, is closed
		/// except in "INS" mode. trnEnded is set only when no error occurred, which lets AfterTrn
		/// run. On error, context.wjLoc and context.nUserReturn are cleared.
		/// </summary>
		protected void EndLevel0X73( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				pr_default.close(2);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete0X73( ) ;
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
		/// Opens cursor 11 for the current key and loads its first row into the fields. Cursor 11
		/// stays open for ScanKeyNext0X73 until ScanKeyEnd0X73 closes it; Load and LoadKey use the
		/// resulting RcdFound73 as the existence flag.
		/// </summary>
		public void ScanKeyStart0X73( )
		{
			/* Using cursor BC000X13 */
			pr_default.execute(11, new Object[] {A1RepId, A344RepAutTypeName});
			RcdFound73 = 0;
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound73 = 1;
				A344RepAutTypeName = BC000X13_A344RepAutTypeName[0];
				A391RepAutTypeUpdUser = BC000X13_A391RepAutTypeUpdUser[0];
				n391RepAutTypeUpdUser = BC000X13_n391RepAutTypeUpdUser[0];
				A390RepAutTypeUpdDate = BC000X13_A390RepAutTypeUpdDate[0];
				n390RepAutTypeUpdDate = BC000X13_n390RepAutTypeUpdDate[0];
				A340RepAutTypeId = BC000X13_A340RepAutTypeId[0];
				A272RepAutTypeFun = BC000X13_A272RepAutTypeFun[0];
				A357RepAutTypeIsEna = BC000X13_A357RepAutTypeIsEna[0];
				A356RepAutTypeDsc = BC000X13_A356RepAutTypeDsc[0];
				n356RepAutTypeDsc = BC000X13_n356RepAutTypeDsc[0];
				A388RepAutTypeCreDate = BC000X13_A388RepAutTypeCreDate[0];
				n388RepAutTypeCreDate = BC000X13_n388RepAutTypeCreDate[0];
				A389RepAutTypeCreUser = BC000X13_A389RepAutTypeCreUser[0];
				n389RepAutTypeCreUser = BC000X13_n389RepAutTypeCreUser[0];
				A1RepId = BC000X13_A1RepId[0];
			}
		}

		/// <summary>
		/// RcdFound73 is cleared before loading, so it stays 0 when the cursor has no further row.
		/// </summary>
		protected void ScanKeyNext0X73( )
		{
			pr_default.readNext(11);
			RcdFound73 = 0;
			ScanKeyLoad0X73( ) ;
		}

		/// <summary>
		/// The fields are copied under "DSP" mode, and the caller's mode is restored whether or not
		/// a row was read.
		/// </summary>
		protected void ScanKeyLoad0X73( )
		{
			sMode73 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound73 = 1;
				A344RepAutTypeName = BC000X13_A344RepAutTypeName[0];
				A391RepAutTypeUpdUser = BC000X13_A391RepAutTypeUpdUser[0];
				n391RepAutTypeUpdUser = BC000X13_n391RepAutTypeUpdUser[0];
				A390RepAutTypeUpdDate = BC000X13_A390RepAutTypeUpdDate[0];
				n390RepAutTypeUpdDate = BC000X13_n390RepAutTypeUpdDate[0];
				A340RepAutTypeId = BC000X13_A340RepAutTypeId[0];
				A272RepAutTypeFun = BC000X13_A272RepAutTypeFun[0];
				A357RepAutTypeIsEna = BC000X13_A357RepAutTypeIsEna[0];
				A356RepAutTypeDsc = BC000X13_A356RepAutTypeDsc[0];
				n356RepAutTypeDsc = BC000X13_n356RepAutTypeDsc[0];
				A388RepAutTypeCreDate = BC000X13_A388RepAutTypeCreDate[0];
				n388RepAutTypeCreDate = BC000X13_n388RepAutTypeCreDate[0];
				A389RepAutTypeCreUser = BC000X13_A389RepAutTypeCreUser[0];
				n389RepAutTypeCreUser = BC000X13_n389RepAutTypeCreUser[0];
				A1RepId = BC000X13_A1RepId[0];
			}
			Gx_mode = sMode73;
		}

		protected void ScanKeyEnd0X73( )
		{
			pr_default.close(11);
		}

		/// <summary>
		/// Stamps the update user from usergetlogin and the update date from
		/// DateTimeUtil.ServerNow. It runs after validation in the insert, update and delete
		/// pipelines alike.
		/// </summary>
		protected void AfterConfirm0X73( )
		{
			/* After Confirm Rules */
			GXt_char1 = A391RepAutTypeUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A391RepAutTypeUpdUser = GXt_char1;
			n391RepAutTypeUpdUser = false;
			A390RepAutTypeUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n390RepAutTypeUpdDate = false;
		}

		protected void BeforeInsert0X73( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate0X73( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete0X73( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete0X73( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate0X73( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes0X73( )
		{
		}

		/// <summary>
		/// Child snapshot. 11 or 0 copies the Property value and the parent's non-key fields. -11,
		/// used after a child row is read, copies the three key parts and the value.
		/// </summary>
		protected void ZM0X74( short GX_JID )
		{
			if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
			{
				Z343RepAutTypePropValue = A343RepAutTypePropValue;
				Z340RepAutTypeId = A340RepAutTypeId;
				Z272RepAutTypeFun = A272RepAutTypeFun;
				Z357RepAutTypeIsEna = A357RepAutTypeIsEna;
				Z356RepAutTypeDsc = A356RepAutTypeDsc;
				Z388RepAutTypeCreDate = A388RepAutTypeCreDate;
				Z389RepAutTypeCreUser = A389RepAutTypeCreUser;
				Z390RepAutTypeUpdDate = A390RepAutTypeUpdDate;
				Z391RepAutTypeUpdUser = A391RepAutTypeUpdUser;
				Z453RepAutTypeDscLocalized = A453RepAutTypeDscLocalized;
			}
			if ( GX_JID == -11 )
			{
				Z344RepAutTypeName = A344RepAutTypeName;
				Z341RepAutTypePropId = A341RepAutTypePropId;
				Z343RepAutTypePropValue = A343RepAutTypePropValue;
				Z1RepId = A1RepId;
			}
		}

		protected void standaloneNotModal0X74( )
		{
		}

		protected void standaloneModal0X74( )
		{
		}

		/// <summary>
		/// Reads one Property row by its full key through cursor 12 and snapshots it with
		/// ZM0X74(-11) when found.
		/// </summary>
		protected void Load0X74( )
		{
			/* Using cursor BC000X14 */
			pr_default.execute(12, new Object[] {A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound74 = 1;
				A343RepAutTypePropValue = BC000X14_A343RepAutTypePropValue[0];
				ZM0X74( -11) ;
			}
			pr_default.close(12);
			OnLoadActions0X74( ) ;
		}

		protected void OnLoadActions0X74( )
		{
		}

		/// <summary>
		/// Gx_BScreen is set to 1 only around standaloneModal0X74 and reset afterwards, so the
		/// parent insert defaults gated on 0 are not disturbed.
		/// </summary>
		protected void CheckExtendedTable0X74( )
		{
			Gx_BScreen = 1;
			standaloneModal0X74( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors0X74( )
		{
		}

		protected void enableDisable0X74( )
		{
		}

		/// <summary>
		/// Tests existence of a single Property row by its full key through cursor 13, setting
		/// RcdFound74 only.
		/// </summary>
		protected void GetKey0X74( )
		{
			/* Using cursor BC000X15 */
			pr_default.execute(13, new Object[] {A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound74 = 1;
			}
			else
			{
				RcdFound74 = 0;
			}
			pr_default.close(13);
		}

		/// <summary>
		/// Loads one Property row through cursor 1. On a hit, ZM0X74(11) runs and the non-key value
		/// is cleared before the stored id and value are copied in. Load0X74 then reloads it under
		/// "DSP" mode. On a miss the value is cleared. Cursor 1 is closed at the end on both paths.
		/// </summary>
		protected void getByPrimaryKey0X74( )
		{
			/* Using cursor BC000X3 */
			pr_default.execute(1, new Object[] {A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM0X74( 11) ;
				RcdFound74 = 1;
				InitializeNonKey0X74( ) ;
				A341RepAutTypePropId = BC000X3_A341RepAutTypePropId[0];
				A343RepAutTypePropValue = BC000X3_A343RepAutTypePropValue[0];
				Z1RepId = A1RepId;
				Z344RepAutTypeName = A344RepAutTypeName;
				Z341RepAutTypePropId = A341RepAutTypePropId;
				sMode74 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal0X74( ) ;
				Load0X74( ) ;
				Gx_mode = sMode74;
			}
			else
			{
				RcdFound74 = 0;
				InitializeNonKey0X74( ) ;
				sMode74 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal0X74( ) ;
				Gx_mode = sMode74;
			}
			if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
			{
				DisableAttributes0X74( ) ;
			}
			pr_default.close(1);
		}

		/* Optimistic locking control (before update/delete) */
		protected void CheckOptimisticConcurrency0X74( )
		{
			if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
			{
				/* Using cursor BC000X2 */
				pr_default.execute(0, new Object[] {A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"RepAutTypeProp"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z343RepAutTypePropValue, BC000X2_A343RepAutTypePropValue[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"RepAutTypeProp"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Child insert through cursor 14, with parameters in the order name, property id, value,
		/// RepId. Status 1 is reported as a duplicate key. There is no success message at this
		/// level; the parent adds one.
		/// </summary>
		protected void Insert0X74( )
		{
			BeforeValidate0X74( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0X74( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM0X74( 0) ;
				CheckOptimisticConcurrency0X74( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0X74( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert0X74( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000X16 */
							pr_default.execute(14, new Object[] {A344RepAutTypeName, A341RepAutTypePropId, A343RepAutTypePropValue, A1RepId});
							pr_default.close(14);
							dsDefault.SmartCacheProvider.SetUpdated("RepAutTypeProp") ;
							// Same duplicate-key check as the parent insert, applied to the child
							// statement's status.
							if ( (pr_default.getStatus(14) == 1) )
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
					Load0X74( ) ;
				}
				EndLevel0X74( ) ;
			}
			CloseExtendedTableCursors0X74( ) ;
		}

		/// <summary>
		/// Child update through cursor 15, which sets only the Property value. On success
		/// getByPrimaryKey0X74 refreshes the child Z snapshot.
		/// </summary>
		protected void Update0X74( )
		{
			BeforeValidate0X74( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable0X74( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0X74( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm0X74( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate0X74( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC000X17 */
							pr_default.execute(15, new Object[] {A343RepAutTypePropValue, A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
							pr_default.close(15);
							dsDefault.SmartCacheProvider.SetUpdated("RepAutTypeProp") ;
							if ( (pr_default.getStatus(15) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"RepAutTypeProp"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate0X74( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									getByPrimaryKey0X74( ) ;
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
				EndLevel0X74( ) ;
			}
			CloseExtendedTableCursors0X74( ) ;
		}

		protected void DeferredUpdate0X74( )
		{
		}

		/// <summary>
		/// Child delete through cursor 16, by all three key parts. It runs in "DLT" mode from the
		/// concurrency check to EndLevel0X74, and the mode saved before EndLevel0X74 is put back
		/// afterwards.
		/// </summary>
		protected void Delete0X74( )
		{
			Gx_mode = "DLT";
			BeforeValidate0X74( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency0X74( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls0X74( ) ;
				AfterConfirm0X74( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete0X74( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC000X18 */
						pr_default.execute(16, new Object[] {A1RepId, A344RepAutTypeName, A341RepAutTypePropId});
						pr_default.close(16);
						dsDefault.SmartCacheProvider.SetUpdated("RepAutTypeProp") ;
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
			sMode74 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel0X74( ) ;
			Gx_mode = sMode74;
		}

		protected void OnDeleteControls0X74( )
		{
			standaloneModal0X74( ) ;
		}

		/// <summary>
		/// Closes the child concurrency cursor except in "INS" mode, and on error clears the same
		/// context fields as EndLevel0X73. Unlike the parent level it never sets trnEnded.
		/// </summary>
		protected void EndLevel0X74( )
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
		/// Opens cursor 17 for every Property row of the current parent key and loads the first
		/// one. The delete method and the Load methods keep it open while iterating and close it in
		/// ScanKeyEnd0X74.
		/// </summary>
		public void ScanKeyStart0X74( )
		{
			/* Using cursor BC000X19 */
			pr_default.execute(17, new Object[] {A1RepId, A344RepAutTypeName});
			RcdFound74 = 0;
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound74 = 1;
				A341RepAutTypePropId = BC000X19_A341RepAutTypePropId[0];
				A343RepAutTypePropValue = BC000X19_A343RepAutTypePropValue[0];
			}
		}

		protected void ScanKeyNext0X74( )
		{
			pr_default.readNext(17);
			RcdFound74 = 0;
			ScanKeyLoad0X74( ) ;
		}

		protected void ScanKeyLoad0X74( )
		{
			sMode74 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound74 = 1;
				A341RepAutTypePropId = BC000X19_A341RepAutTypePropId[0];
				A343RepAutTypePropValue = BC000X19_A343RepAutTypePropValue[0];
			}
			Gx_mode = sMode74;
		}

		protected void ScanKeyEnd0X74( )
		{
			pr_default.close(17);
		}

		protected void AfterConfirm0X74( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert0X74( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate0X74( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete0X74( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete0X74( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate0X74( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes0X74( )
		{
		}

		/// <summary>
		/// Writes the parent fields into the bound SDT.
		/// </summary>
		protected void AddRow0X73( )
		{
			VarsToRow73( bcRepAutType) ;
		}

		/// <summary>
		/// Reads the bound SDT into the parent fields, always with forceLoad 1.
		/// </summary>
		protected void ReadRow0X73( )
		{
			RowToVars73( bcRepAutType, 1) ;
		}

		/// <summary>
		/// Appends a new child SDT built from the current child fields. It is marked "UPD" and
		/// unmodified because it mirrors a stored row, so CONFIRM_0X74 skips its validation unless
		/// the caller later marks it modified.
		/// </summary>
		protected void AddRow0X74( )
		{
			SdtRepAutType_Properties obj74 ;
			obj74 = new SdtRepAutType_Properties(context);
			VarsToRow74( obj74) ;
			bcRepAutType.gxTpr_Property.Add(obj74, 0);
			obj74.gxTpr_Mode = "UPD";
			obj74.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Advances the shared index before reading, which is why callers start the index at 0 and
		/// items are addressed 1-based.
		/// </summary>
		protected void ReadRow0X74( )
		{
			nGXsfl_74_idx = (short)(nGXsfl_74_idx+1);
			RowToVars74( ((SdtRepAutType_Properties)bcRepAutType.gxTpr_Property.Item(nGXsfl_74_idx)), 1) ;
		}

		/// <summary>
		/// Resets the non-key parent fields to their insert defaults: enabled true, creation date
		/// from DateTimeUtil.ServerNow, creation user from usergetlogin, every other field empty or
		/// DateTime.MinValue. The Z snapshot is cleared as well, so a following concurrency check
		/// would see every field as changed.
		/// </summary>
		protected void InitializeNonKey0X73( )
		{
			A391RepAutTypeUpdUser = "";
			n391RepAutTypeUpdUser = false;
			A390RepAutTypeUpdDate = (DateTime)(DateTime.MinValue);
			n390RepAutTypeUpdDate = false;
			A453RepAutTypeDscLocalized = "";
			A340RepAutTypeId = "";
			A272RepAutTypeFun = "";
			A356RepAutTypeDsc = "";
			n356RepAutTypeDsc = false;
			A357RepAutTypeIsEna = true;
			A388RepAutTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n388RepAutTypeCreDate = false;
			A389RepAutTypeCreUser = new usergetlogin(context).executeUdp( );
			n389RepAutTypeCreUser = false;
			Z391RepAutTypeUpdUser = "";
			Z390RepAutTypeUpdDate = (DateTime)(DateTime.MinValue);
			Z340RepAutTypeId = "";
			Z272RepAutTypeFun = "";
			Z357RepAutTypeIsEna = false;
			Z356RepAutTypeDsc = "";
			Z388RepAutTypeCreDate = (DateTime)(DateTime.MinValue);
			Z389RepAutTypeCreUser = "";
		}

		/// <summary>
		/// Clears the key as well as the non-key fields.
		/// </summary>
		protected void InitAll0X73( )
		{
			A1RepId = 0;
			A344RepAutTypeName = "";
			InitializeNonKey0X73( ) ;
		}

		/// <summary>
		/// Restores the enabled flag and the creation user and date from the i fields, which
		/// initialize filled once with the insert defaults.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A357RepAutTypeIsEna = i357RepAutTypeIsEna;
			A389RepAutTypeCreUser = i389RepAutTypeCreUser;
			n389RepAutTypeCreUser = false;
			A388RepAutTypeCreDate = i388RepAutTypeCreDate;
			n388RepAutTypeCreDate = false;
		}

		protected void InitializeNonKey0X74( )
		{
			A343RepAutTypePropValue = "";
			Z343RepAutTypePropValue = "";
		}

		protected void InitAll0X74( )
		{
			A341RepAutTypePropId = "";
			InitializeNonKey0X74( ) ;
		}

		protected void StandaloneModalInsert0X74( )
		{
		}

		/// <summary>
		/// Copies the parent fields, their Z snapshot, the null flags (bool to short 0 or 1) and
		/// the mode into the SDT. It is used after every public operation, so callers see the final
		/// mode and the refreshed snapshot.
		/// </summary>
		public void VarsToRow73( SdtRepAutType obj73 )
		{
			obj73.gxTpr_Mode = Gx_mode;
			obj73.gxTpr_Repauttypeupduser = A391RepAutTypeUpdUser;
			obj73.gxTpr_Repauttypeupddate = A390RepAutTypeUpdDate;
			obj73.gxTpr_Repauttypedsclocalized = A453RepAutTypeDscLocalized;
			obj73.gxTpr_Repauttypeid = A340RepAutTypeId;
			obj73.gxTpr_Repauttypefun = A272RepAutTypeFun;
			obj73.gxTpr_Repauttypedsc = A356RepAutTypeDsc;
			obj73.gxTpr_Repauttypeisena = A357RepAutTypeIsEna;
			obj73.gxTpr_Repauttypecredate = A388RepAutTypeCreDate;
			obj73.gxTpr_Repauttypecreuser = A389RepAutTypeCreUser;
			obj73.gxTpr_Repid = A1RepId;
			obj73.gxTpr_Repauttypename = A344RepAutTypeName;
			obj73.gxTpr_Repid_Z = Z1RepId;
			obj73.gxTpr_Repauttypename_Z = Z344RepAutTypeName;
			obj73.gxTpr_Repauttypeid_Z = Z340RepAutTypeId;
			obj73.gxTpr_Repauttypefun_Z = Z272RepAutTypeFun;
			obj73.gxTpr_Repauttypeisena_Z = Z357RepAutTypeIsEna;
			obj73.gxTpr_Repauttypedsc_Z = Z356RepAutTypeDsc;
			obj73.gxTpr_Repauttypecredate_Z = Z388RepAutTypeCreDate;
			obj73.gxTpr_Repauttypecreuser_Z = Z389RepAutTypeCreUser;
			obj73.gxTpr_Repauttypeupddate_Z = Z390RepAutTypeUpdDate;
			obj73.gxTpr_Repauttypeupduser_Z = Z391RepAutTypeUpdUser;
			obj73.gxTpr_Repauttypedsclocalized_Z = Z453RepAutTypeDscLocalized;
			obj73.gxTpr_Repauttypedsc_N = (short)(Convert.ToInt16(n356RepAutTypeDsc));
			obj73.gxTpr_Repauttypecredate_N = (short)(Convert.ToInt16(n388RepAutTypeCreDate));
			obj73.gxTpr_Repauttypecreuser_N = (short)(Convert.ToInt16(n389RepAutTypeCreUser));
			obj73.gxTpr_Repauttypeupddate_N = (short)(Convert.ToInt16(n390RepAutTypeUpdDate));
			obj73.gxTpr_Repauttypeupduser_N = (short)(Convert.ToInt16(n391RepAutTypeUpdUser));
			obj73.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Writes back only the two key parts.
		/// </summary>
		public void KeyVarsToRow73( SdtRepAutType obj73 )
		{
			obj73.gxTpr_Repid = A1RepId;
			obj73.gxTpr_Repauttypename = A344RepAutTypeName;
			return  ;
		}

		/// <summary>
		/// Copies the SDT into the fields. With forceLoad 1 the update and creation user and date
		/// are taken from the SDT. With 0, as in Save, Check and Load, those four fields keep their
		/// current values, so the audit fields come from this object's own state rather than from
		/// the SDT. The description null flag is first set false and then overwritten from the
		/// SDT's _N value.
		/// </summary>
		public void RowToVars73( SdtRepAutType obj73 ,
		                         int forceLoad )
		{
			Gx_mode = obj73.gxTpr_Mode;
			if ( forceLoad == 1 )
			{
				A391RepAutTypeUpdUser = obj73.gxTpr_Repauttypeupduser;
				n391RepAutTypeUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A390RepAutTypeUpdDate = obj73.gxTpr_Repauttypeupddate;
				n390RepAutTypeUpdDate = false;
			}
			A453RepAutTypeDscLocalized = obj73.gxTpr_Repauttypedsclocalized;
			A340RepAutTypeId = obj73.gxTpr_Repauttypeid;
			A272RepAutTypeFun = obj73.gxTpr_Repauttypefun;
			A356RepAutTypeDsc = obj73.gxTpr_Repauttypedsc;
			n356RepAutTypeDsc = false;
			A357RepAutTypeIsEna = obj73.gxTpr_Repauttypeisena;
			if ( forceLoad == 1 )
			{
				A388RepAutTypeCreDate = obj73.gxTpr_Repauttypecredate;
				n388RepAutTypeCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A389RepAutTypeCreUser = obj73.gxTpr_Repauttypecreuser;
				n389RepAutTypeCreUser = false;
			}
			A1RepId = obj73.gxTpr_Repid;
			A344RepAutTypeName = obj73.gxTpr_Repauttypename;
			Z1RepId = obj73.gxTpr_Repid_Z;
			Z344RepAutTypeName = obj73.gxTpr_Repauttypename_Z;
			Z340RepAutTypeId = obj73.gxTpr_Repauttypeid_Z;
			Z272RepAutTypeFun = obj73.gxTpr_Repauttypefun_Z;
			Z357RepAutTypeIsEna = obj73.gxTpr_Repauttypeisena_Z;
			Z356RepAutTypeDsc = obj73.gxTpr_Repauttypedsc_Z;
			Z388RepAutTypeCreDate = obj73.gxTpr_Repauttypecredate_Z;
			Z389RepAutTypeCreUser = obj73.gxTpr_Repauttypecreuser_Z;
			Z390RepAutTypeUpdDate = obj73.gxTpr_Repauttypeupddate_Z;
			Z391RepAutTypeUpdUser = obj73.gxTpr_Repauttypeupduser_Z;
			Z453RepAutTypeDscLocalized = obj73.gxTpr_Repauttypedsclocalized_Z;
			n356RepAutTypeDsc = (bool)(Convert.ToBoolean(obj73.gxTpr_Repauttypedsc_N));
			n388RepAutTypeCreDate = (bool)(Convert.ToBoolean(obj73.gxTpr_Repauttypecredate_N));
			n389RepAutTypeCreUser = (bool)(Convert.ToBoolean(obj73.gxTpr_Repauttypecreuser_N));
			n390RepAutTypeUpdDate = (bool)(Convert.ToBoolean(obj73.gxTpr_Repauttypeupddate_N));
			n391RepAutTypeUpdUser = (bool)(Convert.ToBoolean(obj73.gxTpr_Repauttypeupduser_N));
			Gx_mode = obj73.gxTpr_Mode;
			return  ;
		}

		/// <summary>
		/// The nIsMod_74 flag is stored in Modified, which CONFIRM_0X74 and ProcessNestedLevel0X74
		/// read back to decide whether an "INS" row is written.
		/// </summary>
		public void VarsToRow74( SdtRepAutType_Properties obj74 )
		{
			obj74.gxTpr_Mode = Gx_mode;
			obj74.gxTpr_Repauttypepropvalue = A343RepAutTypePropValue;
			obj74.gxTpr_Repauttypepropid = A341RepAutTypePropId;
			obj74.gxTpr_Repauttypepropid_Z = Z341RepAutTypePropId;
			obj74.gxTpr_Repauttypepropvalue_Z = Z343RepAutTypePropValue;
			obj74.gxTpr_Modified = nIsMod_74;
			return  ;
		}

		public void KeyVarsToRow74( SdtRepAutType_Properties obj74 )
		{
			obj74.gxTpr_Repauttypepropid = A341RepAutTypePropId;
			return  ;
		}

		/// <summary>
		/// The forceLoad argument is not consulted at the child level; every field is always
		/// copied.
		/// </summary>
		public void RowToVars74( SdtRepAutType_Properties obj74 ,
		                         int forceLoad )
		{
			Gx_mode = obj74.gxTpr_Mode;
			A343RepAutTypePropValue = obj74.gxTpr_Repauttypepropvalue;
			A341RepAutTypePropId = obj74.gxTpr_Repauttypepropid;
			Z341RepAutTypePropId = obj74.gxTpr_Repauttypepropid_Z;
			Z343RepAutTypePropValue = obj74.gxTpr_Repauttypepropvalue_Z;
			nIsMod_74 = obj74.gxTpr_Modified;
			return  ;
		}

		/// <summary>
		/// Loads by an explicit key: obj[0] is cast to the int RepId and obj[1] to the string name.
		/// A found row gets mode "UPD" and its Property rows are reloaded into the cleared
		/// collection. A missing row gets mode "INS", a foreign key check through cursor 18, and a
		/// PrimaryKeyNotFound error. The caller's message list is restored at the end.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// Messages produced during the call go to LclMsgLst, which GetMessages returns; the
			// context's own list is put back before returning.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			A344RepAutTypeName = (string)getParm(obj,1);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0X73( ) ;
			ScanKeyStart0X73( ) ;
			if ( RcdFound73 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000X20 */
				pr_default.execute(18, new Object[] {A1RepId});
				if ( (pr_default.getStatus(18) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(18);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z344RepAutTypeName = A344RepAutTypeName;
			}
			// Snapshots the loaded values, or the cleared defaults when nothing was found, so a
			// following Save compares against them.
			ZM0X73( -9) ;
			OnLoadActions0X73( ) ;
			AddRow0X73( ) ;
			// Clearing before the scan means the collection holds exactly the stored Property
			// rows, in cursor order.
			bcRepAutType.gxTpr_Property.ClearCollection();
			if ( RcdFound73 == 1 )
			{
				ScanKeyStart0X74( ) ;
				nGXsfl_74_idx = 1;
				while ( RcdFound74 != 0 )
				{
					Z1RepId = A1RepId;
					Z344RepAutTypeName = A344RepAutTypeName;
					Z341RepAutTypePropId = A341RepAutTypePropId;
					ZM0X74( -11) ;
					OnLoadActions0X74( ) ;
					nRcdExists_74 = 1;
					nIsMod_74 = 0;
					AddRow0X74( ) ;
					nGXsfl_74_idx = (short)(nGXsfl_74_idx+1);
					ScanKeyNext0X74( ) ;
				}
				ScanKeyEnd0X74( ) ;
			}
			ScanKeyEnd0X73( ) ;
			if ( RcdFound73 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same flow as LoadKey, but the key comes from the bound SDT via RowToVars73 with
		/// forceLoad 0.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			/* Load key start */
			RowToVars73( bcRepAutType, 0) ;
			/* Load key finish */
			ScanKeyStart0X73( ) ;
			if ( RcdFound73 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC000X20 */
				pr_default.execute(18, new Object[] {A1RepId});
				if ( (pr_default.getStatus(18) == 101) )
				{
					GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(18);
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				Z344RepAutTypeName = A344RepAutTypeName;
			}
			ZM0X73( -9) ;
			OnLoadActions0X73( ) ;
			AddRow0X73( ) ;
			bcRepAutType.gxTpr_Property.ClearCollection();
			if ( RcdFound73 == 1 )
			{
				ScanKeyStart0X74( ) ;
				nGXsfl_74_idx = 1;
				while ( RcdFound74 != 0 )
				{
					Z1RepId = A1RepId;
					Z344RepAutTypeName = A344RepAutTypeName;
					Z341RepAutTypePropId = A341RepAutTypePropId;
					ZM0X74( -11) ;
					OnLoadActions0X74( ) ;
					nRcdExists_74 = 1;
					nIsMod_74 = 0;
					AddRow0X74( ) ;
					nGXsfl_74_idx = (short)(nGXsfl_74_idx+1);
					ScanKeyNext0X74( ) ;
				}
				ScanKeyEnd0X74( ) ;
			}
			ScanKeyEnd0X73( ) ;
			if ( RcdFound73 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Saves the bound SDT. The key is read from the SDT and its existence tested, then the
		/// branch is chosen as follows. Mode "INS" inserts. If the row exists, a key that differs
		/// from the Z snapshot is restored and reported, "DLT" deletes, and anything else updates.
		/// If the row is missing, "DLT" is an error; "UPD" is an error too (a duplicate when the
		/// key changed, deleted otherwise); any other mode inserts. Results and the final mode are
		/// written back to the SDT.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars73( bcRepAutType, 0) ;
			nKeyPressed = (byte)(1);
			GetKey0X73( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				/* Insert record */
				Insert0X73( ) ;
			}
			else
			{
				if ( RcdFound73 == 1 )
				{
					// Example: the SDT holds key (5, "a") but Z holds (5, "b"). The key is put
					// back to (5, "b") and no write happens, because changing a key through an
					// update is refused.
					if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344RepAutTypeName, Z344RepAutTypeName) != 0 ) )
					{
						A1RepId = Z1RepId;
						A344RepAutTypeName = Z344RepAutTypeName;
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
						Update0X73( ) ;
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
						if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344RepAutTypeName, Z344RepAutTypeName) != 0 ) )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert0X73( ) ;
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
								Insert0X73( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
			VarsToRow73( bcRepAutType) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Validates the bound SDT as Save would, choosing the branch the same way, but calls the
		/// check methods, which write nothing. The cursors that may remain open are closed and the
		/// "RepAutType_BC" data stores are rolled back before the fields are written back to the
		/// SDT.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars73( bcRepAutType, 0) ;
			nKeyPressed = (byte)(3);
			IsConfirmed = 0;
			GetKey0X73( ) ;
			if ( RcdFound73 == 1 )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344RepAutTypeName, Z344RepAutTypeName) != 0 ) )
				{
					A1RepId = Z1RepId;
					A344RepAutTypeName = Z344RepAutTypeName;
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
				if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A344RepAutTypeName, Z344RepAutTypeName) != 0 ) )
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
			pr_default.close(18);
			context.RollbackDataStores("RepAutType_BC");
			VarsToRow73( bcRepAutType) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns 1 if the last operation left AnyError set, else 0.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the SDT, not from the field, so a mode set directly on the SDT is
		/// seen here.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcRepAutType.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode both in the field and in the SDT so the two stay in step.
		/// </summary>
		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcRepAutType.gxTpr_Mode = Gx_mode;
			return  ;
		}

		/// <summary>
		/// Binds a new SDT, treating an empty mode as "INS". sdtToBc equal to 1 copies this
		/// object's current fields into the SDT. Any other value loads the SDT into the fields with
		/// forceLoad 1. Passing the already-bound SDT only fixes an empty mode.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			if ( ( sdt != bcRepAutType ) )
			{
				bcRepAutType = (SdtRepAutType)(sdt);
				if ( StringUtil.StrCmp(bcRepAutType.gxTpr_Mode, "") == 0 )
				{
					bcRepAutType.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow73( bcRepAutType) ;
				}
				else
				{
					RowToVars73( bcRepAutType, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcRepAutType.gxTpr_Mode, "") == 0 )
				{
					bcRepAutType.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars73( bcRepAutType, 1) ;
			return  ;
		}

		public SdtRepAutType RepAutType_BC
		{
			get {
				return bcRepAutType ;
			}

		}

		/// <summary>
		/// Running this handler as a page only initializes its state; no request processing happens
		/// here.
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
		/// Finds the localized text for a description. Cursor 19 is executed with
		/// nA356RepAutTypeDsc and the description, and its rows are scanned for the first whose
		/// literal equals the description and whose language id equals the value from
		/// getcurrentlanguage, which is called for each row that matches the literal. Example: rows
		/// (desc, "es", x) and (desc, "en", y) with the current language "en" return y. No match
		/// returns "".
		/// </summary>
		protected string GetRepAutTypeDscLocalized0( string E356RepAutTypeDsc )
		{
			X444LiteralLocalized = "";
			Gx_first = true;
			/* Using cursor BC000X21 */
			pr_default.execute(19, new Object[] {nA356RepAutTypeDsc, E356RepAutTypeDsc});
			while ( (pr_default.getStatus(19) != 101) )
			{
				if ( StringUtil.StrCmp(BC000X21_A443Literal[0], E356RepAutTypeDsc) == 0 )
				{
					if ( StringUtil.StrCmp(BC000X21_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 )
					{
						X444LiteralLocalized = BC000X21_A444LiteralLocalized[0];
						break;
					}
				}
				pr_default.readNext(19);
			}
			pr_default.close(19);
			return X444LiteralLocalized ;
		}

		/// <summary>
		/// Flushes output and closes cursors 1, 3 and 18, which Check and getByPrimaryKey may leave
		/// open. Connections are closed only when this instance created its own context.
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
			pr_default.close(3);
			pr_default.close(18);
		}

		/// <summary>
		/// Resets every field, then binds result arrays of length one to the data store provider.
		/// The order of the Object[][] entries is the cursor number used in execute: entry 0 is
		/// BC000X2, entry 1 is BC000X3, and so on up to entry 19, BC000X21. Empty entries belong to
		/// cursors whose results are not read. Insert defaults are then seeded into the A, Z and i
		/// fields before the start event runs.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			PreviousTooltip = "";
			PreviousCaption = "";
			Gx_mode = "";
			Z344RepAutTypeName = "";
			A344RepAutTypeName = "";
			sMode73 = "";
			Z391RepAutTypeUpdUser = "";
			A391RepAutTypeUpdUser = "";
			Z390RepAutTypeUpdDate = (DateTime)(DateTime.MinValue);
			A390RepAutTypeUpdDate = (DateTime)(DateTime.MinValue);
			Z340RepAutTypeId = "";
			A340RepAutTypeId = "";
			Z272RepAutTypeFun = "";
			A272RepAutTypeFun = "";
			Z356RepAutTypeDsc = "";
			A356RepAutTypeDsc = "";
			Z388RepAutTypeCreDate = (DateTime)(DateTime.MinValue);
			A388RepAutTypeCreDate = (DateTime)(DateTime.MinValue);
			Z389RepAutTypeCreUser = "";
			A389RepAutTypeCreUser = "";
			Z341RepAutTypePropId = "";
			A341RepAutTypePropId = "";
			Z343RepAutTypePropValue = "";
			A343RepAutTypePropValue = "";
			Z453RepAutTypeDscLocalized = "";
			A453RepAutTypeDscLocalized = "";
			BC000X7_A344RepAutTypeName = new string[] {""} ;
			BC000X7_A391RepAutTypeUpdUser = new string[] {""} ;
			BC000X7_n391RepAutTypeUpdUser = new bool[] {false} ;
			BC000X7_A390RepAutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000X7_n390RepAutTypeUpdDate = new bool[] {false} ;
			BC000X7_A340RepAutTypeId = new string[] {""} ;
			BC000X7_A272RepAutTypeFun = new string[] {""} ;
			BC000X7_A357RepAutTypeIsEna = new bool[] {false} ;
			BC000X7_A356RepAutTypeDsc = new string[] {""} ;
			BC000X7_n356RepAutTypeDsc = new bool[] {false} ;
			BC000X7_A388RepAutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000X7_n388RepAutTypeCreDate = new bool[] {false} ;
			BC000X7_A389RepAutTypeCreUser = new string[] {""} ;
			BC000X7_n389RepAutTypeCreUser = new bool[] {false} ;
			BC000X7_A1RepId = new int[1] ;
			BC000X6_A1RepId = new int[1] ;
			BC000X8_A1RepId = new int[1] ;
			BC000X8_A344RepAutTypeName = new string[] {""} ;
			BC000X5_A344RepAutTypeName = new string[] {""} ;
			BC000X5_A391RepAutTypeUpdUser = new string[] {""} ;
			BC000X5_n391RepAutTypeUpdUser = new bool[] {false} ;
			BC000X5_A390RepAutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000X5_n390RepAutTypeUpdDate = new bool[] {false} ;
			BC000X5_A340RepAutTypeId = new string[] {""} ;
			BC000X5_A272RepAutTypeFun = new string[] {""} ;
			BC000X5_A357RepAutTypeIsEna = new bool[] {false} ;
			BC000X5_A356RepAutTypeDsc = new string[] {""} ;
			BC000X5_n356RepAutTypeDsc = new bool[] {false} ;
			BC000X5_A388RepAutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000X5_n388RepAutTypeCreDate = new bool[] {false} ;
			BC000X5_A389RepAutTypeCreUser = new string[] {""} ;
			BC000X5_n389RepAutTypeCreUser = new bool[] {false} ;
			BC000X5_A1RepId = new int[1] ;
			BC000X4_A344RepAutTypeName = new string[] {""} ;
			BC000X4_A391RepAutTypeUpdUser = new string[] {""} ;
			BC000X4_n391RepAutTypeUpdUser = new bool[] {false} ;
			BC000X4_A390RepAutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000X4_n390RepAutTypeUpdDate = new bool[] {false} ;
			BC000X4_A340RepAutTypeId = new string[] {""} ;
			BC000X4_A272RepAutTypeFun = new string[] {""} ;
			BC000X4_A357RepAutTypeIsEna = new bool[] {false} ;
			BC000X4_A356RepAutTypeDsc = new string[] {""} ;
			BC000X4_n356RepAutTypeDsc = new bool[] {false} ;
			BC000X4_A388RepAutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000X4_n388RepAutTypeCreDate = new bool[] {false} ;
			BC000X4_A389RepAutTypeCreUser = new string[] {""} ;
			BC000X4_n389RepAutTypeCreUser = new bool[] {false} ;
			BC000X4_A1RepId = new int[1] ;
			BC000X12_A1RepId = new int[1] ;
			BC000X13_A344RepAutTypeName = new string[] {""} ;
			BC000X13_A391RepAutTypeUpdUser = new string[] {""} ;
			BC000X13_n391RepAutTypeUpdUser = new bool[] {false} ;
			BC000X13_A390RepAutTypeUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC000X13_n390RepAutTypeUpdDate = new bool[] {false} ;
			BC000X13_A340RepAutTypeId = new string[] {""} ;
			BC000X13_A272RepAutTypeFun = new string[] {""} ;
			BC000X13_A357RepAutTypeIsEna = new bool[] {false} ;
			BC000X13_A356RepAutTypeDsc = new string[] {""} ;
			BC000X13_n356RepAutTypeDsc = new bool[] {false} ;
			BC000X13_A388RepAutTypeCreDate = new DateTime[] {DateTime.MinValue} ;
			BC000X13_n388RepAutTypeCreDate = new bool[] {false} ;
			BC000X13_A389RepAutTypeCreUser = new string[] {""} ;
			BC000X13_n389RepAutTypeCreUser = new bool[] {false} ;
			BC000X13_A1RepId = new int[1] ;
			GXt_char1 = "";
			BC000X14_A344RepAutTypeName = new string[] {""} ;
			BC000X14_A341RepAutTypePropId = new string[] {""} ;
			BC000X14_A343RepAutTypePropValue = new string[] {""} ;
			BC000X14_A1RepId = new int[1] ;
			BC000X15_A1RepId = new int[1] ;
			BC000X15_A344RepAutTypeName = new string[] {""} ;
			BC000X15_A341RepAutTypePropId = new string[] {""} ;
			BC000X3_A344RepAutTypeName = new string[] {""} ;
			BC000X3_A341RepAutTypePropId = new string[] {""} ;
			BC000X3_A343RepAutTypePropValue = new string[] {""} ;
			BC000X3_A1RepId = new int[1] ;
			sMode74 = "";
			BC000X2_A344RepAutTypeName = new string[] {""} ;
			BC000X2_A341RepAutTypePropId = new string[] {""} ;
			BC000X2_A343RepAutTypePropValue = new string[] {""} ;
			BC000X2_A1RepId = new int[1] ;
			BC000X19_A344RepAutTypeName = new string[] {""} ;
			BC000X19_A341RepAutTypePropId = new string[] {""} ;
			BC000X19_A343RepAutTypePropValue = new string[] {""} ;
			BC000X19_A1RepId = new int[1] ;
			i389RepAutTypeCreUser = "";
			i388RepAutTypeCreDate = (DateTime)(DateTime.MinValue);
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC000X20_A1RepId = new int[1] ;
			X444LiteralLocalized = "";
			E356RepAutTypeDsc = "";
			BC000X21_A443Literal = new string[] {""} ;
			BC000X21_A97LanguageId = new string[] {""} ;
			BC000X21_A444LiteralLocalized = new string[] {""} ;
			// Moving or removing any entry in this list shifts the cursor numbers that every
			// execute and getStatus call above relies on.
			pr_default = new DataStoreProvider(context, new repauttype_bc__default(),
				new Object[][] {
					new Object[] {
					BC000X2_A344RepAutTypeName, BC000X2_A341RepAutTypePropId, BC000X2_A343RepAutTypePropValue, BC000X2_A1RepId
					}
					, new Object[] {
					BC000X3_A344RepAutTypeName, BC000X3_A341RepAutTypePropId, BC000X3_A343RepAutTypePropValue, BC000X3_A1RepId
					}
					, new Object[] {
					BC000X4_A344RepAutTypeName, BC000X4_A391RepAutTypeUpdUser, BC000X4_n391RepAutTypeUpdUser, BC000X4_A390RepAutTypeUpdDate, BC000X4_n390RepAutTypeUpdDate, BC000X4_A340RepAutTypeId, BC000X4_A272RepAutTypeFun, BC000X4_A357RepAutTypeIsEna, BC000X4_A356RepAutTypeDsc, BC000X4_n356RepAutTypeDsc,
					BC000X4_A388RepAutTypeCreDate, BC000X4_n388RepAutTypeCreDate, BC000X4_A389RepAutTypeCreUser, BC000X4_n389RepAutTypeCreUser, BC000X4_A1RepId
					}
					, new Object[] {
					BC000X5_A344RepAutTypeName, BC000X5_A391RepAutTypeUpdUser, BC000X5_n391RepAutTypeUpdUser, BC000X5_A390RepAutTypeUpdDate, BC000X5_n390RepAutTypeUpdDate, BC000X5_A340RepAutTypeId, BC000X5_A272RepAutTypeFun, BC000X5_A357RepAutTypeIsEna, BC000X5_A356RepAutTypeDsc, BC000X5_n356RepAutTypeDsc,
					BC000X5_A388RepAutTypeCreDate, BC000X5_n388RepAutTypeCreDate, BC000X5_A389RepAutTypeCreUser, BC000X5_n389RepAutTypeCreUser, BC000X5_A1RepId
					}
					, new Object[] {
					BC000X6_A1RepId
					}
					, new Object[] {
					BC000X7_A344RepAutTypeName, BC000X7_A391RepAutTypeUpdUser, BC000X7_n391RepAutTypeUpdUser, BC000X7_A390RepAutTypeUpdDate, BC000X7_n390RepAutTypeUpdDate, BC000X7_A340RepAutTypeId, BC000X7_A272RepAutTypeFun, BC000X7_A357RepAutTypeIsEna, BC000X7_A356RepAutTypeDsc, BC000X7_n356RepAutTypeDsc,
					BC000X7_A388RepAutTypeCreDate, BC000X7_n388RepAutTypeCreDate, BC000X7_A389RepAutTypeCreUser, BC000X7_n389RepAutTypeCreUser, BC000X7_A1RepId
					}
					, new Object[] {
					BC000X8_A1RepId, BC000X8_A344RepAutTypeName
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000X12_A1RepId
					}
					, new Object[] {
					BC000X13_A344RepAutTypeName, BC000X13_A391RepAutTypeUpdUser, BC000X13_n391RepAutTypeUpdUser, BC000X13_A390RepAutTypeUpdDate, BC000X13_n390RepAutTypeUpdDate, BC000X13_A340RepAutTypeId, BC000X13_A272RepAutTypeFun, BC000X13_A357RepAutTypeIsEna, BC000X13_A356RepAutTypeDsc, BC000X13_n356RepAutTypeDsc,
					BC000X13_A388RepAutTypeCreDate, BC000X13_n388RepAutTypeCreDate, BC000X13_A389RepAutTypeCreUser, BC000X13_n389RepAutTypeCreUser, BC000X13_A1RepId
					}
					, new Object[] {
					BC000X14_A344RepAutTypeName, BC000X14_A341RepAutTypePropId, BC000X14_A343RepAutTypePropValue, BC000X14_A1RepId
					}
					, new Object[] {
					BC000X15_A1RepId, BC000X15_A344RepAutTypeName, BC000X15_A341RepAutTypePropId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC000X19_A344RepAutTypeName, BC000X19_A341RepAutTypePropId, BC000X19_A343RepAutTypePropValue, BC000X19_A1RepId
					}
					, new Object[] {
					BC000X20_A1RepId
					}
					, new Object[] {
					BC000X21_A443Literal, BC000X21_A97LanguageId, BC000X21_A444LiteralLocalized
					}
				}
			);
			// The same defaults are written to A, Z and i, so a freshly initialized object starts
			// with no difference between current and snapshot values.
			Z357RepAutTypeIsEna = true;
			A357RepAutTypeIsEna = true;
			i357RepAutTypeIsEna = true;
			Z388RepAutTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n388RepAutTypeCreDate = false;
			A388RepAutTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n388RepAutTypeCreDate = false;
			i388RepAutTypeCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n388RepAutTypeCreDate = false;
			Z389RepAutTypeCreUser = new usergetlogin(context).executeUdp( );
			n389RepAutTypeCreUser = false;
			A389RepAutTypeCreUser = new usergetlogin(context).executeUdp( );
			n389RepAutTypeCreUser = false;
			i389RepAutTypeCreUser = new usergetlogin(context).executeUdp( );
			n389RepAutTypeCreUser = false;
			INITTRN( ) ;
			/* Execute Start event if defined. */
			/* Execute user event: E120X2 */
			E120X2 ();
			standaloneNotModal( ) ;
		}

		/// <summary>
		/// Set to 1 by CONFIRM_0X0 and Save, and reset to 0 by the check methods.
		/// </summary>
		private short IsConfirmed ;
		private short IsModified ;
		/// <summary>
		/// Error flag shared by all steps. It is set to 1 on the first failure, and later stages
		/// test it before doing anything. Only the public entry points reset it to 0.
		/// </summary>
		private short AnyError ;
		private short nKeyPressed ;
		/// <summary>
		/// Modified flag of the current Property row, copied to and from the SDT item's Modified
		/// property.
		/// </summary>
		private short nIsMod_74 ;
		/// <summary>
		/// Set to 1 when the last child lookup or scan found a row, else 0.
		/// </summary>
		private short RcdFound74 ;
		private short GX_JID ;
		/// <summary>
		/// When 0, standaloneModal applies the insert defaults. CheckExtendedTable0X74 sets it to 1
		/// only for the duration of its call.
		/// </summary>
		private short Gx_BScreen ;
		/// <summary>
		/// Existence flag of the parent row from the last lookup or scan.
		/// </summary>
		private short RcdFound73 ;
		private short nRcdExists_74 ;
		private short Gxremove74 ;
		/// <summary>
		/// Set to 1 by EndLevel0X73 after an error-free write, and consumed and cleared by
		/// AfterTrn.
		/// </summary>
		private int trnEnded ;
		private int Z1RepId ;
		private int A1RepId ;
		private string scmdbuf ;
		private string PreviousTooltip ;
		private string PreviousCaption ;
		/// <summary>
		/// Current mode string. It is read from and written back to the SDT and is switched
		/// temporarily while rows are loaded.
		/// </summary>
		private string Gx_mode ;
		private string Z344RepAutTypeName ;
		private string A344RepAutTypeName ;
		/// <summary>
		/// Holds the parent mode while child processing or a load switches Gx_mode, so it can be
		/// restored afterwards.
		/// </summary>
		private string sMode73 ;
		private string Z340RepAutTypeId ;
		private string A340RepAutTypeId ;
		private string Z272RepAutTypeFun ;
		private string A272RepAutTypeFun ;
		private string Z356RepAutTypeDsc ;
		private string A356RepAutTypeDsc ;
		private string Z341RepAutTypePropId ;
		private string A341RepAutTypePropId ;
		private string GXt_char1 ;
		private string sMode74 ;
		private string E356RepAutTypeDsc ;
		private DateTime Z390RepAutTypeUpdDate ;
		private DateTime A390RepAutTypeUpdDate ;
		private DateTime Z388RepAutTypeCreDate ;
		private DateTime A388RepAutTypeCreDate ;
		/// <summary>
		/// Insert default for the creation date, set in initialize and copied back by
		/// StandaloneModalInsert.
		/// </summary>
		private DateTime i388RepAutTypeCreDate ;
		private bool Z357RepAutTypeIsEna ;
		private bool A357RepAutTypeIsEna ;
		private bool n389RepAutTypeCreUser ;
		private bool n388RepAutTypeCreDate ;
		private bool n391RepAutTypeUpdUser ;
		private bool n390RepAutTypeUpdDate ;
		private bool n356RepAutTypeDsc ;
		/// <summary>
		/// Carries the first group of comparisons in CheckOptimisticConcurrency0X73 into its second
		/// condition.
		/// </summary>
		private bool Gx_longc ;
		private bool i357RepAutTypeIsEna ;
		private bool Gx_first ;
		private bool nA356RepAutTypeDsc ;
		private string Z391RepAutTypeUpdUser ;
		private string A391RepAutTypeUpdUser ;
		private string Z389RepAutTypeCreUser ;
		private string A389RepAutTypeCreUser ;
		private string Z343RepAutTypePropValue ;
		private string A343RepAutTypePropValue ;
		private string Z453RepAutTypeDscLocalized ;
		private string A453RepAutTypeDscLocalized ;
		private string i389RepAutTypeCreUser ;
		private string X444LiteralLocalized ;
		/// <summary>
		/// The SDT this object reads from and writes to. It is replaced by SetSDT and returned by
		/// RepAutType_BC.
		/// </summary>
		private SdtRepAutType bcRepAutType ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider that owns every numbered cursor; the result arrays bound in initialize receive
		/// the columns of each read.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Single-element buffers into which a cursor writes the current row; index 0 is always
		/// read after execute or readNext.
		/// </summary>
		private string[] BC000X7_A344RepAutTypeName ;
		private string[] BC000X7_A391RepAutTypeUpdUser ;
		private bool[] BC000X7_n391RepAutTypeUpdUser ;
		private DateTime[] BC000X7_A390RepAutTypeUpdDate ;
		private bool[] BC000X7_n390RepAutTypeUpdDate ;
		private string[] BC000X7_A340RepAutTypeId ;
		private string[] BC000X7_A272RepAutTypeFun ;
		private bool[] BC000X7_A357RepAutTypeIsEna ;
		private string[] BC000X7_A356RepAutTypeDsc ;
		private bool[] BC000X7_n356RepAutTypeDsc ;
		private DateTime[] BC000X7_A388RepAutTypeCreDate ;
		private bool[] BC000X7_n388RepAutTypeCreDate ;
		private string[] BC000X7_A389RepAutTypeCreUser ;
		private bool[] BC000X7_n389RepAutTypeCreUser ;
		private int[] BC000X7_A1RepId ;
		private int[] BC000X6_A1RepId ;
		private int[] BC000X8_A1RepId ;
		private string[] BC000X8_A344RepAutTypeName ;
		private string[] BC000X5_A344RepAutTypeName ;
		private string[] BC000X5_A391RepAutTypeUpdUser ;
		private bool[] BC000X5_n391RepAutTypeUpdUser ;
		private DateTime[] BC000X5_A390RepAutTypeUpdDate ;
		private bool[] BC000X5_n390RepAutTypeUpdDate ;
		private string[] BC000X5_A340RepAutTypeId ;
		private string[] BC000X5_A272RepAutTypeFun ;
		private bool[] BC000X5_A357RepAutTypeIsEna ;
		private string[] BC000X5_A356RepAutTypeDsc ;
		private bool[] BC000X5_n356RepAutTypeDsc ;
		private DateTime[] BC000X5_A388RepAutTypeCreDate ;
		private bool[] BC000X5_n388RepAutTypeCreDate ;
		private string[] BC000X5_A389RepAutTypeCreUser ;
		private bool[] BC000X5_n389RepAutTypeCreUser ;
		private int[] BC000X5_A1RepId ;
		private string[] BC000X4_A344RepAutTypeName ;
		private string[] BC000X4_A391RepAutTypeUpdUser ;
		private bool[] BC000X4_n391RepAutTypeUpdUser ;
		private DateTime[] BC000X4_A390RepAutTypeUpdDate ;
		private bool[] BC000X4_n390RepAutTypeUpdDate ;
		private string[] BC000X4_A340RepAutTypeId ;
		private string[] BC000X4_A272RepAutTypeFun ;
		private bool[] BC000X4_A357RepAutTypeIsEna ;
		private string[] BC000X4_A356RepAutTypeDsc ;
		private bool[] BC000X4_n356RepAutTypeDsc ;
		private DateTime[] BC000X4_A388RepAutTypeCreDate ;
		private bool[] BC000X4_n388RepAutTypeCreDate ;
		private string[] BC000X4_A389RepAutTypeCreUser ;
		private bool[] BC000X4_n389RepAutTypeCreUser ;
		private int[] BC000X4_A1RepId ;
		private int[] BC000X12_A1RepId ;
		private string[] BC000X13_A344RepAutTypeName ;
		private string[] BC000X13_A391RepAutTypeUpdUser ;
		private bool[] BC000X13_n391RepAutTypeUpdUser ;
		private DateTime[] BC000X13_A390RepAutTypeUpdDate ;
		private bool[] BC000X13_n390RepAutTypeUpdDate ;
		private string[] BC000X13_A340RepAutTypeId ;
		private string[] BC000X13_A272RepAutTypeFun ;
		private bool[] BC000X13_A357RepAutTypeIsEna ;
		private string[] BC000X13_A356RepAutTypeDsc ;
		private bool[] BC000X13_n356RepAutTypeDsc ;
		private DateTime[] BC000X13_A388RepAutTypeCreDate ;
		private bool[] BC000X13_n388RepAutTypeCreDate ;
		private string[] BC000X13_A389RepAutTypeCreUser ;
		private bool[] BC000X13_n389RepAutTypeCreUser ;
		private int[] BC000X13_A1RepId ;
		private string[] BC000X14_A344RepAutTypeName ;
		private string[] BC000X14_A341RepAutTypePropId ;
		private string[] BC000X14_A343RepAutTypePropValue ;
		private int[] BC000X14_A1RepId ;
		private int[] BC000X15_A1RepId ;
		private string[] BC000X15_A344RepAutTypeName ;
		private string[] BC000X15_A341RepAutTypePropId ;
		private string[] BC000X3_A344RepAutTypeName ;
		private string[] BC000X3_A341RepAutTypePropId ;
		private string[] BC000X3_A343RepAutTypePropValue ;
		private int[] BC000X3_A1RepId ;
		private string[] BC000X2_A344RepAutTypeName ;
		private string[] BC000X2_A341RepAutTypePropId ;
		private string[] BC000X2_A343RepAutTypePropValue ;
		private int[] BC000X2_A1RepId ;
		private string[] BC000X19_A344RepAutTypeName ;
		private string[] BC000X19_A341RepAutTypePropId ;
		private string[] BC000X19_A343RepAutTypePropValue ;
		private int[] BC000X19_A1RepId ;
		/// <summary>
		/// Holds the caller's message list while a public call routes messages into LclMsgLst.
		/// </summary>
		private GeneXus.Application.msglist BackMsgLst ;
		/// <summary>
		/// Message list private to this object. It is emptied at the start of each public operation
		/// and returned by GetMessages.
		/// </summary>
		private GeneXus.Application.msglist LclMsgLst ;
		private int[] BC000X20_A1RepId ;
		private string[] BC000X21_A443Literal ;
		private string[] BC000X21_A97LanguageId ;
		private string[] BC000X21_A444LiteralLocalized ;
		/// <summary>
		/// Index into the Property collection, shared by ReadRow0X74 and the loops that call it.
		/// Those loops start it at 0 because ReadRow0X74 increments it before reading.
		/// </summary>
		private short nGXsfl_74_idx=1 ;
	}

}
