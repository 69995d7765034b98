/*
 * Flattens a nested transaction structure into one ordered list of rows, each with a name,
 * description, data type, numeric class and indentation depth. A caller passes a level and a
 * starting depth to execute, executeUdp or executeSubmit. Each of these sets the input fields,
 * creates a fresh output collection, runs initialize and then executePrivate. executePrivate walks
 * the level's items in order. It adds attribute rows directly; for each nested level it adds a
 * header row, followed by the rows a recursive call produces one depth deeper on the same context.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs
{
	public class structuretoplain : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context, loads the data stores and marks itself main,
		/// so cleanup closes the context's connections.
		/// </summary>
		public structuretoplain( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Used for nested calls, including the recursion in executePrivate; IsMain is false, so
		/// cleanup leaves the shared context's connections open.
		/// </summary>
		public structuretoplain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGxTransactionLevel aP0_GxTransactionLevel ,
							 short aP1_tabsI ,
							 out IGxCollection aP2_TRNStruct )
		{
			this.AV9GxTransactionLevel = aP0_GxTransactionLevel;
			this.AV14tabsI = aP1_tabsI;
			this.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV15TRNStruct;
		}

		public IGxCollection executeUdp( SdtGxTransactionLevel aP0_GxTransactionLevel ,
										 short aP1_tabsI )
		{
			this.AV9GxTransactionLevel = aP0_GxTransactionLevel;
			this.AV14tabsI = aP1_tabsI;
			this.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV15TRNStruct;
			return AV15TRNStruct ;
		}

		/// <summary>
		/// Runs the flattening on a thread-pool thread in a separate instance whose context is
		/// configured from this one, so the method returns before that work finishes.
		/// </summary>
		public void executeSubmit( SdtGxTransactionLevel aP0_GxTransactionLevel ,
								   short aP1_tabsI ,
								   out IGxCollection aP2_TRNStruct )
		{
			structuretoplain objstructuretoplain;
			objstructuretoplain = new structuretoplain();
			objstructuretoplain.AV9GxTransactionLevel = aP0_GxTransactionLevel;
			objstructuretoplain.AV14tabsI = aP1_tabsI;
			objstructuretoplain.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			objstructuretoplain.context.SetSubmitInitialConfig(context);
			objstructuretoplain.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objstructuretoplain);
			aP2_TRNStruct=this.AV15TRNStruct;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log rather than rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((structuretoplain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// AV13tabs is the working depth; it is raised around each nested level and lowered
			// afterwards, so it is back at the starting value for the next item.
			AV13tabs = AV14tabsI;
			// The index runs from 1 through Count inclusive, so items are read 1-based.
			AV20GXV1 = 1;
			while ( AV20GXV1 <= AV9GxTransactionLevel.gxTpr_Items.Count )
			{
				AV8GxStructureItem = ((SdtGxStructureItem)AV9GxTransactionLevel.gxTpr_Items.Item(AV20GXV1));
				if ( AV8GxStructureItem.gxTpr_Type == 0 )
				{
					// Type 0 items carry a nested level; its header row gets class 5, an empty
					// description and data type, and the current depth.
					AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
					AV16TRNStructItem.gxTpr_Name = AV8GxStructureItem.gxTpr_Level.gxTpr_Name;
					AV16TRNStructItem.gxTpr_Description = "";
					AV16TRNStructItem.gxTpr_Datatype = "";
					AV16TRNStructItem.gxTpr_Itemclass = 5;
					AV16TRNStructItem.gxTpr_Indentation = AV13tabs;
					AV15TRNStruct.Add(AV16TRNStructItem, 0);
					AV13tabs = (short)(AV13tabs+1);
					GXt_objcol_SdtTRNStruct_TRNStructItem1 = AV17TRNStructLevel;
					// A fresh instance flattens the nested level at depth + 1, and its rows are
					// appended after the header in order. Example with starting depth 0 and items
					// A, L{B, M{C}}: A@0, L@0, B@1, M@1, C@2.
					new structuretoplain(context ).execute( AV8GxStructureItem.gxTpr_Level, AV13tabs, out  GXt_objcol_SdtTRNStruct_TRNStructItem1) ;
					AV17TRNStructLevel = GXt_objcol_SdtTRNStruct_TRNStructItem1;
					AV21GXV2 = 1;
					while ( AV21GXV2 <= AV17TRNStructLevel.Count )
					{
						AV16TRNStructItem = ((SdtTRNStruct_TRNStructItem)AV17TRNStructLevel.Item(AV21GXV2));
						AV15TRNStruct.Add(AV16TRNStructItem, 0);
						AV21GXV2 = (int)(AV21GXV2+1);
					}
					AV13tabs = (short)(AV13tabs-1);
				}
				else if ( AV8GxStructureItem.gxTpr_Type == 1 )
				{
					// Type 1 items carry an attribute; items of any other type add no row. Each
					// later flag check overwrites the class, so the last true one wins:
					// description 6, then key 1, formula 4, foreign key 3, inferred 2, otherwise
					// 0. A key that is also a foreign key ends as 1.
					AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
					AV16TRNStructItem.gxTpr_Itemclass = 0;
					if ( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Isinferred )
					{
						AV16TRNStructItem.gxTpr_Itemclass = 2;
					}
					if ( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Isforeignkey )
					{
						AV16TRNStructItem.gxTpr_Itemclass = 3;
					}
					// A formula counts only if it is non-blank after trimming; otherwise the row
					// stores an empty formula.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Formula), "") != 0 )
					{
						AV16TRNStructItem.gxTpr_Itemclass = 4;
						AV16TRNStructItem.gxTpr_Formula = AV8GxStructureItem.gxTpr_Attribute.gxTpr_Formula;
					}
					else
					{
						AV16TRNStructItem.gxTpr_Formula = "";
					}
					if ( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Iskey )
					{
						AV16TRNStructItem.gxTpr_Itemclass = 1;
					}
					if ( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Isdescriptionattribute )
					{
						AV16TRNStructItem.gxTpr_Itemclass = 6;
					}
					if ( AV8GxStructureItem.gxTpr_Attribute.gxTpr_Isnullable )
					{
						// Appends the marker to whatever metadata the new item starts with.
						AV16TRNStructItem.gxTpr_Itemmetadata = AV16TRNStructItem.gxTpr_Itemmetadata + ",nullable";
					}
					AV16TRNStructItem.gxTpr_Indentation = AV13tabs;
					AV16TRNStructItem.gxTpr_Name = AV8GxStructureItem.gxTpr_Attribute.gxTpr_Name;
					AV16TRNStructItem.gxTpr_Description = AV8GxStructureItem.gxTpr_Attribute.gxTpr_Description;
					AV16TRNStructItem.gxTpr_Datatype = AV8GxStructureItem.gxTpr_Attribute.gxTpr_Datatypestring;
					AV15TRNStruct.Add(AV16TRNStructItem, 0);
				}
				AV20GXV1 = (int)(AV20GXV1+1);
			}
			cleanup();
		}

		/// <summary>
		/// Connections are closed only by a main instance, because nested instances share their
		/// caller's context.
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

		/// <summary>
		/// Recreates the work variables and clears the context's error code before each run.
		/// </summary>
		public override void initialize( )
		{
			AV8GxStructureItem = new SdtGxStructureItem(context);
			AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
			AV17TRNStructLevel = new GxObjectCollection(context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			GXt_objcol_SdtTRNStruct_TRNStructItem1 = new GxObjectCollection(context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			context.Gx_err = 0;
		}

		private short AV14tabsI ;
		private short AV13tabs ;
		/// <summary>
		/// Outer item index and index over a nested level's returned rows.
		/// </summary>
		private int AV20GXV1 ;
		private int AV21GXV2 ;
		private IGxCollection aP2_TRNStruct ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		private IGxCollection AV15TRNStruct ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		private IGxCollection AV17TRNStructLevel ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		private IGxCollection GXt_objcol_SdtTRNStruct_TRNStructItem1 ;
		private GeneXus.Programs.SdtGxTransactionLevel AV9GxTransactionLevel ;
		private GeneXus.Programs.SdtGxStructureItem AV8GxStructureItem ;
		private GeneXus.Programs.SdtTRNStruct_TRNStructItem AV16TRNStructItem ;
	}

}
