/*
 * Builds a tree of graph nodes for the descendants of a knowledge base version. executePrivate
 * reads the current context, looks up the version by id, and for each child builds a node with an
 * id, a padded label, a selection flag, a background color from S111 and a type. For a child that
 * is not a backup, a new instance sharing the same context recurses into it. That call fills the
 * child node's own children before the node is appended to the parent node passed in by reference.
 * Backup children get a node built, but it is neither attached nor descended into.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using System.Threading;
namespace GeneXus.Programs {
	public class loadversionchildren : GXProcedure {
		/// <summary>
		/// Standalone entry: creates its own context, loads the data stores and marks the instance
		/// as main, so cleanup closes the connections.
		/// </summary>
		public loadversionchildren( ) {
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Nested entry used by the recursion; with IsMain false, cleanup leaves open the
		/// connections the caller still uses.
		/// </summary>
		public loadversionchildren( IGxContext context ) {
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Copies the arguments into fields, resets working state, runs, then writes the fields
		/// back, so the caller sees the parent node with its children added.
		/// </summary>
		public   void execute( ref long aP0_versionId ,
							   ref SdtJsGraphIt aP1_parentVersion )
		{
			this.AV9versionId = aP0_versionId;
			this.AV12parentVersion = aP1_parentVersion;
			initialize();
			executePrivate();
			aP0_versionId=this.AV9versionId;
			aP1_parentVersion=this.AV12parentVersion;
		}

		public SdtJsGraphIt executeUdp( ref long aP0_versionId )
		{
			execute(ref aP0_versionId, ref aP1_parentVersion);
			return AV12parentVersion ;
		}

		public void executeSubmit( ref long aP0_versionId ,
								   ref SdtJsGraphIt aP1_parentVersion )
		{
			loadversionchildren objloadversionchildren;
			objloadversionchildren = new loadversionchildren();
			objloadversionchildren.AV9versionId = aP0_versionId;
			objloadversionchildren.AV12parentVersion = aP1_parentVersion;
			objloadversionchildren.context.SetSubmitInitialConfig(context);
			objloadversionchildren.initialize();
			// The copy runs on a pool thread; exceptions there are written to the event log by
			// executePrivateCatch instead of reaching the caller.
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objloadversionchildren);
			aP0_versionId=this.AV9versionId;
			aP1_parentVersion=this.AV12parentVersion;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((loadversionchildren)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			GXt_SdtGxContext1 = AV10context;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			AV10context = GXt_SdtGxContext1;
			GxKBVersion = AV10context.gxTpr_Knowledgebase.getversion((int)(AV9versionId));
			AV18GXV1 = 1;
			// The children collection is indexed from 1, so the loop runs from 1 through Count.
			while ( AV18GXV1 <= GxKBVersion.gxTpr_Children.Count )
			{
				AV8child = ((SdtGxKbVersion)GxKBVersion.gxTpr_Children.Item(AV18GXV1));
				AV13version = new SdtJsGraphIt(context);
				AV14id = AV8child.gxTpr_Id;
				// Formats the id as a width-10 decimal string with no decimals, then trims it; for
				// example, 42 becomes "42".
				AV13version.gxTpr_Id = StringUtil.Trim( StringUtil.Str( (decimal)(AV14id), 10, 0));
				AV13version.gxTpr_Label = "&nbsp;"+AV8child.gxTpr_Name+"&nbsp;&nbsp;";
				if ( AV10context.gxTpr_Currentversion.gxTpr_Id == AV8child.gxTpr_Id )
				{
					AV13version.gxTpr_Selected = true;
				}
				else
				{
					AV13version.gxTpr_Selected = false;
				}
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				if ( AV8child.gxTpr_Isbranch )
				{
					AV13version.gxTpr_Type = "branch";
				}
				// Checked after the branch test, so a child that is both a branch and frozen ends
				// up with type frozen.
				if ( AV8child.gxTpr_Isfrozen )
				{
					AV13version.gxTpr_Type = "frozen";
				}
				if ( ! AV8child.gxTpr_Isbackup )
				{
					// AV14id is passed as the nested call's version id.
					new loadversionchildren(context ).execute( ref  AV14id, ref  AV13version) ;
					AV12parentVersion.gxTpr_Children.Add(AV13version, 0);
				}
				AV18GXV1 = (int)(AV18GXV1+1);
			}
			cleanup();
		}

		/// <summary>
		/// Branches get one of two colors depending on whether they are protected, frozen
		/// non-branch versions get a third, and other versions keep the default.
		/// </summary>
		protected void S111( )
		{
			GXt_SdtGxContext1 = AV10context;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			AV10context = GXt_SdtGxContext1;
			if ( AV8child.gxTpr_Isbranch )
			{
				if ( AV8child.gxTpr_Protectedversion )
				{
					AV13version.gxTpr_Backgroundcolor = "#DDA0DD";
				}
				else
				{
					AV13version.gxTpr_Backgroundcolor = "#C0C0FF";
				}
			}
			else
			{
				if ( AV8child.gxTpr_Isfrozen )
				{
					AV13version.gxTpr_Backgroundcolor = "#FFFFC0";
				}
			}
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

		/// <summary>
		/// Runs after the arguments are set, and leaves AV9versionId and AV12parentVersion
		/// untouched.
		/// </summary>
		public override void initialize( )
		{
			AV10context = new SdtGxContext(context);
			GxKBVersion = new SdtGxKbVersion(context);
			AV8child = new SdtGxKbVersion(context);
			AV13version = new SdtJsGraphIt(context);
			GXt_SdtGxContext1 = new SdtGxContext(context);
			context.Gx_err = 0;
		}

		private int AV18GXV1 ;
		private long AV9versionId ;
		private long AV14id ;
		private bool returnInSub ;
		private long aP0_versionId ;
		private SdtJsGraphIt aP1_parentVersion ;
		private SdtGxKbVersion GxKBVersion ;
		private SdtGxKbVersion AV8child ;
		private SdtGxContext AV10context ;
		private SdtGxContext GXt_SdtGxContext1 ;
		private SdtJsGraphIt AV12parentVersion ;
		private SdtJsGraphIt AV13version ;
	}

}
