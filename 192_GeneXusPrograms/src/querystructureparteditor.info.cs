/*
 * Flattens a tree of query filter items into a list of name rows, each tagged with an indentation
 * depth and an item class. A caller supplies a root item and a starting depth through execute,
 * executeUdp or executeSubmit. Each of these sets the fields, runs initialize and then
 * executePrivate, which adds a row for the root and then walks the root's group children. Type 0
 * children are expanded by a nested instance that shares the caller's context, and their rows are
 * copied into this list in order. Example: group "AND" at depth 0 holding filter A and a type 0
 * group holding filter C adds AND@0, A@1, the group's operator@1, C@2.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
	public class queryfilterstructuretoplain : GXProcedure {

		/// <summary>
		/// Owns a fresh context and marks itself main, so cleanup closes that context's connections
		/// when the run ends.
		/// </summary>
		public queryfilterstructuretoplain( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Borrows the caller's context and is not main, so cleanup leaves the caller's connections
		/// open; the recursive call in executePrivate uses this form.
		/// </summary>
		public queryfilterstructuretoplain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGxQueryFilterStructureItem aP0_GxQueryFilterStructureItem ,
							 short aP1_tabsI ,
							 out IGxCollection aP2_TRNStruct )
		{
			this.GxQueryFilterStructureItem = aP0_GxQueryFilterStructureItem;
			this.AV11tabsI = aP1_tabsI;
			// A new result collection per call keeps rows from an earlier run on the same instance
			// out of this one.
			this.AV12TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV12TRNStruct;
		}

		public IGxCollection executeUdp( SdtGxQueryFilterStructureItem aP0_GxQueryFilterStructureItem ,
										 short aP1_tabsI )
		{
			this.GxQueryFilterStructureItem = aP0_GxQueryFilterStructureItem;
			this.AV11tabsI = aP1_tabsI;
			this.AV12TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP2_TRNStruct=this.AV12TRNStruct;
			return AV12TRNStruct ;
		}

		/// <summary>
		/// The work runs later on a pool thread, on a new instance that copies this context's
		/// submit settings.
		/// </summary>
		public void executeSubmit( SdtGxQueryFilterStructureItem aP0_GxQueryFilterStructureItem ,
								   short aP1_tabsI ,
								   out IGxCollection aP2_TRNStruct )
		{
			queryfilterstructuretoplain objqueryfilterstructuretoplain;
			objqueryfilterstructuretoplain = new queryfilterstructuretoplain();
			objqueryfilterstructuretoplain.GxQueryFilterStructureItem = aP0_GxQueryFilterStructureItem;
			objqueryfilterstructuretoplain.AV11tabsI = aP1_tabsI;
			objqueryfilterstructuretoplain.AV12TRNStruct = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			objqueryfilterstructuretoplain.context.SetSubmitInitialConfig(context);
			objqueryfilterstructuretoplain.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objqueryfilterstructuretoplain);
			aP2_TRNStruct=this.AV12TRNStruct;
		}

		/// <summary>
		/// A failure is logged and not rethrown, so it is recorded without ending the process from
		/// a pool thread.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((queryfilterstructuretoplain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The failure is logged and not rethrown, so it is recorded without ending the
				// process from a pool thread.
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV10tabs = AV11tabsI;
			AV13TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
			AV13TRNStructItem.gxTpr_Indentation = AV10tabs;
			// Type 1 rows take the filter's name with class 0; any other type takes the group
			// operator with class 1.
			if ( GxQueryFilterStructureItem.gxTpr_Type == 1 )
			{
				AV13TRNStructItem.gxTpr_Name = GxQueryFilterStructureItem.gxTpr_Filter.gxTpr_Name;
				AV13TRNStructItem.gxTpr_Itemclass = 0;
			}
			else
			{
				AV13TRNStructItem.gxTpr_Name = GxQueryFilterStructureItem.gxTpr_Filtergroup.gxTpr_Operator;
				AV13TRNStructItem.gxTpr_Itemclass = 1;
			}
			AV12TRNStruct.Add(AV13TRNStructItem, 0);
			// Children sit one level below their parent.
			AV10tabs = (short)(AV10tabs+1);
			AV17GXV1 = 1;
			// Collection positions run from 1 to Count inclusive.
			while ( AV17GXV1 <= GxQueryFilterStructureItem.gxTpr_Filtergroup.gxTpr_Items.Count )
			{
				AV8ChildFilterStructureItem = ((SdtGxQueryFilterStructureItem)GxQueryFilterStructureItem.gxTpr_Filtergroup.gxTpr_Items.Item(AV17GXV1));
				if ( AV8ChildFilterStructureItem.gxTpr_Type == 0 )
				{
					// The level collection is passed as the out target and then replaced by the
					// nested call's own fresh list.
					GXt_objcol_SdtTRNStruct_TRNStructItem1 = AV14TRNStructLevel;
					// The nested instance starts one level deeper and returns the whole subtree,
					// its own group row first.
					new queryfilterstructuretoplain(context ).execute( AV8ChildFilterStructureItem, AV10tabs, out  GXt_objcol_SdtTRNStruct_TRNStructItem1) ;
					AV14TRNStructLevel = GXt_objcol_SdtTRNStruct_TRNStructItem1;
					AV18GXV2 = 1;
					while ( AV18GXV2 <= AV14TRNStructLevel.Count )
					{
						AV13TRNStructItem = ((SdtTRNStruct_TRNStructItem)AV14TRNStructLevel.Item(AV18GXV2));
						AV12TRNStruct.Add(AV13TRNStructItem, 0);
						AV18GXV2 = (int)(AV18GXV2+1);
					}
				}
				else
				{
					// Child types other than 0 and 1 add no row.
					if ( AV8ChildFilterStructureItem.gxTpr_Type == 1 )
					{
						AV13TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
						AV13TRNStructItem.gxTpr_Indentation = AV10tabs;
						AV13TRNStructItem.gxTpr_Itemclass = 0;
						AV13TRNStructItem.gxTpr_Name = AV8ChildFilterStructureItem.gxTpr_Filter.gxTpr_Name;
						AV12TRNStruct.Add(AV13TRNStructItem, 0);
					}
				}
				AV17GXV1 = (int)(AV17GXV1+1);
			}
			// Returns the depth to the starting level after all children are handled.
			AV10tabs = (short)(AV10tabs-1);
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

		/// <summary>
		/// Allocates the working objects and resets the context's error code before executePrivate
		/// runs.
		/// </summary>
		public override void initialize( )
		{
			AV13TRNStructItem = new SdtTRNStruct_TRNStructItem(context);
			AV8ChildFilterStructureItem = new SdtGxQueryFilterStructureItem(context);
			AV14TRNStructLevel = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			GXt_objcol_SdtTRNStruct_TRNStructItem1 = new GxObjectCollection( context, "TRNStruct.TRNStructItem", "NormeTra_Manager", "SdtTRNStruct_TRNStructItem", "GeneXus.Programs");
			context.Gx_err = 0;
		}

		/// <summary>
		/// Starting depth as passed in; AV10tabs is the working depth that rises while children are
		/// handled.
		/// </summary>
		short AV11tabsI ;
		short AV10tabs ;
		int AV17GXV1 ;
		int AV18GXV2 ;
		IGxCollection aP2_TRNStruct ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		IGxCollection AV12TRNStruct ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		IGxCollection AV14TRNStructLevel ;
		[ObjectCollection(ItemType=typeof( SdtTRNStruct_TRNStructItem ))]
		IGxCollection GXt_objcol_SdtTRNStruct_TRNStructItem1 ;
		SdtGxQueryFilterStructureItem GxQueryFilterStructureItem ;
		SdtGxQueryFilterStructureItem AV8ChildFilterStructureItem ;
		SdtTRNStruct_TRNStructItem AV13TRNStructItem ;
	}

}
