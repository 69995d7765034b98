/*
 * Gives generated code read-only access to the name of one query filter held by a wrapped proxy
 * filter. When nothing was assigned, the getter creates an empty proxy filter, so the name reads
 * as that empty filter's value instead of failing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A filter of a query in the KB facade: its condition as text.
	/// </summary>
	[Serializable]
	public class SdtGxQueryFilter : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Parts.GxQueryFilter GxQueryFilter_externalReference = null ;
		public SdtGxQueryFilter( )
		{
			initialize();
		}

		public SdtGxQueryFilter( IGxContext context )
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
		/// Read-only; there is no setter.
		/// </summary>
		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.Parts.GxQueryFilter)ExternalInstance).Name; }
		}


		#region ExternalInstance
		/// <summary>
		/// The setter's cast throws InvalidCastException for any type other than the proxy filter.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxQueryFilter_externalReference == null )
				{
					GxQueryFilter_externalReference = new CaldaTro.WebIdeProxy.Parts.GxQueryFilter();
				}
				return GxQueryFilter_externalReference;
			}

			set 
			{
				GxQueryFilter_externalReference = (CaldaTro.WebIdeProxy.Parts.GxQueryFilter)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
