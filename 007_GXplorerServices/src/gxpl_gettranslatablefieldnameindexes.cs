/*
 * Lists the positions, within a list of all field names, of the fields marked translatable.
 * executePrivate walks Fields in order. For each field with Istranslatable set, it adds the
 * IndexOf result of that field's Datafield in AllFieldNames to FieldNameIndexes. Each entry point
 * creates a new result collection, and executePrivate also clears it before the loop, so it holds
 * only this run's indexes.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_gettranslatablefieldnameindexes : GXProcedure
	{
		/// <summary>
		/// This constructor creates its own context and sets IsMain, so cleanup closes that
		/// context's connections.
		/// </summary>
		public gxpl_gettranslatablefieldnameindexes( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// This constructor shares the caller's context and leaves IsMain false, so the caller's
		/// connections stay open.
		/// </summary>
		public gxpl_gettranslatablefieldnameindexes( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( IGxCollection aP0_Fields ,
							IGxCollection aP1_AllFieldNames ,
							out IGxCollection aP2_FieldNameIndexes )
		{
			this.AV8Fields = aP0_Fields;
			this.AV11AllFieldNames = aP1_AllFieldNames;
			this.AV9FieldNameIndexes = new GxSimpleCollection() ;
			initialize();
			executePrivate();
			aP2_FieldNameIndexes=this.AV9FieldNameIndexes;
		}

		public IGxCollection executeUdp( IGxCollection aP0_Fields ,
										 IGxCollection aP1_AllFieldNames )
		{
			this.AV8Fields = aP0_Fields;
			this.AV11AllFieldNames = aP1_AllFieldNames;
			this.AV9FieldNameIndexes = new GxSimpleCollection() ;
			initialize();
			executePrivate();
			aP2_FieldNameIndexes=this.AV9FieldNameIndexes;
			return AV9FieldNameIndexes ;
		}

		public void executeSubmit( IGxCollection aP0_Fields ,
								  IGxCollection aP1_AllFieldNames ,
								  out IGxCollection aP2_FieldNameIndexes )
		{
			gxpl_gettranslatablefieldnameindexes objgxpl_gettranslatablefieldnameindexes;
			objgxpl_gettranslatablefieldnameindexes = new gxpl_gettranslatablefieldnameindexes();
			objgxpl_gettranslatablefieldnameindexes.AV8Fields = aP0_Fields;
			objgxpl_gettranslatablefieldnameindexes.AV11AllFieldNames = aP1_AllFieldNames;
			objgxpl_gettranslatablefieldnameindexes.AV9FieldNameIndexes = new GxSimpleCollection() ;
			objgxpl_gettranslatablefieldnameindexes.context.SetSubmitInitialConfig(context);
			objgxpl_gettranslatablefieldnameindexes.initialize();
			// The work runs later on a thread-pool thread. Exceptions there go to the event log
			// through executePrivateCatch.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_gettranslatablefieldnameindexes);
			aP2_FieldNameIndexes=this.AV9FieldNameIndexes;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_gettranslatablefieldnameindexes)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV9FieldNameIndexes.Clear();
			AV14GXV1 = 1;
			// The loop is 1-based, so with 4 fields the counter takes the values 1 to 4 and stops
			// at 5. An empty field list leaves the result empty.
			while ( AV14GXV1 <= AV8Fields.Count )
			{
				AV10Field = ((Sdtgxpl_Field)AV8Fields.Item(AV14GXV1));
				if ( AV10Field.gxTpr_Istranslatable )
				{
					// Results follow the order of Fields, not of AllFieldNames. Example: with
					// translatable fields whose Datafield values are F2 and then F0, the result
					// holds IndexOf("F2") and then IndexOf("F0"). A Datafield missing from
					// AllFieldNames still adds whatever IndexOf returns for an absent item.
					AV9FieldNameIndexes.Add(AV11AllFieldNames.IndexOf(AV10Field.gxTpr_Datafield), 0);
				}
				AV14GXV1 = (int)(AV14GXV1+1);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV10Field = new Sdtgxpl_Field(context);
			context.Gx_err = 0;
		}

		private int AV14GXV1 ;
		private IGxCollection aP2_FieldNameIndexes ;
		/// <summary>
		/// This field is declared with a double item type and receives the IndexOf results.
		/// </summary>
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV9FieldNameIndexes ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV11AllFieldNames ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV8Fields ;
		private Sdtgxpl_Field AV10Field ;
	}

}
