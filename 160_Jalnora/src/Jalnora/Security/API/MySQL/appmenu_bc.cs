/*
 * Keeps one AppMenu row in step with an SdtAppMenu. SetSDT attaches the SDT, LoadKey or Load reads
 * the row into it through shared one-element buffers, and Save writes it back with the
 * appmenu_bc__default cursor chosen by the mode. Each public operation first clears AnyError and
 * the message list, so Errors and GetMessages describe only the last call. A successful insert
 * switches the mode to UPD, so saving the same SDT again updates the row it created.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of an application's menu ([AppMenu], SdtAppMenu's transaction): loads a row by key into its SDT and
	/// saves the SDT back by its mode (INS, UPD, DLT). An insert without a menu id takes the application's next one (its
	/// numerator "AppMenu" in [ApplicationNum]).
	/// </summary>
	public class appmenu_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone use: it owns a new context and its data stores, and IsMain makes cleanup
		/// close the connections.
		/// </summary>
		public appmenu_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context, so its connections and transaction stay the caller's to
		/// close.
		/// </summary>
		public appmenu_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new int[] {0};
			buf1 = new long[] {0};
			buf2 = new long[] {0};
			buf3 = new string[] {""};
			buf4 = new string[] {""};
			bufNum = new long[] {0};
			// Both reads write into this same row. The provider's array index is the cursor
			// number: 0 and 1 fill the row, 5 fills bufNum, and the writes get empty arrays.
			Object[] row = new Object[] {buf0, buf1, buf2, buf3, buf4};
			pr_default = new DataStoreProvider(context, new appmenu_bc__default(), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {bufNum}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcAppMenu = (SdtAppMenu)sdt;
			// An SDT with no mode is treated as a new row.
			if ( String.IsNullOrEmpty(bcAppMenu.gxTpr_Mode) )
			{
				bcAppMenu.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcAppMenu.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcAppMenu.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The order RepId, AppId, AppMnuId matches the placeholders of the read, update-key
			// and delete statements.
			return new Object[] {bcAppMenu.gxTpr_Repid, bcAppMenu.gxTpr_Appid, bcAppMenu.gxTpr_Appmnuid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill )
		{
			pr_default.execute(cursor, key);
			// Any status other than 101 counts as a row found. A 103 is reported as a lock,
			// counted as an error and returned as not found, so callers see one false for both
			// cases.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"AppMenu"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcAppMenu.gxTpr_Repid = buf0[0];
				bcAppMenu.gxTpr_Appid = buf1[0];
				bcAppMenu.gxTpr_Appmnuid = buf2[0];
				bcAppMenu.gxTpr_Appmnuguid = buf3[0];
				bcAppMenu.gxTpr_Appmnuname = buf4[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// The casts require a boxed int followed by two boxed longs; any other boxed type
			// throws InvalidCastException.
			bcAppMenu.gxTpr_Repid = (int)obj[0];
			bcAppMenu.gxTpr_Appid = (long)obj[1];
			bcAppMenu.gxTpr_Appmnuid = (long)obj[2];
			if ( Read(0, Key(), true) )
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
				// Deletes by key without reading the row first.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("AppMenu");
			}
			else
			{
				// A locked read of the row comes first. When it fails on a lock, Read has already
				// added the lock message, so only a plain miss adds the deleted-record message.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Values come first and the key last, matching the update's SET list and then its
				// WHERE clause.
				pr_default.execute(3, new Object[] {bcAppMenu.gxTpr_Appmnuguid, bcAppMenu.gxTpr_Appmnuname, bcAppMenu.gxTpr_Repid, bcAppMenu.gxTpr_Appid, bcAppMenu.gxTpr_Appmnuid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("AppMenu");
			}
		}

		void Insert( )
		{
			// A zero id means one is generated from the numerator, and no duplicate check runs.
			// For example, a last value of 4 gives the new menu the id 5.
			if ( bcAppMenu.gxTpr_Appmnuid == 0 )
			{
				bcAppMenu.gxTpr_Appmnuid = NextNumber("AppMenu");
			}
			else if ( Read(0, Key(), false) )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
				return;
			}
			pr_default.execute(2, new Object[] {bcAppMenu.gxTpr_Repid, bcAppMenu.gxTpr_Appid, bcAppMenu.gxTpr_Appmnuid, bcAppMenu.gxTpr_Appmnuguid, bcAppMenu.gxTpr_Appmnuname});
			// A status of 1 is reported as a duplicate key. Otherwise the mode becomes UPD, so a
			// later Save updates this row.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("AppMenu");
			}
			pr_default.close(2);
		}

		/// <summary>The application's next number of the numerator (its last one, locked, plus one; 1 for a new numerator).</summary>
		long NextNumber( string numerator )
		{
			Object[] key = new Object[] {bcAppMenu.gxTpr_Repid, bcAppMenu.gxTpr_Appid, numerator};
			// The FOR UPDATE read holds the numerator row until this transaction commits or rolls
			// back. Meanwhile, another NextNumber for the same application waits instead of
			// reading the same last value.
			pr_default.execute(5, key);
			bool found = pr_default.getStatus(5) != 101;
			long last = found ? bufNum[0] : 0;
			pr_default.close(5);
			DateTime now = DateTimeUtil.ServerNow( context, "DEFAULT");
			// Cursors 6 and 7 take their values in the same order, so one array serves both. If
			// the numerator is found with a last value of 9, it is updated to 10; if it is
			// missing, it is inserted with 1.
			pr_default.execute(found ? 6 : 7, new Object[] {last+1, now, bcAppMenu.gxTpr_Repid, bcAppMenu.gxTpr_Appid, numerator});
			pr_default.close(found ? 6 : 7);
			dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum");
			return last+1 ;
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// An unlocked read that leaves the SDT untouched.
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
			context.RollbackDataStores("appmenu_bc");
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
		private SdtAppMenu bcAppMenu ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private long[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private long[] bufNum ;
	}
}
