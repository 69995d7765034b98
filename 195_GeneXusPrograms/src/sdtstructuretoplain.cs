/*
 * Flattens a nested structure definition (SdtGxSDTLevel) into one ordered list of
 * SdtTRNStruct_TRNStructItem rows, where nesting is kept only as a numeric Indentation. Each entry
 * point stores the level and starting indentation in fields, calls initialize, then runs
 * executePrivate, which writes the level's own rows and one or two rows per member. For a nested
 * level it calls a fresh instance on the shared context and appends that instance's rows in order.
 * executeSubmit runs the same work on a thread-pool thread using a separate instance.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	public class sdtstructuretoplain : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context, so cleanup later closes that context's
		/// connections.
		/// </summary>
		public sdtstructuretoplain( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Used for nested calls; IsMain stays false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public sdtstructuretoplain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point; the out collection is created fresh for each call and filled by
		/// executePrivate.
		/// </summary>
		public void execute( SdtGxSDTLevel aP0_GxSdtLevel ,
							 short aP1_tabsI ,
							 out IGxCollection aP2_TRNStruct )
		{
			this.GxSdtLevel = aP0_GxSdtLevel;
			this.AV9tabsI = aP1_tabsI;
			this.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV15TRNStruct;
		}

		/// <summary>
		/// Same work as execute, but the rows are returned rather than passed out.
		/// </summary>
		public IGxCollection executeUdp( SdtGxSDTLevel aP0_GxSdtLevel ,
										 short aP1_tabsI )
		{
			this.GxSdtLevel = aP0_GxSdtLevel;
			this.AV9tabsI = aP1_tabsI;
			this.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV15TRNStruct;
			return AV15TRNStruct ;
		}

		/// <summary>
		/// Fields are set on a new instance before queuing, so the worker thread never touches this
		/// instance's working fields.
		/// </summary>
		public void executeSubmit( SdtGxSDTLevel aP0_GxSdtLevel ,
								   short aP1_tabsI ,
								   out IGxCollection aP2_TRNStruct )
		{
			sdtstructuretoplain objsdtstructuretoplain;
			objsdtstructuretoplain = new sdtstructuretoplain();
			objsdtstructuretoplain.GxSdtLevel = aP0_GxSdtLevel;
			objsdtstructuretoplain.AV9tabsI = aP1_tabsI;
			objsdtstructuretoplain.AV15TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			objsdtstructuretoplain.context.SetSubmitInitialConfig(context);
			objsdtstructuretoplain.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),objsdtstructuretoplain);
			aP2_TRNStruct=this.AV15TRNStruct;
		}

		/// <summary>
		/// Logs the failure; it is not rethrown on the pool thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((sdtstructuretoplain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Example with tabsI 0, a collection level "Orders" whose item name is "Order", and one
		/// plain member "Id": rows come out as Orders (indent 0, class 1), Order (indent 1, class
		/// 2), Id (indent 2, class 0).
		/// </summary>
		void executePrivate( )
		{
			// AV8tabs is the running indentation; the input value AV9tabsI is left untouched.
			AV8tabs = AV9tabsI;
			AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
			AV16TRNStructItem.gxTpr_Indentation = AV8tabs;
			AV16TRNStructItem.gxTpr_Name = GxSdtLevel.gxTpr_Name;
			AV16TRNStructItem.gxTpr_Iscollection = GxSdtLevel.gxTpr_Iscollection;
			AV16TRNStructItem.gxTpr_Description = "";
			AV16TRNStructItem.gxTpr_Datatype = "";
			AV16TRNStructItem.gxTpr_Itemmetadata = GxSdtLevel.gxTpr_Key.serialize();
			AV15TRNStruct.Add(AV16TRNStructItem, 0);
			// ItemClass encodes the row kind: 1 marks a collection, 2 a level's item, and 0 a
			// plain member. The level's own row is already in the list when its class is assigned
			// here.
			if ( GxSdtLevel.gxTpr_Iscollection )
			{
				AV16TRNStructItem.gxTpr_Itemclass = 1;
				AV8tabs = (short)(AV8tabs+1);
				AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
				AV16TRNStructItem.gxTpr_Indentation = AV8tabs;
				AV16TRNStructItem.gxTpr_Name = GxSdtLevel.gxTpr_Collectionitemname;
				AV16TRNStructItem.gxTpr_Iscollection = false;
				AV16TRNStructItem.gxTpr_Description = GxSdtLevel.gxTpr_Collectionitemname;
				AV16TRNStructItem.gxTpr_Datatype = "";
				AV16TRNStructItem.gxTpr_Itemclass = 2;
				AV16TRNStructItem.gxTpr_Itemmetadata = GxSdtLevel.gxTpr_Key.serialize();
				AV15TRNStruct.Add(AV16TRNStructItem, 0);
			}
			else
			{
				AV16TRNStructItem.gxTpr_Itemclass = 2;
			}
			// Members sit one step deeper than the level row, or than the item row when the level
			// is a collection.
			AV8tabs = (short)(AV8tabs+1);
			AV20GXV1 = 1;
			// Items are read 1-based, from 1 up to Count; an empty Items list adds no member rows.
			while ( AV20GXV1 <= GxSdtLevel.gxTpr_Items.Count )
			{
				GxSDTStructureItem = ((SdtGxSDTStructureItem)GxSdtLevel.gxTpr_Items.Item(AV20GXV1));
				// Type 0 is a nested level and type 1 is a member; items of any other type add no
				// row.
				if ( GxSDTStructureItem.gxTpr_Type == 0 )
				{
					GXt_objcol_SdtTRNStruct_TRNStructItem1 = AV17TRNStructLevel;
					// The nested call receives the current indentation, so its header row lines up
					// with sibling members.
					new GeneXus.Programs.sdtstructuretoplain(context ).execute(  GxSDTStructureItem.gxTpr_Level,  AV8tabs, out  GXt_objcol_SdtTRNStruct_TRNStructItem1) ;
					AV17TRNStructLevel = GXt_objcol_SdtTRNStruct_TRNStructItem1;
					AV21GXV2 = 1;
					while ( AV21GXV2 <= AV17TRNStructLevel.Count )
					{
						AV16TRNStructItem = ((SdtTRNStruct_TRNStructItem)AV17TRNStructLevel.Item(AV21GXV2));
						AV15TRNStruct.Add(AV16TRNStructItem, 0);
						AV21GXV2 = (int)(AV21GXV2+1);
					}
				}
				else if ( GxSDTStructureItem.gxTpr_Type == 1 )
				{
					// A collection member yields two rows: the collection at the current indent
					// and its element one step deeper, carrying the element data type.
					if ( GxSDTStructureItem.gxTpr_Member.gxTpr_Iscollection )
					{
						AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
						AV16TRNStructItem.gxTpr_Indentation = AV8tabs;
						AV16TRNStructItem.gxTpr_Name = GxSDTStructureItem.gxTpr_Member.gxTpr_Name;
						AV16TRNStructItem.gxTpr_Datatype = "";
						AV16TRNStructItem.gxTpr_Iscollection = GxSDTStructureItem.gxTpr_Member.gxTpr_Iscollection;
						AV16TRNStructItem.gxTpr_Description = GxSDTStructureItem.gxTpr_Member.gxTpr_Description;
						AV16TRNStructItem.gxTpr_Itemmetadata = GxSDTStructureItem.gxTpr_Key.serialize();
						AV16TRNStructItem.gxTpr_Itemclass = 1;
						AV15TRNStruct.Add(AV16TRNStructItem, 0);
						AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
						AV16TRNStructItem.gxTpr_Indentation = (short)(AV8tabs+1);
						AV16TRNStructItem.gxTpr_Name = GxSDTStructureItem.gxTpr_Member.gxTpr_Collectionitemname;
						AV16TRNStructItem.gxTpr_Datatype = GxSDTStructureItem.gxTpr_Member.gxTpr_Datatypestring;
						AV16TRNStructItem.gxTpr_Iscollection = false;
						AV16TRNStructItem.gxTpr_Description = GxSDTStructureItem.gxTpr_Member.gxTpr_Collectionitemname;
						AV16TRNStructItem.gxTpr_Itemclass = 0;
						AV16TRNStructItem.gxTpr_Itemmetadata = GxSDTStructureItem.gxTpr_Key.serialize();
						AV15TRNStruct.Add(AV16TRNStructItem, 0);
					}
					else
					{
						AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
						AV16TRNStructItem.gxTpr_Indentation = AV8tabs;
						AV16TRNStructItem.gxTpr_Name = GxSDTStructureItem.gxTpr_Member.gxTpr_Name;
						AV16TRNStructItem.gxTpr_Datatype = GxSDTStructureItem.gxTpr_Member.gxTpr_Datatypestring;
						AV16TRNStructItem.gxTpr_Iscollection = GxSDTStructureItem.gxTpr_Member.gxTpr_Iscollection;
						AV16TRNStructItem.gxTpr_Description = GxSDTStructureItem.gxTpr_Member.gxTpr_Description;
						AV16TRNStructItem.gxTpr_Itemclass = 0;
						AV16TRNStructItem.gxTpr_Itemmetadata = GxSDTStructureItem.gxTpr_Key.serialize();
						AV15TRNStruct.Add(AV16TRNStructItem, 0);
					}
				}
				AV20GXV1 = (int)(AV20GXV1+1);
			}
			// Unwinds the indentation back to the input level; nothing later in this call reads
			// it.
			AV8tabs = (short)(AV8tabs-1);
			if ( GxSdtLevel.gxTpr_Iscollection )
			{
				AV8tabs = (short)(AV8tabs-1);
			}
			cleanup();
		}

		/// <summary>
		/// Runs at the end of every executePrivate, nested calls included; connections are closed
		/// only for a standalone instance.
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
		/// Called by each entry point before executePrivate; it resets the context error code to 0
		/// and creates fresh working objects.
		/// </summary>
		public override void initialize( )
		{
			AV16TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
			GxSDTStructureItem = new SdtGxSDTStructureItem(context);
			AV17TRNStructLevel = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			GXt_objcol_SdtTRNStruct_TRNStructItem1 = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			context.Gx_err = 0;
		}

		/// <summary>
		/// Indentation passed in by the caller.
		/// </summary>
		private short AV9tabsI ;
		private short AV8tabs ;
		/// <summary>
		/// 1-based loop counters over the level's items and over a nested level's rows.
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
		private SdtGxSDTStructureItem GxSDTStructureItem ;
		private SdtGxSDTLevel GxSdtLevel ;
		private SdtTRNStruct_TRNStructItem AV16TRNStructItem ;
	}

}
