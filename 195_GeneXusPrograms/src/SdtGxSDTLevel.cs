/*
 * Presents one level of a structured data type to generated code as a GeneXus external object. The
 * ExternalInstance setter stores the level object, and every gxTpr_ getter casts it back and reads
 * one member. Key returns a new SdtGxEntityKey wrapper and Items returns a new external collection
 * over the level's items; both share this object's context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A level of a structured data type's structure in the KB facade: its name, key, whether it is a collection, its items.
	/// </summary>
	[Serializable]
	public class SdtGxSDTLevel : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Stays empty, so JsonMap returns null for every name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxSDTLevel GxSDTLevel_externalReference = null ;
		public SdtGxSDTLevel( )
		{
			initialize();
		}

		public SdtGxSDTLevel( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTLevel)ExternalInstance).Name; }
		}

		public bool gxTpr_Iscollection
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTLevel)ExternalInstance).IsCollection; }
		}

		public string gxTpr_Collectionitemname
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTLevel)ExternalInstance).CollectionItemName; }
		}

		public SdtGxEntityKey gxTpr_Key
		{
			get
			{
				SdtGxEntityKey intValue = new SdtGxEntityKey(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSDTLevel)ExternalInstance).Key;
				return intValue;
			}
		}

		public IGxCollection gxTpr_Items
		{
			get
			{
				// The type name and namespace strings name SdtGxSDTStructureItem in
				// GeneXus.Programs as the item type, so renaming that class means changing these
				// strings too.
				GxExternalCollection intValue = new GxExternalCollection( context, "SdtGxSDTStructureItem", "GeneXus.Programs");
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSDTLevel)ExternalInstance).Items;
				return intValue;
			}
		}

		#region ExternalInstance
		/// <summary>
		/// Holds the reference the caller assigned. Reading a gxTpr_ property before it is set
		/// throws NullReferenceException, and assigning an object of another type throws
		/// InvalidCastException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxSDTLevel_externalReference == null )
				{
					GxSDTLevel_externalReference = null;
				}
				return GxSDTLevel_externalReference;
			}

			set 
			{
				GxSDTLevel_externalReference = (CaldaTro.WebIdeProxy.Parts.GxSDTLevel)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
