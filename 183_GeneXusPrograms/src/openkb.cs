/*
 * Opens a knowledge base by name and records it in a recent-list cookie. It looks up the name in
 * the KB catalog and saves that location in the session UI context through setuicontext. It then
 * loads the JSON list from the RECENTKB cookie and drops any entry with the same name. Next it
 * adds a new entry stamped with the current time, trims the list to five, renumbers Idx and writes
 * the cookie back with a two-year expiry. An empty name skips all of this and only runs cleanup.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.WebControls;
using System.Web.Security;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.DataAccess;
using System.Web.Services;
using System.Threading;
using System.Xml.Linq;
namespace GeneXus.Programs {
		public class openkb : GXProcedure
	{
		public openkb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public openkb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref string aP0_kbName )
		{
			this.AV15kbName = aP0_kbName;
			initialize();
			executePrivate();
			aP0_kbName=this.AV15kbName;
		}

		public string executeUdp( )
		{
			this.AV15kbName = aP0_kbName;
			initialize();
			executePrivate();
			aP0_kbName=this.AV15kbName;
			return AV15kbName ;
		}

		public void executeSubmit( ref string aP0_kbName )
		{
			openkb objopenkb;
			objopenkb = new openkb();
			objopenkb.AV15kbName = aP0_kbName;
			objopenkb.context.SetSubmitInitialConfig(context);
			objopenkb.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objopenkb);
			aP0_kbName=this.AV15kbName;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((openkb)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV15kbName, "") != 0 )
			{
				AV13KB = AV14KBCatalog.getbyname(AV15kbName);
				AV9UIContext.gxTpr_Currentkblocation = AV13KB.gxTpr_Location;
				// setuicontext merges this location into the session context, keeping the previous
				// session id and user when the fresh object leaves them blank.
				new setuicontext(context ).execute(  AV9UIContext) ;
				AV10data = context.GetCookie( "RECENTKB");
				// A missing or blank cookie starts an empty list; otherwise the JSON is parsed
				// into the collection that initialize created.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10data)) )
				{
					AV11RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs") ;
				}
				else
				{
					AV11RecentKB.FromJSonString(AV10data);
				}
				// AV17i first holds the index of a matching entry, with -1 meaning no match, and
				// later serves as the Idx counter.
				AV17i = -1;
				AV20GXV1 = 1;
				// Items are read from position 1 and compared by exact name; only the first match
				// is kept, because of the break.
				while ( AV20GXV1 <= AV11RecentKB.Count )
				{
					AV12RecentKBItem = ((SdtRecentKb_RecentKbItem)AV11RecentKB.Item(AV20GXV1));
					if ( StringUtil.StrCmp(AV12RecentKBItem.gxTpr_Name, AV15kbName) == 0 )
					{
						AV17i = (short)(AV11RecentKB.IndexOf(AV12RecentKBItem));
						break;
					}
					AV20GXV1 = (int)(AV20GXV1+1);
				}
				// Removing the old entry keeps a name from appearing twice once the new entry is
				// added.
				if ( AV17i != -1 )
				{
					AV11RecentKB.RemoveItem(AV17i);
				}
				AV12RecentKBItem = new SdtRecentKb_RecentKbItem(context);
				AV12RecentKBItem.gxTpr_Name = AV15kbName;
				AV12RecentKBItem.gxTpr_Opened = DateTimeUtil.Now( context);
				AV11RecentKB.Add(AV12RecentKBItem, 0);
				// Removes the item at position 1 until no more than five remain; for example, six
				// items lose the one at position 1.
				while ( AV11RecentKB.Count > 5 )
				{
					AV11RecentKB.RemoveItem(1);
				}
				// Idx counts down from 5 in list order: five items get 5, 4, 3, 2, 1, and three
				// items get 5, 4, 3.
				AV17i = 5;
				AV21GXV2 = 1;
				while ( AV21GXV2 <= AV11RecentKB.Count )
				{
					AV12RecentKBItem = ((SdtRecentKb_RecentKbItem)AV11RecentKB.Item(AV21GXV2));
					AV12RecentKBItem.gxTpr_Idx = AV17i;
					AV17i = (short)(AV17i-1);
					AV21GXV2 = (int)(AV21GXV2+1);
				}
				// The cookie expires two years after Gx_date, which initialize sets to today.
				AV16ok = context.SetCookie( "RECENTKB", AV11RecentKB.ToJSonString(false), "", DateTimeUtil.AddYr( Gx_date, 2), "", 0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV13KB = new SdtKB(context);
			AV14KBCatalog = new SdtKBCatalog(context);
			AV9UIContext = new SdtUIContext(context);
			AV10data = "";
			AV11RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs");
			AV12RecentKBItem = new SdtRecentKb_RecentKbItem(context);
			Gx_date = DateTime.MinValue;
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short AV17i ;
		private short AV16ok ;
		private int AV20GXV1 ;
		private int AV21GXV2 ;
		private string AV15kbName ;
		private string AV10data ;
		private DateTime Gx_date ;
		private SdtKBCatalog AV14KBCatalog ;
		private string aP0_kbName ;
		[ObjectCollection(ItemType=typeof( SdtRecentKb_RecentKbItem ))]
		private IGxCollection AV11RecentKB ;
		private SdtUIContext AV9UIContext ;
		private SdtRecentKb_RecentKbItem AV12RecentKBItem ;
		private SdtKB AV13KB ;
	}

}
