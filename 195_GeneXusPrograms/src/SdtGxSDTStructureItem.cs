/*
 * Wraps one item of a structured data type's level for generated code. The item is set through
 * ExternalInstance, and Type is read straight from it. Level, Member and Key each build a fresh
 * wrapper around the matching child with this object's context. Because Level and Member lead to
 * SdtGxSDTLevel and SdtGxSDTMember, callers can walk the nested structure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item of a structured data type's level in the KB facade: a nested level (type 0) or a member (type 1).
	/// </summary>
	[Serializable]
	public class SdtGxSDTStructureItem : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Never filled here; JsonMap looks names up in it and gets null.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem GxSDTStructureItem_externalReference = null ;
		public SdtGxSDTStructureItem( )
		{
			initialize();
		}

		public SdtGxSDTStructureItem( IGxContext context )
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

		public int gxTpr_Type
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem)ExternalInstance).Type; }
		}

		/// <summary>
		/// Built anew on every read and not cached, so each read wraps whatever Level the item
		/// returns at that moment.
		/// </summary>
		public SdtGxSDTLevel gxTpr_Level
		{
			get
			{
				SdtGxSDTLevel intValue = new SdtGxSDTLevel(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem)ExternalInstance).Level;
				return intValue;
			}
		}

		public SdtGxSDTMember gxTpr_Member
		{
			get
			{
				SdtGxSDTMember intValue = new SdtGxSDTMember(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem)ExternalInstance).Member;
				return intValue;
			}
		}

		public SdtGxEntityKey gxTpr_Key
		{
			get
			{
				SdtGxEntityKey intValue = new SdtGxEntityKey(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem)ExternalInstance).Key;
				return intValue;
			}
		}

		#region ExternalInstance
		/// <summary>
		/// Must be assigned before any gxTpr_ read; otherwise the cast gives null and the member
		/// access throws NullReferenceException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxSDTStructureItem_externalReference == null )
				{
					GxSDTStructureItem_externalReference = null;
				}
				return GxSDTStructureItem_externalReference;
			}

			set 
			{
				GxSDTStructureItem_externalReference = (CaldaTro.WebIdeProxy.Parts.GxSDTStructureItem)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
