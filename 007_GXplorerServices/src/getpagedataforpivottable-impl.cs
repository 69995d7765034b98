/*
 * Small GXProcedure classes support pivot-table paging over recordsets. They add recordsets to a
 * static recordset cache and read them back by position, find a field's 1-based position by its
 * data field, look up a data store's DBMS, decide whether a field is visible, compare nullable
 * values, empty a lineset, parse a boolean string, and step to the next row that passes the
 * filters. Every class has the same shape: an entry method copies the arguments into fields,
 * initialize resets context.Gx_err and builds any helper objects, executePrivate does the work and
 * ends by calling cleanup, and the entry copies results back from the fields. Because initialize
 * builds objects that executePrivate reads, it must run after the fields are set and before
 * executePrivate. gxpl_isvisiblefield and gxpl_nextvalidrow call other procedures through the
 * constructor that takes a context, so those procedures share this instance's context.
 */
using System ;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorganization;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Security;
using GeneXus.Properties;
namespace GXplorer.Services {
	/// <summary>
	/// Appends a key and a recordset to the key and recordset collections of the static recordset
	/// cache, which is reached through gxTpr_Instance; gxpl_staticrecordsetcacheitem reads
	/// recordsets back from that cache by position.
	/// </summary>
	public class gxpl_staticrecordsetcacheadd : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores, and IsMain true
		/// makes cleanup close the connections this instance opened.
		/// </summary>
		public gxpl_staticrecordsetcacheadd( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Nested entry: shares the caller's context, and IsMain false stops cleanup from closing
		/// the caller's connections.
		/// </summary>
		public gxpl_staticrecordsetcacheadd( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs synchronously on this instance; initialize builds the cache object, so it has to
		/// come after the fields are set and before executePrivate.
		/// </summary>
		public void execute( string aP0_Key ,
							Sdtgxpl_Recordset aP1_Recordset )
		{
			this.AV8Key = aP0_Key;
			this.AV9Recordset = aP1_Recordset;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Copies the inputs to a new instance, gives its context the caller's submit
		/// configuration, and queues that instance's executePrivate on the thread pool through
		/// GXProcedure.PropagateCulture, so the call returns without waiting for the work.
		/// </summary>
		public void executeSubmit( string aP0_Key ,
								   Sdtgxpl_Recordset aP1_Recordset )
		{
			gxpl_staticrecordsetcacheadd objgxpl_staticrecordsetcacheadd;
			objgxpl_staticrecordsetcacheadd = new gxpl_staticrecordsetcacheadd();
			objgxpl_staticrecordsetcacheadd.AV8Key = aP0_Key;
			objgxpl_staticrecordsetcacheadd.AV9Recordset = aP1_Recordset;
			objgxpl_staticrecordsetcacheadd.context.SetSubmitInitialConfig(context);
			objgxpl_staticrecordsetcacheadd.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_staticrecordsetcacheadd);
		}

		/// <summary>
		/// The queued instance arrives as stateInfo, so executePrivate works on that instance's
		/// fields and context, not on the object that queued it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_staticrecordsetcacheadd)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				// A failure on the pool thread is written to the event log and not rethrown: an
				// exception left unhandled on a pool thread would end the process.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Both Add calls pass the same position argument, so a key and its recordset are
			// placed the same way in their two collections; if one call changes without the other,
			// lookups by position in gxpl_staticrecordsetcacheitem would return a recordset that
			// does not match its key.
			AV10StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Keys.Add(AV8Key, 0);
			AV10StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Recordsets.Add(AV9Recordset, 0);
			cleanup();
		}

		/// <summary>
		/// executePrivate calls this at its end, so every run closes its connections when it is
		/// standalone and then calls exitApplication.
		/// </summary>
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
			// A new cache wrapper is made on each run; executePrivate reaches the collections
			// through its gxTpr_Instance property.
			AV10StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
			context.Gx_err = 0;
		}

		private string AV8Key ;
		private Sdtgxpl_Recordset AV9Recordset ;
		private Sdtgxpl_StaticRecordsetCache AV10StaticRecordsetCache ;
	}
	/// <summary>
	/// Finds the 1-based position of the first field whose data field equals the given name, and
	/// returns 0 when no field matches.
	/// </summary>
	public class gxpl_getfieldindex : GXProcedure
	{
		public gxpl_getfieldindex( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_getfieldindex( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( IGxCollection aP0_Fields ,
							string aP1_DataField ,
							out int aP2_FieldIndex )
		{
			this.AV9Fields = aP0_Fields;
			this.AV8DataField = aP1_DataField;
			this.AV11FieldIndex = 0 ;
			initialize();
			executePrivate();
			aP2_FieldIndex=this.AV11FieldIndex;
		}

		/// <summary>
		/// Does the same run as execute, but returns the index as the function result instead of
		/// through an out parameter.
		/// </summary>
		public int executeUdp( IGxCollection aP0_Fields ,
							string aP1_DataField )
		{
			this.AV9Fields = aP0_Fields;
			this.AV8DataField = aP1_DataField;
			this.AV11FieldIndex = 0 ;
			initialize();
			executePrivate();
			aP2_FieldIndex=this.AV11FieldIndex;
			return AV11FieldIndex ;
		}

		public void executeSubmit( IGxCollection aP0_Fields ,
								   string aP1_DataField ,
								   out int aP2_FieldIndex )
		{
			gxpl_getfieldindex objgxpl_getfieldindex;
			objgxpl_getfieldindex = new gxpl_getfieldindex();
			objgxpl_getfieldindex.AV9Fields = aP0_Fields;
			objgxpl_getfieldindex.AV8DataField = aP1_DataField;
			objgxpl_getfieldindex.AV11FieldIndex = 0 ;
			objgxpl_getfieldindex.context.SetSubmitInitialConfig(context);
			objgxpl_getfieldindex.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_getfieldindex);
			aP2_FieldIndex=this.AV11FieldIndex;
		}

		/// <summary>
		/// The instance that was queued arrives as stateInfo, and a failure is logged rather than
		/// rethrown, as in the other classes.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_getfieldindex)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			AV11FieldIndex = 0;
			// Counting starts at 1, matching the Item indexing of the collection, so 0 stays free
			// to mean not found.
			AV10i = 1;
			while ( AV10i <= AV9Fields.Count )
			{
				// Example: with data fields "Qty", "Region" and "Year", a search for "Region"
				// matches at i=2 and returns 2. A search for "Month" runs until i=4 exceeds Count
				// and leaves 0. An empty collection skips the loop and also gives 0. The break
				// keeps the first match when names repeat.
				if ( StringUtil.StrCmp(((Sdtgxpl_Field)AV9Fields.Item(AV10i)).gxTpr_Datafield, AV8DataField) == 0 )
				{
					AV11FieldIndex = AV10i;
					break;
				}
				AV10i = (int)(AV10i+(1));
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
			context.Gx_err = 0;
		}

		private int AV11FieldIndex ;
		private int AV10i ;
		private string AV8DataField ;
		private int aP2_FieldIndex ;
		/// <summary>
		/// The attribute declares Sdtgxpl_Field as the item type, and executePrivate casts every
		/// item it reads to that type.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV9Fields ;
	}
	/// <summary>
	/// Returns the DBMS name that Sdtgxpl_Config gives for a data store name.
	/// </summary>
	public class gxpl_getdbms : GXProcedure
	{
		public gxpl_getdbms( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_getdbms( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_DSName ,
							out string aP1_DBMS )
		{
			this.AV8DSName = aP0_DSName;
			this.AV9DBMS = "" ;
			initialize();
			executePrivate();
			aP1_DBMS=this.AV9DBMS;
		}

		public string executeUdp( string aP0_DSName )
		{
			this.AV8DSName = aP0_DSName;
			this.AV9DBMS = "" ;
			initialize();
			executePrivate();
			aP1_DBMS=this.AV9DBMS;
			return AV9DBMS ;
		}

		public void executeSubmit( string aP0_DSName ,
								   out string aP1_DBMS )
		{
			gxpl_getdbms objgxpl_getdbms;
			objgxpl_getdbms = new gxpl_getdbms();
			objgxpl_getdbms.AV8DSName = aP0_DSName;
			objgxpl_getdbms.AV9DBMS = "" ;
			objgxpl_getdbms.context.SetSubmitInitialConfig(context);
			objgxpl_getdbms.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_getdbms);
			aP1_DBMS=this.AV9DBMS;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_getdbms)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// The result is whatever Sdtgxpl_Config.getdbms returns for AV8DSName; it replaces the
			// empty string the entry methods set.
			AV9DBMS = AV10Config.getdbms( AV8DSName);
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
			// The config object is built here on each run, which is why initialize must run before
			// executePrivate.
			AV10Config = new Sdtgxpl_Config(context);
			context.Gx_err = 0;
		}

		private string AV8DSName ;
		private string AV9DBMS ;
		private string aP1_DBMS ;
		private Sdtgxpl_Config AV10Config ;
	}
	/// <summary>
	/// Decides whether a field's values are shown in the pivot table.
	/// </summary>
	public class gxpl_isvisiblefield : GXProcedure
	{
		public gxpl_isvisiblefield( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_isvisiblefield( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Field aP0_Field ,
							out bool aP1_IsVisible )
		{
			this.AV8Field = aP0_Field;
			this.AV9IsVisible = false ;
			initialize();
			executePrivate();
			aP1_IsVisible=this.AV9IsVisible;
		}

		public bool executeUdp( Sdtgxpl_Field aP0_Field )
		{
			this.AV8Field = aP0_Field;
			this.AV9IsVisible = false ;
			initialize();
			executePrivate();
			aP1_IsVisible=this.AV9IsVisible;
			return AV9IsVisible ;
		}

		public void executeSubmit( Sdtgxpl_Field aP0_Field ,
								   out bool aP1_IsVisible )
		{
			gxpl_isvisiblefield objgxpl_isvisiblefield;
			objgxpl_isvisiblefield = new gxpl_isvisiblefield();
			objgxpl_isvisiblefield.AV8Field = aP0_Field;
			objgxpl_isvisiblefield.AV9IsVisible = false ;
			objgxpl_isvisiblefield.context.SetSubmitInitialConfig(context);
			objgxpl_isvisiblefield.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_isvisiblefield);
			aP1_IsVisible=this.AV9IsVisible;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_isvisiblefield)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// A field is hidden only when all of these hold: it is not a quantity field, it has
			// grouping options, it is not itself a grouping field, gxpl_anygroupingfield reports a
			// grouping field, and its grouping has Hidevalue set. Every other path gives true.
			if ( AV8Field.gxTpr_Isquantityfield )
			{
				AV9IsVisible = true;
			}
			else
			{
				// Both helper procedures are built with this instance's context, so they use its
				// connections, and IsMain false keeps them from closing those connections.
				if ( new gxpl_hasgroupingoptions(context).executeUdp( AV8Field) )
				{
					if ( AV8Field.gxTpr_Isgroupingfield )
					{
						AV9IsVisible = true;
					}
					else
					{
						if ( ! new gxpl_anygroupingfield(context).executeUdp( AV8Field) )
						{
							AV9IsVisible = true;
						}
						else
						{
							// Example: if Hidevalue is true the field is hidden (false); if
							// Hidevalue is false it stays visible (true).
							AV9IsVisible = (bool)(!AV8Field.gxTpr_Grouping.gxTpr_Hidevalue);
						}
					}
				}
				else
				{
					AV9IsVisible = true;
				}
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
			context.Gx_err = 0;
		}

		private bool AV9IsVisible ;
		private bool aP1_IsVisible ;
		private Sdtgxpl_Field AV8Field ;
	}
	/// <summary>
	/// Reports whether two Sdtgxpl_Value items are equal, taking into account both their null flags
	/// and their string contents.
	/// </summary>
	public class gxpl_samevalue : GXProcedure
	{
		public gxpl_samevalue( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_samevalue( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Value aP0_Value1 ,
							Sdtgxpl_Value aP1_Value2 ,
							out bool aP2_SameValue )
		{
			this.AV8Value1 = aP0_Value1;
			this.AV9Value2 = aP1_Value2;
			this.AV10SameValue = false ;
			initialize();
			executePrivate();
			aP2_SameValue=this.AV10SameValue;
		}

		public bool executeUdp( Sdtgxpl_Value aP0_Value1 ,
							Sdtgxpl_Value aP1_Value2 )
		{
			this.AV8Value1 = aP0_Value1;
			this.AV9Value2 = aP1_Value2;
			this.AV10SameValue = false ;
			initialize();
			executePrivate();
			aP2_SameValue=this.AV10SameValue;
			return AV10SameValue ;
		}

		public void executeSubmit( Sdtgxpl_Value aP0_Value1 ,
								   Sdtgxpl_Value aP1_Value2 ,
								   out bool aP2_SameValue )
		{
			gxpl_samevalue objgxpl_samevalue;
			objgxpl_samevalue = new gxpl_samevalue();
			objgxpl_samevalue.AV8Value1 = aP0_Value1;
			objgxpl_samevalue.AV9Value2 = aP1_Value2;
			objgxpl_samevalue.AV10SameValue = false ;
			objgxpl_samevalue.context.SetSubmitInitialConfig(context);
			objgxpl_samevalue.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_samevalue);
			aP2_SameValue=this.AV10SameValue;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_samevalue)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Because && binds tighter than ||, this reads: both values are null, or they have the
			// same null flag and equal Value strings. When both are null the result is true
			// whatever the strings hold. When only one is null the result is false. When neither
			// is null the result is true only if StrCmp returns 0, so "10" and "10" match but "10"
			// and "10.0" do not.
			AV10SameValue = (bool)((AV8Value1.gxTpr_Isnull&&AV9Value2.gxTpr_Isnull)||(AV8Value1.gxTpr_Isnull==AV9Value2.gxTpr_Isnull)&&(StringUtil.StrCmp(AV8Value1.gxTpr_Value, AV9Value2.gxTpr_Value)==0));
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
			context.Gx_err = 0;
		}

		private bool AV10SameValue ;
		private bool aP2_SameValue ;
		private Sdtgxpl_Value AV8Value1 ;
		private Sdtgxpl_Value AV9Value2 ;
	}
	/// <summary>
	/// Empties a lineset in place by clearing its column headers, lines and visible line numbers;
	/// the caller's object is changed and nothing is returned.
	/// </summary>
	public class gxpl_linesetsetempty : GXProcedure
	{
		public gxpl_linesetsetempty( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_linesetsetempty( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Lineset aP0_Lineset )
		{
			this.AV8Lineset = aP0_Lineset;
			initialize();
			executePrivate();
		}

		public void executeSubmit( Sdtgxpl_Lineset aP0_Lineset )
		{
			gxpl_linesetsetempty objgxpl_linesetsetempty;
			objgxpl_linesetsetempty = new gxpl_linesetsetempty();
			objgxpl_linesetsetempty.AV8Lineset = aP0_Lineset;
			objgxpl_linesetsetempty.context.SetSubmitInitialConfig(context);
			objgxpl_linesetsetempty.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_linesetsetempty);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_linesetsetempty)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			AV8Lineset.gxTpr_Columnheaders.Clear();
			AV8Lineset.gxTpr_Lines.Clear();
			AV8Lineset.gxTpr_Visiblelinenumbers.Clear();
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
			context.Gx_err = 0;
		}

		private Sdtgxpl_Lineset AV8Lineset ;
	}
	/// <summary>
	/// Turns a boolean string into "true" or "false" without regard to case, and reports whether
	/// the string was recognized.
	/// </summary>
	public class gxpl_parseboolean : GXProcedure
	{
		public gxpl_parseboolean( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_parseboolean( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_BooleanIn ,
							out string aP1_BooleanOut ,
							out bool aP2_IsValid )
		{
			this.AV8BooleanIn = aP0_BooleanIn;
			this.AV9BooleanOut = "" ;
			this.AV10IsValid = false ;
			initialize();
			executePrivate();
			aP1_BooleanOut=this.AV9BooleanOut;
			aP2_IsValid=this.AV10IsValid;
		}

		/// <summary>
		/// Returns the validity flag; the normalized text comes back through the out parameter.
		/// </summary>
		public bool executeUdp( string aP0_BooleanIn ,
							out string aP1_BooleanOut )
		{
			this.AV8BooleanIn = aP0_BooleanIn;
			this.AV9BooleanOut = "" ;
			this.AV10IsValid = false ;
			initialize();
			executePrivate();
			aP1_BooleanOut=this.AV9BooleanOut;
			aP2_IsValid=this.AV10IsValid;
			return AV10IsValid ;
		}

		public void executeSubmit( string aP0_BooleanIn ,
								   out string aP1_BooleanOut ,
								   out bool aP2_IsValid )
		{
			gxpl_parseboolean objgxpl_parseboolean;
			objgxpl_parseboolean = new gxpl_parseboolean();
			objgxpl_parseboolean.AV8BooleanIn = aP0_BooleanIn;
			objgxpl_parseboolean.AV9BooleanOut = "" ;
			objgxpl_parseboolean.AV10IsValid = false ;
			objgxpl_parseboolean.context.SetSubmitInitialConfig(context);
			objgxpl_parseboolean.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_parseboolean);
			aP1_BooleanOut=this.AV9BooleanOut;
			aP2_IsValid=this.AV10IsValid;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_parseboolean)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Validity starts as true and only the final else clears it. "TRUE" and "True" lower
			// to "true" and give "true" as valid; "False" gives "false" as valid. "yes", "1" or an
			// empty string return false and leave BooleanOut as the empty string the entry method
			// set.
			AV10IsValid = true;
			if ( StringUtil.StrCmp(StringUtil.Lower( AV8BooleanIn), "true") == 0 )
			{
				AV9BooleanOut = "true";
			}
			else if ( StringUtil.StrCmp(StringUtil.Lower( AV8BooleanIn), "false") == 0 )
			{
				AV9BooleanOut = "false";
			}
			else
			{
				AV10IsValid = false;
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
			context.Gx_err = 0;
		}

		private string AV8BooleanIn ;
		private string AV9BooleanOut ;
		private bool AV10IsValid ;
		private string aP1_BooleanOut ;
		private bool aP2_IsValid ;
	}
	/// <summary>
	/// Moves from the current row to the next row of a recordset that passes the filters, either by
	/// moving an index cursor or by stepping row numbers, and reports EOF when no such row is left.
	/// </summary>
	public class gxpl_nextvalidrow : GXProcedure
	{
		public gxpl_nextvalidrow( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_nextvalidrow( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Cursor and RowNumber are passed by ref, so the caller hands in the position from the
		/// previous call and gets the new position back; EOF comes back through the out parameter.
		/// </summary>
		public void execute( Sdtgxpl_Recordset aP0_RecordSet ,
							bool aP1_UseIndex ,
							Sdtgxpl_Index aP2_Index ,
							Sdtgxpl_IndexOrder aP3_FirstOrder ,
							IGxCollection aP4_Filters ,
							ref Sdtgxpl_IndexCursor aP5_Cursor ,
							ref int aP6_RowNumber ,
							out bool aP7_EOF )
		{
			this.AV14RecordSet = aP0_RecordSet;
			this.AV16UseIndex = aP1_UseIndex;
			this.AV11Index = aP2_Index;
			this.AV20FirstOrder = aP3_FirstOrder;
			this.AV10Filters = aP4_Filters;
			this.AV8Cursor = aP5_Cursor;
			this.AV15RowNumber = aP6_RowNumber;
			this.AV9EOF = false ;
			initialize();
			executePrivate();
			aP5_Cursor=this.AV8Cursor;
			aP6_RowNumber=this.AV15RowNumber;
			aP7_EOF=this.AV9EOF;
		}

		/// <summary>
		/// Returns EOF, not whether a valid row was found; when the result is false, RowNumber
		/// holds a row that passed gxpl_isvalidrow.
		/// </summary>
		public bool executeUdp( Sdtgxpl_Recordset aP0_RecordSet ,
							bool aP1_UseIndex ,
							Sdtgxpl_Index aP2_Index ,
							Sdtgxpl_IndexOrder aP3_FirstOrder ,
							IGxCollection aP4_Filters ,
							ref Sdtgxpl_IndexCursor aP5_Cursor ,
							ref int aP6_RowNumber )
		{
			this.AV14RecordSet = aP0_RecordSet;
			this.AV16UseIndex = aP1_UseIndex;
			this.AV11Index = aP2_Index;
			this.AV20FirstOrder = aP3_FirstOrder;
			this.AV10Filters = aP4_Filters;
			this.AV8Cursor = aP5_Cursor;
			this.AV15RowNumber = aP6_RowNumber;
			this.AV9EOF = false ;
			initialize();
			executePrivate();
			aP5_Cursor=this.AV8Cursor;
			aP6_RowNumber=this.AV15RowNumber;
			aP7_EOF=this.AV9EOF;
			return AV9EOF ;
		}

		public void executeSubmit( Sdtgxpl_Recordset aP0_RecordSet ,
								   bool aP1_UseIndex ,
								   Sdtgxpl_Index aP2_Index ,
								   Sdtgxpl_IndexOrder aP3_FirstOrder ,
								   IGxCollection aP4_Filters ,
								   ref Sdtgxpl_IndexCursor aP5_Cursor ,
								   ref int aP6_RowNumber ,
								   out bool aP7_EOF )
		{
			gxpl_nextvalidrow objgxpl_nextvalidrow;
			objgxpl_nextvalidrow = new gxpl_nextvalidrow();
			objgxpl_nextvalidrow.AV14RecordSet = aP0_RecordSet;
			objgxpl_nextvalidrow.AV16UseIndex = aP1_UseIndex;
			objgxpl_nextvalidrow.AV11Index = aP2_Index;
			objgxpl_nextvalidrow.AV20FirstOrder = aP3_FirstOrder;
			objgxpl_nextvalidrow.AV10Filters = aP4_Filters;
			objgxpl_nextvalidrow.AV8Cursor = aP5_Cursor;
			objgxpl_nextvalidrow.AV15RowNumber = aP6_RowNumber;
			objgxpl_nextvalidrow.AV9EOF = false ;
			objgxpl_nextvalidrow.context.SetSubmitInitialConfig(context);
			objgxpl_nextvalidrow.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_nextvalidrow);
			aP5_Cursor=objgxpl_nextvalidrow.AV8Cursor;
			aP6_RowNumber=objgxpl_nextvalidrow.AV15RowNumber;
			aP7_EOF=this.AV9EOF;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_nextvalidrow)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Clearing this flag means the loop always moves at least one row, even when the
			// starting row was already valid; the entry methods also reset EOF to false, so the
			// loop body runs at least once.
			AV12IsValidRow = false;
			while ( ! AV12IsValidRow && ! AV9EOF )
			{
				if ( AV16UseIndex )
				{
					// On the index path, gxpl_getfilter looks for a filter on the first data field
					// of the index key and sets AV18FilterOverIndex to say whether one exists;
					// gxpl_moveindexcursor then moves the cursor in AV20FirstOrder using that
					// filter and sets EOF.
					new gxpl_getfilter(context).execute(  AV11Index.gxTpr_Key.gxTpr_Firstdatafield,  AV10Filters, out  AV18FilterOverIndex, out  AV17Filter) ;
					new gxpl_moveindexcursor(context).execute(  AV11Index,  AV20FirstOrder,  AV18FilterOverIndex,  AV17Filter, ref  AV8Cursor, out  AV9EOF) ;
					// The row number is taken from the cursor's current row value, so on this path
					// the RowNumber passed in is replaced rather than incremented.
					AV15RowNumber = AV8Cursor.gxTpr_Currentrowvalue;
				}
				else
				{
					// Without an index, rows are stepped one at a time up to Rows.Count. Example:
					// with 3 rows and RowNumber 0, the first pass tests row 1; starting from
					// RowNumber 3, the step gives 4 > 3 and EOF becomes true.
					AV15RowNumber = (int)(AV15RowNumber+1);
					AV9EOF = AV15RowNumber > AV14RecordSet.gxTpr_Rows.Count;
				}
				// Rows are checked only while EOF is false, so a row number past the end is never
				// passed to gxpl_isvalidrow.
				if ( ! AV9EOF )
				{
					GXt_boolean1 = AV12IsValidRow;
					new gxpl_isvalidrow(context).execute(  AV14RecordSet,  AV15RowNumber,  AV10Filters, out  GXt_boolean1) ;
					AV12IsValidRow = GXt_boolean1;
				}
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
			// AV17Filter is the only object built here; the index, order, filters, cursor and
			// recordset all come from the caller.
			AV17Filter = new Sdtgxpl_Filter(context);
			context.Gx_err = 0;
		}

		private int AV15RowNumber ;
		private bool AV16UseIndex ;
		private bool AV9EOF ;
		private bool AV12IsValidRow ;
		private bool AV18FilterOverIndex ;
		private bool GXt_boolean1 ;
		private Sdtgxpl_IndexCursor aP5_Cursor ;
		private int aP6_RowNumber ;
		private bool aP7_EOF ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		private IGxCollection AV10Filters ;
		private Sdtgxpl_IndexCursor AV8Cursor ;
		private Sdtgxpl_Filter AV17Filter ;
		private Sdtgxpl_IndexOrder AV20FirstOrder ;
		private Sdtgxpl_Index AV11Index ;
		private Sdtgxpl_Recordset AV14RecordSet ;
	}
	/// <summary>
	/// Returns the recordset held at a given position in the static recordset cache that
	/// gxpl_staticrecordsetcacheadd fills.
	/// </summary>
	public class gxpl_staticrecordsetcacheitem : GXProcedure
	{
		public gxpl_staticrecordsetcacheitem( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_staticrecordsetcacheitem( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( int aP0_Index ,
							out Sdtgxpl_Recordset aP1_Recordset )
		{
			this.AV8Index = aP0_Index;
			this.AV9Recordset = new Sdtgxpl_Recordset(context) ;
			initialize();
			executePrivate();
			aP1_Recordset=this.AV9Recordset;
		}

		public Sdtgxpl_Recordset executeUdp( int aP0_Index )
		{
			this.AV8Index = aP0_Index;
			this.AV9Recordset = new Sdtgxpl_Recordset(context) ;
			initialize();
			executePrivate();
			aP1_Recordset=this.AV9Recordset;
			return AV9Recordset ;
		}

		public void executeSubmit( int aP0_Index ,
								   out Sdtgxpl_Recordset aP1_Recordset )
		{
			gxpl_staticrecordsetcacheitem objgxpl_staticrecordsetcacheitem;
			objgxpl_staticrecordsetcacheitem = new gxpl_staticrecordsetcacheitem();
			objgxpl_staticrecordsetcacheitem.AV8Index = aP0_Index;
			objgxpl_staticrecordsetcacheitem.AV9Recordset = new Sdtgxpl_Recordset(context) ;
			objgxpl_staticrecordsetcacheitem.context.SetSubmitInitialConfig(context);
			objgxpl_staticrecordsetcacheitem.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_staticrecordsetcacheitem);
			aP1_Recordset=this.AV9Recordset;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_staticrecordsetcacheitem)stateInfo).executePrivate();
			}
			catch ( Exception e )
			   {
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// The cached item is cast to Sdtgxpl_Recordset and replaces the new recordset the
			// entry methods placed in AV9Recordset; AV8Index is passed straight to Item, the same
			// call gxpl_getfieldindex makes with positions starting at 1.
			AV9Recordset = (Sdtgxpl_Recordset)(AV10StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Recordsets.Item(AV8Index));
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
			// A new cache wrapper is made on each run; the cached recordsets are read through its
			// gxTpr_Instance property.
			AV10StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
			context.Gx_err = 0;
		}

		private int AV8Index ;
		private Sdtgxpl_Recordset aP1_Recordset ;
		private Sdtgxpl_Recordset AV9Recordset ;
		private Sdtgxpl_StaticRecordsetCache AV10StaticRecordsetCache ;
	}

}
