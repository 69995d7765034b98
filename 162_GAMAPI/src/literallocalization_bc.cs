/*
 * Keeps one [LiteralLocalization] row, keyed by literal and language id, in step with an
 * SdtLiteralLocalization. LoadKey reads the row into the SDT and sets its mode, Save writes the
 * SDT back by that mode, and Check tests the key without keeping changes. SetSDT and initialize
 * must both run before any load, save or check, because bcLiteralLocalization, LclMsgLst and
 * pr_default are null until then. Each load, save or check clears AnyError and the messages first.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The business component of a literal's text in a language ([LiteralLocalization]), keyed by the literal and the language: loads a row by key into its SDT and saves the SDT
	/// back by its mode (INS, UPD, DLT).
	/// </summary>
	public class literallocalization_bc : GXHttpHandler, IGxSilentTrn
	{
		public literallocalization_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public literallocalization_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new string[] {""};
			buf1 = new string[] {""};
			buf2 = new string[] {""};
			// Cursors 0 and 1 share the buffers for literal, language id and localized text; the
			// write cursors return no rows and get empty arrays.
			pr_default = new DataStoreProvider(context, new literallocalization_bc__default(), new Object[][] {new Object[] {buf0, buf1, buf2}, new Object[] {buf0, buf1, buf2}, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcLiteralLocalization = (SdtLiteralLocalization)sdt;
			if ( String.IsNullOrEmpty(bcLiteralLocalization.gxTpr_Mode) )
			{
				bcLiteralLocalization.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcLiteralLocalization.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcLiteralLocalization.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The literal comes first and the language id second, the order that every keyed
			// statement's WHERE clause expects.
			return new Object[] {bcLiteralLocalization.gxTpr_Literal, bcLiteralLocalization.gxTpr_Languageid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill = true )
		{
			pr_default.execute(cursor, key);
			bool found = pr_default.getStatus(cursor) != 101;
			// Status 101 means no row was found; status 103 becomes a lock message, AnyError 1 and
			// a not-found result.
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"LiteralLocalization"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcLiteralLocalization.gxTpr_Literal = buf0[0];
				bcLiteralLocalization.gxTpr_Languageid = buf1[0];
				bcLiteralLocalization.gxTpr_Literallocalized = buf2[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// obj must hold the literal at index 0 and the language id at index 1, the same order
			// Key builds.
			bcLiteralLocalization.gxTpr_Literal = (string)obj[0];
			bcLiteralLocalization.gxTpr_Languageid = (string)obj[1];
			// A found row switches the SDT to UPD, so the next Save updates it. A missing row
			// stays INS with a key-not-found error, so a later Save would insert this key.
			if ( Read(0, Key()) )
			{
				SetMode("UPD");
			}
			else
			{
				SetMode("INS");
				LclMsgLst.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
		}

		public void Load( )
		{
			LoadKey(Key());
		}

		public void ReloadFromSDT( )
		{
		}

		public void Save( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			string mode = GetMode();
			if ( StringUtil.StrCmp(mode, "INS") == 0 )
			{
				Insert();
			}
			else if ( StringUtil.StrCmp(mode, "DLT") == 0 )
			{
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("LiteralLocalization");
			}
			else
			{
				// Other modes update. The locking cursor 1 reads the row without filling, so the
				// caller's edits survive, and a lock already reported keeps its single message.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Only the localized text is set; the literal and language id follow for the WHERE
				// clause.
				pr_default.execute(3, new Object[] {bcLiteralLocalization.gxTpr_Literallocalized, bcLiteralLocalization.gxTpr_Literal, bcLiteralLocalization.gxTpr_Languageid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("LiteralLocalization");
			}
		}

		void Insert( )
		{
			pr_default.execute(2, new Object[] {bcLiteralLocalization.gxTpr_Literal, bcLiteralLocalization.gxTpr_Languageid, bcLiteralLocalization.gxTpr_Literallocalized});
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// From here the mode is UPD, so saving the same SDT again updates the row instead
				// of inserting it twice.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("LiteralLocalization");
			}
			pr_default.close(2);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// Uses the unlocked cursor 0 without filling, so the SDT keeps the caller's values.
			bool found = Read(0, Key(), false);
			if ( found && StringUtil.StrCmp(GetMode(), "INS") == 0 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else if ( ! found && StringUtil.StrCmp(GetMode(), "INS") != 0 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
				AnyError = 1;
			}
			// The rollback runs whether or not an error was found.
			context.RollbackDataStores("literallocalization_bc");
		}

		public int Errors( )
		{
			return AnyError == 0 ? 0 : 1 ;
		}

		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		public GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
			return true ;
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		GeneXus.Data.IGxDataStore dsDefault => context.GetDataStore("Default");
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtLiteralLocalization bcLiteralLocalization ;
		private IDataStoreProvider pr_default ;
		private string[] buf0 ;
		private string[] buf1 ;
		private string[] buf2 ;
	}
}
