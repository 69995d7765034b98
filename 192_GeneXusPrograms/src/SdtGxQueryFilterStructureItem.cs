/*
 * Wraps one item of a query's filter structure as a GeneXus external object so generated code can
 * read it through gxTpr_ properties. The item is handed in through ExternalInstance. Each getter
 * casts it back to its concrete type and reads one member. Filter and Filtergroup wrap the
 * matching child in a new wrapper that shares this object's context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item of a query's filter structure in the KB facade: a filter group (type 0) or a filter (type 1).
	/// </summary>
	[Serializable]
	public class SdtGxQueryFilterStructureItem : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Shared by all instances; it is created empty on the first JsonMap call and nothing in
		/// this class ever fills it.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxQueryFilterStructureItem GxQueryFilterStructureItem_externalReference = null ;
		public SdtGxQueryFilterStructureItem( )
		{
			initialize();
		}

		public SdtGxQueryFilterStructureItem( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Any name gives null, since the table holds no entries and the Hashtable indexer returns
		/// null for a missing key.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public int gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxQueryFilterStructureItem)ExternalInstance).Type; }
		}

		public SdtGxQueryFilter gxTpr_Filter
		{
			get
			{
				// A new wrapper is built on every read, so two reads never return the same
				// reference.
				SdtGxQueryFilter intValue = new SdtGxQueryFilter(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxQueryFilterStructureItem)ExternalInstance).Filter;
				return intValue;
			}
		}

		public SdtGxQueryFilterGroup gxTpr_Filtergroup
		{
			get
			{
				SdtGxQueryFilterGroup intValue = new SdtGxQueryFilterGroup(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxQueryFilterStructureItem)ExternalInstance).FilterGroup;
				return intValue;
			}
		}


		#region ExternalInstance
		/// <summary>
		/// Set this before reading any gxTpr_ property: while it is null the getters' cast yields
		/// null and the member access throws NullReferenceException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxQueryFilterStructureItem_externalReference == null )
				{
					GxQueryFilterStructureItem_externalReference = null;
				}
				return GxQueryFilterStructureItem_externalReference;
			}

			set 
			{
				GxQueryFilterStructureItem_externalReference = (CaldaTro.WebIdeProxy.Parts.GxQueryFilterStructureItem)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
