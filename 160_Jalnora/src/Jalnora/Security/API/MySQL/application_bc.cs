/*
 * Maps one Application row to and from an SdtApplication through the numbered cursors of a
 * DataStoreProvider. SetSDT must be called first, because every other method reads or writes the
 * SDT it stores. LoadKey and Load read cursor 0 into the SDT. Save picks cursor 2 to insert,
 * cursor 4 to delete, or cursor 3 to update (after an existence check on cursor 1), based on the
 * SDT's mode. LoadKey, Save and Check each clear AnyError and the message list first, so Errors
 * and GetMessages report only on the last call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using gamgenerateguid = GAM.API.gamgenerateguid;
using usergetlogin = GAM.API.usergetlogin;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of an application ([Application], SdtApplication's transaction): loads a row by key into its SDT and
	/// saves the SDT back by its mode (INS, UPD, DLT). An insert takes the repository's next application id (gamreturnidentificator),
	/// fills a blank GUID, a blank version ("1.0.0") and the creation date and user; every write stamps the update date and user.
	/// </summary>
	public class application_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Runs standalone: it builds its own context and loads the data stores. IsMain makes
		/// cleanup close the connections.
		/// </summary>
		public application_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context. Because IsMain is false, cleanup leaves the connections
		/// open.
		/// </summary>
		public application_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new int[] {0};
			buf1 = new long[] {0};
			buf2 = new string[] {""};
			buf3 = new string[] {""};
			buf4 = new string[] {""};
			buf5 = new string[] {""};
			buf6 = new long[] {0};
			buf7 = new string[] {""};
			buf8 = new string[] {""};
			buf9 = new short[] {0};
			buf10 = new bool[] {false};
			buf11 = new bool[] {false};
			buf12 = new long[] {0};
			buf13 = new long[] {0};
			buf14 = new int[] {0};
			buf15 = new bool[] {false};
			buf16 = new string[] {""};
			buf17 = new string[] {""};
			buf18 = new string[] {""};
			buf19 = new DateTime[] {DateTime.MinValue};
			buf20 = new string[] {""};
			buf21 = new DateTime[] {DateTime.MinValue};
			buf22 = new string[] {""};
			// Cursors 0 and 1 share this one row, so either read lands in the same one-element
			// buffers, which Read copies out by position. The buffer order must match the column
			// order those cursors return.
			Object[] row = new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9, buf10, buf11, buf12, buf13, buf14, buf15, buf16, buf17, buf18, buf19, buf20, buf21, buf22};
			pr_default = new DataStoreProvider(context, new application_bc__default(), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		/// <summary>
		/// sdtToBc is not read. The cast throws InvalidCastException when sdt is not an
		/// SdtApplication.
		/// </summary>
		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcApplication = (SdtApplication)sdt;
			// A null or empty mode becomes INS, so the next Save inserts a fresh SDT.
			if ( String.IsNullOrEmpty(bcApplication.gxTpr_Mode) )
			{
				bcApplication.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcApplication.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcApplication.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			return new Object[] {bcApplication.gxTpr_Repid, bcApplication.gxTpr_Appid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill )
		{
			pr_default.execute(cursor, key);
			bool found = pr_default.getStatus(cursor) != 101;
			// Status 101 means not found, and status 103 means the row is locked. A locked row
			// adds the lock message, sets AnyError and counts as missing, so LoadKey then adds its
			// not-found message as well.
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"Application"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			// Save's existence check passes fill as false, so the values the caller edited in the
			// SDT are not overwritten by the stored row.
			if ( found && fill )
			{
				bcApplication.gxTpr_Repid = buf0[0];
				bcApplication.gxTpr_Appid = buf1[0];
				bcApplication.gxTpr_Appguid = buf2[0];
				bcApplication.gxTpr_Appver = buf3[0];
				bcApplication.gxTpr_Appname = buf4[0];
				bcApplication.gxTpr_Appdsc = buf5[0];
				bcApplication.gxTpr_Appcurenvid = buf6[0];
				bcApplication.gxTpr_Appcomname = buf7[0];
				bcApplication.gxTpr_Appcopyright = buf8[0];
				bcApplication.gxTpr_Apptype = buf9[0];
				bcApplication.gxTpr_Appaccessreqprm = buf10[0];
				bcApplication.gxTpr_Appretmnuoptwithoutprm = buf11[0];
				bcApplication.gxTpr_Appparappid = buf12[0];
				bcApplication.gxTpr_Appbaseappid = buf13[0];
				bcApplication.gxTpr_Apporder = buf14[0];
				bcApplication.gxTpr_Appisbaseapplication = buf15[0];
				bcApplication.gxTpr_Appcliid = buf16[0];
				bcApplication.gxTpr_Appclisecret = buf17[0];
				bcApplication.gxTpr_Appclienckey = buf18[0];
				bcApplication.gxTpr_Appcredate = buf19[0];
				bcApplication.gxTpr_Appcreuser = buf20[0];
				bcApplication.gxTpr_Appupddate = buf21[0];
				bcApplication.gxTpr_Appupduser = buf22[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bcApplication.gxTpr_Repid = (int)obj[0];
			bcApplication.gxTpr_Appid = (long)obj[1];
			if ( Read(0, Key(), true) )
			{
				SetMode("UPD");
			}
			else
			{
				// A missing key leaves the mode at INS, so the next Save inserts. Insert, however,
				// replaces Appid with a new id. For example, LoadKey({1, 99L}) for an absent row
				// followed by Save stores the row under the next id for repository 1, not under
				// 99.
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

		Object[] Values( )
		{
			return new Object[] {bcApplication.gxTpr_Appguid, bcApplication.gxTpr_Appver, bcApplication.gxTpr_Appname, bcApplication.gxTpr_Appdsc, bcApplication.gxTpr_Appcurenvid, bcApplication.gxTpr_Appcomname, bcApplication.gxTpr_Appcopyright, bcApplication.gxTpr_Apptype, bcApplication.gxTpr_Appaccessreqprm, bcApplication.gxTpr_Appretmnuoptwithoutprm, bcApplication.gxTpr_Appparappid, bcApplication.gxTpr_Appbaseappid, bcApplication.gxTpr_Apporder, bcApplication.gxTpr_Appisbaseapplication, bcApplication.gxTpr_Appcliid, bcApplication.gxTpr_Appclisecret, bcApplication.gxTpr_Appclienckey, bcApplication.gxTpr_Appcredate, bcApplication.gxTpr_Appcreuser, bcApplication.gxTpr_Appupddate, bcApplication.gxTpr_Appupduser, bcApplication.gxTpr_Repid, bcApplication.gxTpr_Appid};
		}

		public void Save( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			string mode = GetMode();
			// Any mode other than INS and DLT, not only UPD, takes the update path.
			if ( StringUtil.StrCmp(mode, "INS") == 0 )
			{
				Insert();
			}
			else if ( StringUtil.StrCmp(mode, "DLT") == 0 )
			{
				// The delete does no prior read and checks no status, so Errors returns 0
				// afterwards and the mode stays DLT.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("Application");
			}
			else
			{
				if ( ! Read(1, Key(), false) )
				{
					// When Read has already reported a lock, that message stands alone and no
					// deleted-record message is added.
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				bcApplication.gxTpr_Appupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcApplication.gxTpr_Appupduser = new usergetlogin(context).executeUdp( );
				pr_default.execute(3, Values());
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("Application");
			}
		}

		void Insert( )
		{
			// Each default fills only a blank field. RTrim makes an all-space value count as
			// blank, so an Appver of "   " becomes "1.0.0".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcApplication.gxTpr_Appcreuser)) )
			{
				bcApplication.gxTpr_Appcreuser = new usergetlogin(context).executeUdp( );
			}
			if ( bcApplication.gxTpr_Appcredate == DateTime.MinValue )
			{
				bcApplication.gxTpr_Appcredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcApplication.gxTpr_Appguid)) )
			{
				bcApplication.gxTpr_Appguid = new gamgenerateguid(context).executeUdp( );
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcApplication.gxTpr_Appver)) )
			{
				bcApplication.gxTpr_Appver = "1.0.0";
			}
			// Unlike the creation stamps, the update user and date are always overwritten, even
			// when the caller set them.
			bcApplication.gxTpr_Appupduser = new usergetlogin(context).executeUdp( );
			bcApplication.gxTpr_Appupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
			long id;
			DateTime now = bcApplication.gxTpr_Appupddate;
			// The id comes from gamreturnidentificator for the row's repository and replaces any
			// Appid the caller had set.
			new gamreturnidentificator(context).execute( bcApplication.gxTpr_Repid, "Application", ref now, out id);
			bcApplication.gxTpr_Appid = id;
			pr_default.execute(2, Values());
			// Status 1 is taken as a duplicate key. In that case the mode stays INS, so saving
			// again tries another insert. On success the mode becomes UPD, so the next Save
			// updates this row.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("Application");
			}
			pr_default.close(2);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bool found = Read(0, Key(), false);
			// The mode decides which result is an error. INS with an existing key is a duplicate,
			// and any other mode with a missing key is reported as deleted. INS with no row, or
			// UPD with a row, passes.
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
			// The rollback runs on every path, whether or not an error was found.
			context.RollbackDataStores("application_bc");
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
		/// <summary>
		/// Holds 0 or 1. LoadKey, Save and Check reset it at their start, and Read and Insert set
		/// it when they fail.
		/// </summary>
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtApplication bcApplication ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private string[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private string[] buf5 ;
		private long[] buf6 ;
		private string[] buf7 ;
		private string[] buf8 ;
		private short[] buf9 ;
		private bool[] buf10 ;
		private bool[] buf11 ;
		private long[] buf12 ;
		private long[] buf13 ;
		private int[] buf14 ;
		private bool[] buf15 ;
		private string[] buf16 ;
		private string[] buf17 ;
		private string[] buf18 ;
		private DateTime[] buf19 ;
		private string[] buf20 ;
		private DateTime[] buf21 ;
		private string[] buf22 ;
	}
}
