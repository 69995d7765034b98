/*
 * Wraps one transaction level for generated code. Name is read straight from the object held
 * through ExternalInstance. Items wraps the level's items in a new external collection of
 * SdtGxStructureItem, and each of those items can lead to a nested level again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A level of a transaction's structure in the KB facade: its name and items.
	/// </summary>
	[Serializable]
	public class SdtGxTransactionLevel : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Empty, so JsonMap returns null for any name.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxTransactionLevel GxTransactionLevel_externalReference = null ;
		public SdtGxTransactionLevel( )
		{
			initialize();
		}

		public SdtGxTransactionLevel( IGxContext context )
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
			get { return ((CaldaTro.WebIdeProxy.Parts.GxTransactionLevel)ExternalInstance).Name; }
		}

		public IGxCollection gxTpr_Items
		{
			get
			{
				// The item type is named by string, so it must keep matching the
				// SdtGxStructureItem class and its namespace.
				GxExternalCollection intValue = new GxExternalCollection( context, "SdtGxStructureItem", "GeneXus.Programs");
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.Parts.GxTransactionLevel)ExternalInstance).Items;
				return intValue;
			}
		}

		#region ExternalInstance
		/// <summary>
		/// Assign this before reading; null makes both getters throw NullReferenceException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxTransactionLevel_externalReference == null )
				{
					GxTransactionLevel_externalReference = null;
				}
				return GxTransactionLevel_externalReference;
			}

			set 
			{
				GxTransactionLevel_externalReference = (CaldaTro.WebIdeProxy.Parts.GxTransactionLevel)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
