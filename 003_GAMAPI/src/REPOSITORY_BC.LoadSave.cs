/*
 * Loads, saves and validates one Repository record and its two child collections, Prop and Num,
 * through the SDT held in bcRepository. Load and LoadKey scan the parent row, set the mode to INS
 * or UPD, then rebuild both child collections from their own scans. Save and Check copy the SDT
 * into fields, pick insert, update or delete by comparing the key A1RepId with its old value
 * Z1RepId and RcdFound30, then write the fields back. Those four methods route messages into
 * LclMsgLst and restore the caller's list at the end, while AnyError feeds Errors().
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using System;


namespace GAM.API
{
	public partial class repository_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Copies one Prop row's current values, old _Z values, mode and modified flag into the
		/// shared fields; forceLoad is not read here.
		/// </summary>
		public void RowToVars32( SdtRepository_RepositoryProperties obj32 ,
								 int forceLoad )
		{
			Gx_mode = obj32.gxTpr_Mode;
			A227RepPropVal = obj32.gxTpr_Reppropval;
			A226RepPropId = obj32.gxTpr_Reppropid;
			Z226RepPropId = obj32.gxTpr_Reppropid_Z;
			Z227RepPropVal = obj32.gxTpr_Reppropval_Z;
			nIsMod_32 = obj32.gxTpr_Modified;
		}

		/// <summary>
		/// Inverse of RowToVars76 for Num rows, so a row copied in and back out keeps its current
		/// values, old values, mode and flag.
		/// </summary>
		public void VarsToRow76( SdtRepository_RepositoryNumerators obj76 )
		{
			obj76.gxTpr_Mode = Gx_mode;
			obj76.gxTpr_Repnumlast = A364RepNumLast;
			obj76.gxTpr_Repnumdate = A365RepNumDate;
			obj76.gxTpr_Repnumid = A363RepNumId;
			obj76.gxTpr_Repnumid_Z = Z363RepNumId;
			obj76.gxTpr_Repnumlast_Z = Z364RepNumLast;
			obj76.gxTpr_Repnumdate_Z = Z365RepNumDate;
			obj76.gxTpr_Modified = nIsMod_76;
		}

		/// <summary>
		/// Writes only the key, leaving the row's other values as they were.
		/// </summary>
		public void KeyVarsToRow76( SdtRepository_RepositoryNumerators obj76 )
		{
			obj76.gxTpr_Repnumid = A363RepNumId;
		}

		public void RowToVars76( SdtRepository_RepositoryNumerators obj76 ,
								 int forceLoad )
		{
			Gx_mode = obj76.gxTpr_Mode;
			A364RepNumLast = obj76.gxTpr_Repnumlast;
			A365RepNumDate = obj76.gxTpr_Repnumdate;
			A363RepNumId = obj76.gxTpr_Repnumid;
			Z363RepNumId = obj76.gxTpr_Repnumid_Z;
			Z364RepNumLast = obj76.gxTpr_Repnumlast_Z;
			Z365RepNumDate = obj76.gxTpr_Repnumdate_Z;
			nIsMod_76 = obj76.gxTpr_Modified;
		}

		/// <summary>
		/// Takes the key from the first element of obj; non-key fields are reset before the scan,
		/// so a missing record leaves blank values in INS mode.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A1RepId = (int)getParm(obj,0);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey0J30( ) ;
			ScanKeyStart0J30( ) ;
			// When found, the key is also stored as Z1RepId and O1RepId, so a later Save sees an
			// unchanged key and takes the update path.
			if ( ( RcdFound30 == 0 ) )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				O1RepId = A1RepId;
			}
			ZM0J30( -35) ;
			OnLoadActions0J30( ) ;
			AddRow0J30( ) ;
			// Cleared even when no parent row exists, so child rows from an earlier load never
			// survive.
			bcRepository.gxTpr_Prop.ClearCollection();
			if ( ( RcdFound30 == 1 ) )
			{
				ScanKeyStart0J32( ) ;
				// Row index starts at 1 and rises by one per child row read.
				nGXsfl_32_idx = 1;
				while ( ( RcdFound32 != 0 ) )
				{
					Z1RepId = A1RepId;
					Z226RepPropId = A226RepPropId;
					ZM0J32( -40) ;
					OnLoadActions0J32( ) ;
					// Loaded rows are marked as existing and unmodified.
					nRcdExists_32 = 1;
					nIsMod_32 = 0;
					AddRow0J32( ) ;
					nGXsfl_32_idx = (short)(nGXsfl_32_idx+1);
					ScanKeyNext0J32( ) ;
				}
				ScanKeyEnd0J32( ) ;
			}
			bcRepository.gxTpr_Num.ClearCollection();
			if ( ( RcdFound30 == 1 ) )
			{
				ScanKeyStart0J76( ) ;
				nGXsfl_76_idx = 1;
				while ( ( RcdFound76 != 0 ) )
				{
					Z1RepId = A1RepId;
					Z363RepNumId = A363RepNumId;
					ZM0J76( -41) ;
					OnLoadActions0J76( ) ;
					nRcdExists_76 = 1;
					nIsMod_76 = 0;
					AddRow0J76( ) ;
					nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
					ScanKeyNext0J76( ) ;
				}
				ScanKeyEnd0J76( ) ;
			}
			// The parent scan is closed only after both child scans have finished.
			ScanKeyEnd0J30( ) ;
			if ( ( RcdFound30 == 0 ) )
			{
				// A missing key still leaves the SDT in INS mode, but Errors() will return 1.
				base.GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same sequence as LoadKey, except the key comes from bcRepository via RowToVars30 and
		/// non-key fields are not reset first.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars30( bcRepository, 0) ;
			ScanKeyStart0J30( ) ;
			if ( ( RcdFound30 == 0 ) )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z1RepId = A1RepId;
				O1RepId = A1RepId;
			}
			ZM0J30( -35) ;
			OnLoadActions0J30( ) ;
			AddRow0J30( ) ;
			bcRepository.gxTpr_Prop.ClearCollection();
			if ( ( RcdFound30 == 1 ) )
			{
				ScanKeyStart0J32( ) ;
				nGXsfl_32_idx = 1;
				while ( ( RcdFound32 != 0 ) )
				{
					Z1RepId = A1RepId;
					Z226RepPropId = A226RepPropId;
					ZM0J32( -40) ;
					OnLoadActions0J32( ) ;
					nRcdExists_32 = 1;
					nIsMod_32 = 0;
					AddRow0J32( ) ;
					nGXsfl_32_idx = (short)(nGXsfl_32_idx+1);
					ScanKeyNext0J32( ) ;
				}
				ScanKeyEnd0J32( ) ;
			}
			bcRepository.gxTpr_Num.ClearCollection();
			if ( ( RcdFound30 == 1 ) )
			{
				ScanKeyStart0J76( ) ;
				nGXsfl_76_idx = 1;
				while ( ( RcdFound76 != 0 ) )
				{
					Z1RepId = A1RepId;
					Z363RepNumId = A363RepNumId;
					ZM0J76( -41) ;
					OnLoadActions0J76( ) ;
					nRcdExists_76 = 1;
					nIsMod_76 = 0;
					AddRow0J76( ) ;
					nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
					ScanKeyNext0J76( ) ;
				}
				ScanKeyEnd0J76( ) ;
			}
			ScanKeyEnd0J30( ) ;
			if ( ( RcdFound30 == 0 ) )
			{
				base.GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Example: mode UPD, record found, A1RepId 5 and Z1RepId 7 reverts the key to 7 and
		/// reports GXM_getbeforeupd; record not found with mode UPD and an unchanged key reports
		/// GXM_recdeleted; not found with any mode but DLT or UPD inserts.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			IsConfirmed = 1;
			RowToVars30( bcRepository, 0) ;
			nKeyPressed = 1;
			GetKey0J30( ) ;
			if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
			{
				Insert0J30( ) ;
			}
			else
			{
				if ( ( RcdFound30 == 1 ) )
				{
					if ( A1RepId != Z1RepId )
					{
						A1RepId = Z1RepId;
						base.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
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
						Update0J30( ) ;
					}
				}
				else
				{
					if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
					{
						base.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( A1RepId != Z1RepId )
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								base.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert0J30( ) ;
							}
						}
						else
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								base.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								Insert0J30( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
			// Copies the resulting values and mode back, so the caller's SDT reflects what
			// happened.
			VarsToRow30( bcRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Makes the same insert, update or delete choice as Save but calls the _Check variants
		/// with IsConfirmed 0 and nKeyPressed 3.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars30( bcRepository, 0) ;
			nKeyPressed = 3;
			IsConfirmed = 0;
			GetKey0J30( ) ;
			if ( ( RcdFound30 == 1 ) )
			{
				if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
				{
					base.GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else
				{
					if ( A1RepId != Z1RepId )
					{
						A1RepId = Z1RepId;
						base.GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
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
				if ( A1RepId != Z1RepId )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
					{
						base.GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			// Closes cursors 5, 3 and 1, then rolls back the Repository_BC data stores, so
			// anything the checks touched is not kept.
			pr_default.close(5);
			pr_default.close(3);
			pr_default.close(1);
			context.RollbackDataStores("Repository_BC");
			VarsToRow30( bcRepository) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Any nonzero AnyError maps to 1.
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
		/// Re-reads the mode from the SDT, so a mode set directly on the SDT takes effect.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcRepository.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcRepository.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// With a new SDT, an empty mode becomes INS; sdtToBc 1 writes the fields into it, any
		/// other value loads it into the fields. With the same SDT only the empty-mode default
		/// applies.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
							short sdtToBc )
		{
			if ( sdt != bcRepository )
			{
				bcRepository = (SdtRepository)(sdt);
				if ( StringUtil.StrCmp(bcRepository.gxTpr_Mode, "") == 0 )
				{
					bcRepository.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow30( bcRepository) ;
				}
				else
				{
					RowToVars30( bcRepository, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcRepository.gxTpr_Mode, "") == 0 )
				{
					bcRepository.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars30( bcRepository, 1) ;
		}

		public SdtRepository Repository_BC
		{
			get {
				return bcRepository ;
			}

		}

		/// <summary>
		/// Runs only setup; createObjects and Process have empty bodies.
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
		/// Walks cursor 38 rows until one matches the description and the current language, whose
		/// language is fetched anew for each row; returns that row's localized text, or an empty
		/// string when none match.
		/// </summary>
		protected string GetRepDscLocalized0( string E225RepDsc )
		{
			X444LiteralLocalized = "";
			Gx_first = true;
			/* Using cursor BC000J40 */
			pr_default.execute(38, new Object[] {E225RepDsc});
			while ( (pr_default.getStatus(38) != 101) )
			{
				if ( ( StringUtil.StrCmp(BC000J40_A443Literal[0], E225RepDsc) == 0 ) && ( StringUtil.StrCmp(BC000J40_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
				{
					X444LiteralLocalized = BC000J40_A444LiteralLocalized[0];
					break;
				}
				pr_default.readNext(38);
			}
			pr_default.close(38);
			return X444LiteralLocalized ;
		}

		/// <summary>
		/// Flushes output, closes cursors 1, 3 and 5, and closes connections only when IsMain is
		/// set.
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
			pr_default.close(5);
		}
	}

	
}
