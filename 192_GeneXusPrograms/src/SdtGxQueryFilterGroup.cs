/*
 * Gives generated code read-only access to one filter group of a query: its operator and its
 * items. Both are read from a wrapped proxy group, which is created empty on first use when none
 * was assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A filter group of a query in the KB facade: its operator and its items (filters, then nested groups).
	/// </summary>
	[Serializable]
	public class SdtGxQueryFilterGroup : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxQueryFilterGroup GxQueryFilterGroup_externalReference = null ;
		public SdtGxQueryFilterGroup( )
		{
			initialize();
		}

		public SdtGxQueryFilterGroup( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Returns null for every name, since the map is never filled here.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Read-only text from the proxy group.
		/// </summary>
		public string gxTpr_Operator
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxQueryFilterGroup)ExternalInstance).Operator; }
		}

		/// <summary>
		/// Each read builds a new collection over the proxy group's item list. The collection is
		/// given SdtGxQueryFilterStructureItem in GeneXus.Programs as its item type name.
		/// </summary>
		public IGxCollection gxTpr_Items
		{
			get
			{
				GxExternalCollection intValue = new GxExternalCollection( context, "SdtGxQueryFilterStructureItem", "GeneXus.Programs");
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxQueryFilterGroup)ExternalInstance).Items;
				return intValue;
			}
		}


		#region ExternalInstance
		/// <summary>
		/// The setter's cast throws InvalidCastException for any other type; null makes the next
		/// read create a new empty group.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxQueryFilterGroup_externalReference == null )
				{
					GxQueryFilterGroup_externalReference = new CaldaTro.WebIdeProxy.Parts.GxQueryFilterGroup();
				}
				return GxQueryFilterGroup_externalReference;
			}

			set 
			{
				GxQueryFilterGroup_externalReference = (CaldaTro.WebIdeProxy.Parts.GxQueryFilterGroup)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
