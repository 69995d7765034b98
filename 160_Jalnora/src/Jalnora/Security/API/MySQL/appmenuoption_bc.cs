/*
 * Keeps one AppMenuOption row in step with an SdtAppMenuOption. SetSDT attaches the SDT, LoadKey
 * or Load reads the row into it, and Save writes it back with the appmenuoption_bc__default cursor
 * chosen by the mode. Each public operation clears AnyError and the message list first, so Errors
 * and GetMessages describe only the last call. Reads land in one-element buffers filled by the
 * data store, Read copies them into the SDT, and a successful insert switches the mode to UPD.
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
	/// The business component of a menu's option ([AppMenuOption], SdtAppMenuOption's transaction): loads a row by key into its SDT
	/// and saves the SDT back by its mode (INS, UPD, DLT). An option is a program ("S", with the GUID of the permission it runs) or a
	/// submenu ("M", with that menu's id). An insert without an option id takes the application's next one (its numerator
	/// "AppMenuOption" in [ApplicationNum]).
	/// </summary>
	public class appmenuoption_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone use: it creates its own context and data stores, and IsMain lets cleanup
		/// close the connections.
		/// </summary>
		public appmenuoption_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Uses the caller's context, and cleanup leaves its connections open.
		/// </summary>
		public appmenuoption_bc( IGxContext context )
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
			buf5 = new long[] {0};
			buf6 = new string[] {""};
			buf7 = new string[] {""};
			buf8 = new long[] {0};
			buf9 = new long[] {0};
			bufNum = new long[] {0};
			// Cursors 0 and 1 share this ten-buffer row in the order of the select's columns.
			// Cursor 5 fills bufNum, and the writes get empty arrays.
			Object[] row = new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9};
			pr_default = new DataStoreProvider(context, new appmenuoption_bc__default(), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {bufNum}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcAppMenuOption = (SdtAppMenuOption)sdt;
			// No mode yet means a new option.
			if ( String.IsNullOrEmpty(bcAppMenuOption.gxTpr_Mode) )
			{
				bcAppMenuOption.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcAppMenuOption.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcAppMenuOption.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The four-part key follows the order of the key condition shared by the read, update
			// and delete statements.
			return new Object[] {bcAppMenuOption.gxTpr_Repid, bcAppMenuOption.gxTpr_Appid, bcAppMenuOption.gxTpr_Appmnuid, bcAppMenuOption.gxTpr_Appmnuoptid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill )
		{
			pr_default.execute(cursor, key);
			// Any status other than 101 counts as found. A 103 is a lock: it is reported once here
			// and returned as not found.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"AppMenuOption"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcAppMenuOption.gxTpr_Repid = buf0[0];
				bcAppMenuOption.gxTpr_Appid = buf1[0];
				bcAppMenuOption.gxTpr_Appmnuid = buf2[0];
				// The option id is the sixth selected column, so it comes from buf5, after the
				// GUID in buf3 and the name in buf4.
				bcAppMenuOption.gxTpr_Appmnuoptid = buf5[0];
				bcAppMenuOption.gxTpr_Appmnuoptguid = buf3[0];
				bcAppMenuOption.gxTpr_Appmnuoptname = buf4[0];
				bcAppMenuOption.gxTpr_Appmnuopttype = buf6[0];
				bcAppMenuOption.gxTpr_Appmnuoptrelprmguid = buf7[0];
				bcAppMenuOption.gxTpr_Appmnuoptrelappid = buf8[0];
				bcAppMenuOption.gxTpr_Appmnuoptrelmnuid = buf9[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// obj must hold a boxed int followed by three boxed longs; another boxed type makes
			// the cast throw.
			bcAppMenuOption.gxTpr_Repid = (int)obj[0];
			bcAppMenuOption.gxTpr_Appid = (long)obj[1];
			bcAppMenuOption.gxTpr_Appmnuid = (long)obj[2];
			bcAppMenuOption.gxTpr_Appmnuoptid = (long)obj[3];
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
				// Deletes by the four-part key without a prior read.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("AppMenuOption");
			}
			else
			{
				// A locked read comes first. A lock failure has already left its message, so only
				// a missing row adds GXM_recdeleted.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Six values and then the key: placeholders 1 to 6 are the SET list and 7 to 10
				// the key condition.
				pr_default.execute(3, new Object[] {bcAppMenuOption.gxTpr_Appmnuoptguid, bcAppMenuOption.gxTpr_Appmnuoptname, bcAppMenuOption.gxTpr_Appmnuopttype, bcAppMenuOption.gxTpr_Appmnuoptrelprmguid, bcAppMenuOption.gxTpr_Appmnuoptrelappid, bcAppMenuOption.gxTpr_Appmnuoptrelmnuid, bcAppMenuOption.gxTpr_Repid, bcAppMenuOption.gxTpr_Appid, bcAppMenuOption.gxTpr_Appmnuid, bcAppMenuOption.gxTpr_Appmnuoptid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("AppMenuOption");
			}
		}

		void Insert( )
		{
			// Zero asks for a generated id. The numerator's key is only RepId and AppId, so option
			// ids count up across all menus of the application: if menu 2 took 5, the next option
			// of menu 3 gets 6.
			if ( bcAppMenuOption.gxTpr_Appmnuoptid == 0 )
			{
				bcAppMenuOption.gxTpr_Appmnuoptid = NextNumber("AppMenuOption");
			}
			else if ( Read(0, Key(), false) )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
				return;
			}
			pr_default.execute(2, new Object[] {bcAppMenuOption.gxTpr_Appmnuoptguid, bcAppMenuOption.gxTpr_Appmnuoptname, bcAppMenuOption.gxTpr_Appmnuopttype, bcAppMenuOption.gxTpr_Appmnuoptrelprmguid, bcAppMenuOption.gxTpr_Appmnuoptrelappid, bcAppMenuOption.gxTpr_Appmnuoptrelmnuid, bcAppMenuOption.gxTpr_Repid, bcAppMenuOption.gxTpr_Appid, bcAppMenuOption.gxTpr_Appmnuid, bcAppMenuOption.gxTpr_Appmnuoptid});
			// Status 1 means the insert hit an existing key. Any other result moves the mode to
			// UPD, so the next Save updates this row.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("AppMenuOption");
			}
			pr_default.close(2);
		}

		/// <summary>The application's next number of the numerator (its last one, locked, plus one; 1 for a new numerator).</summary>
		long NextNumber( string numerator )
		{
			Object[] key = new Object[] {bcAppMenuOption.gxTpr_Repid, bcAppMenuOption.gxTpr_Appid, numerator};
			// The FOR UPDATE read makes a concurrent NextNumber for the same application wait
			// until this transaction commits or rolls back.
			pr_default.execute(5, key);
			bool found = pr_default.getStatus(5) != 101;
			long last = found ? bufNum[0] : 0;
			pr_default.close(5);
			DateTime now = DateTimeUtil.ServerNow( context, "DEFAULT");
			// If the numerator is found, cursor 6 stores last+1, so 12 becomes 13; if it is
			// missing, cursor 7 creates it at 1. Both take the same value order.
			pr_default.execute(found ? 6 : 7, new Object[] {last+1, now, bcAppMenuOption.gxTpr_Repid, bcAppMenuOption.gxTpr_Appid, numerator});
			pr_default.close(found ? 6 : 7);
			dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum");
			return last+1 ;
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// An unlocked read that leaves the SDT unchanged; the outcome depends only on whether
			// the key exists and on the mode.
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
			context.RollbackDataStores("appmenuoption_bc");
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
		private SdtAppMenuOption bcAppMenuOption ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private long[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private long[] buf5 ;
		private string[] buf6 ;
		private string[] buf7 ;
		private long[] buf8 ;
		private long[] buf9 ;
		private long[] bufNum ;
	}
}
