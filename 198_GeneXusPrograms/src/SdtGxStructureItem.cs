/*
 * Wraps one item of a transaction level for generated code. Type comes straight from the item held
 * through ExternalInstance. Level and Attribute wrap its children in new SdtGxTransactionLevel and
 * SdtGxTransactionAttribute objects with the same context, so callers can walk nested levels down
 * to attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// An item of a transaction's level in the KB facade: a nested level (type 0) or an attribute (type 1).
	/// </summary>
	[Serializable]
	public class SdtGxStructureItem : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Left empty, so JsonMap returns null for any name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxStructureItem GxStructureItem_externalReference = null ;
		public SdtGxStructureItem( )
		{
			initialize();
		}

		public SdtGxStructureItem( IGxContext context )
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
			get { return ((CaldaTro.WebIdeProxy.Parts.GxStructureItem)ExternalInstance).Type; }
		}

		public SdtGxTransactionLevel gxTpr_Level
		{
			get
			{
				// A new wrapper is created on every read and nothing is cached, so comparing two
				// reads by reference gives false.
				SdtGxTransactionLevel intValue = new SdtGxTransactionLevel(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxStructureItem)ExternalInstance).Level;
				return intValue;
			}
		}

		public SdtGxTransactionAttribute gxTpr_Attribute
		{
			get
			{
				SdtGxTransactionAttribute intValue = new SdtGxTransactionAttribute(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxStructureItem)ExternalInstance).Attribute;
				return intValue;
			}
		}

		#region ExternalInstance
		/// <summary>
		/// Set this before reading any gxTpr_ property; a null reference makes every getter throw
		/// NullReferenceException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxStructureItem_externalReference == null )
				{
					GxStructureItem_externalReference = null;
				}
				return GxStructureItem_externalReference;
			}

			set 
			{
				GxStructureItem_externalReference = (CaldaTro.WebIdeProxy.Parts.GxStructureItem)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
