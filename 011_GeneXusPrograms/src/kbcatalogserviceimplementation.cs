/*
 * Lists the knowledge bases the token's user may view, as items carrying a name, a documentation
 * link and a home link. initialize must run first because it creates the interop, catalog,
 * permission and request objects that executePrivate reads. On a secure server the token is first
 * resolved to a user id, and an empty id ends the run with an empty collection. Each catalog entry
 * is then checked for the view permission, and only permitted entries are added. execute,
 * executeUdp and executeSubmit wrap this the same way as the calling procedure does.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class kbcatalogserviceimplementation : GXProcedure
	{

		private int AV21GXV1 ;
		private string AV9gamtoken ;
		private string AV12userId ;
		private string AV13userName ;
		private IGxCollection aP1_HostedKbCollection ;
		private GxHttpRequest AV18httpRequest ;
		[ObjectCollection(ItemType=typeof( SdtHostedKbCollection_Item ))]
		private IGxCollection AV10HostedKbCollection ;
		private SdtHostedKbCollection_Item AV17Item ;
		private SdtGAMInterop AV11GAMInterop ;
		private SdtKBCatalog AV14KBCatalog ;
		private SdtKB AV15Kb ;
		private SdtGXPermissions AV16GXPermissions ;
		public kbcatalogserviceimplementation( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public kbcatalogserviceimplementation( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public  void execute( string aP0_gamtoken ,
                              out IGxCollection aP1_HostedKbCollection )
		{
			this.AV9gamtoken = aP0_gamtoken;
			this.AV10HostedKbCollection = new GxObjectCollection( context, "HostedKbCollection.Item", "NormeTra_Manager", "SdtHostedKbCollection_Item", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP1_HostedKbCollection=this.AV10HostedKbCollection;
		}

		public IGxCollection executeUdp( string aP0_gamtoken )
		{
			execute(aP0_gamtoken, out aP1_HostedKbCollection);
			return AV10HostedKbCollection ;
		}

		public void executeSubmit( string aP0_gamtoken ,
                                   out IGxCollection aP1_HostedKbCollection )
		{
			kbcatalogserviceimplementation objkbcatalogserviceimplementation;
			objkbcatalogserviceimplementation = new kbcatalogserviceimplementation();
			objkbcatalogserviceimplementation.AV9gamtoken = aP0_gamtoken;
			objkbcatalogserviceimplementation.AV10HostedKbCollection = new GxObjectCollection( context, "HostedKbCollection.Item", "NormeTra_Manager", "SdtHostedKbCollection_Item", "GeneXus.Programs");
			objkbcatalogserviceimplementation.context.SetSubmitInitialConfig(context);
			objkbcatalogserviceimplementation.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objkbcatalogserviceimplementation);
			aP1_HostedKbCollection=this.AV10HostedKbCollection;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((kbcatalogserviceimplementation)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Reallocated here so that an early return still yields an empty collection.
			AV10HostedKbCollection = new GxObjectCollection( context, "HostedKbCollection.Item", "NormeTra_Manager", "SdtHostedKbCollection_Item", "GeneXus.Programs");
			// Off a secure server no token lookup happens, and AV12userId keeps the empty value
			// set in initialize for the permission checks.
			if ( AV11GAMInterop.gxTpr_Issecureserver )
			{
				new getgxtechuserdata(context ).execute(  AV9gamtoken, out  AV12userId, out  AV13userName) ;
				// Trimming first means a whitespace-only id counts as missing, and cleanup runs
				// before the early return.
				if ( StringUtil.Len( StringUtil.Trim( AV12userId)) == 0 )
				{
					cleanup();
					return  ;
				}
			}
			// The catalog collection is indexed from 1, so the loop covers 1 to Count inclusive,
			// and an empty catalog adds nothing.
			AV21GXV1 = 1;
			while ( AV21GXV1 <= AV14KBCatalog.gxTpr_Kbcollection.Count )
			{
				AV15Kb = ((SdtKB)AV14KBCatalog.gxTpr_Kbcollection.Item(AV21GXV1));
				// A new interop object is created for each entry, and the check uses the view
				// permission value.
				if ( new SdtGAMUserInterop(context).userhaspermission(AV12userId,  AV15Kb.gxTpr_Name,  AV16GXPermissions.gxTpr_Knowledgebaseview) )
				{
					AV17Item = new SdtHostedKbCollection_Item(context);
					AV17Item.gxTpr_Name = AV15Kb.gxTpr_Name;
					AV17Item.gxTpr_Documentationurl = AV18httpRequest.BaseURL+"documentation.aspx";
					// The name is right-trimmed, then URL-encoded, and followed by the literal 0,
					// so a name "Sales  " gives BaseURL + "home.aspx?Sales,0".
					AV17Item.gxTpr_Homeurl = AV18httpRequest.BaseURL+"home.aspx?" + GXUtil.UrlEncode(StringUtil.RTrim(AV15Kb.gxTpr_Name)) + "," + GXUtil.UrlEncode(""+0);
					AV10HostedKbCollection.Add(AV17Item, 0);
				}
				AV21GXV1 = (int)(AV21GXV1+1);
			}
			// Both exit paths run cleanup, which closes connections only when this instance owns
			// its context.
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
			AV11GAMInterop = new SdtGAMInterop(context) ;
			AV12userId = "";
			AV13userName = "";
			AV14KBCatalog = new SdtKBCatalog(context) ;
			AV15Kb = new SdtKB(context) ;
			AV16GXPermissions = new SdtGXPermissions(context) ;
			AV17Item = new SdtHostedKbCollection_Item(context) ;
			// Its BaseURL is the prefix of both generated links.
			AV18httpRequest = new GxHttpRequest( context) ;
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

	}

}
