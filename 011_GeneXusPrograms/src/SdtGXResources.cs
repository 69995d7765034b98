/*
 * Exposes the server's application name from the external GXResources class as a read-only
 * property. The getter reads a static member, so the wrapped instance plays no part in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The names of the server's secured resources (GXResources): the server's application name.
	/// </summary>
	[Serializable]
	public class SdtGXResources : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::Jalnora.Common.Security.GXResources GXResources_externalReference = null ;
		public SdtGXResources( )
		{
			initialize();
		}

		public SdtGXResources( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// The shared table is created lazily and never filled here, so every lookup yields null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public string gxTpr_Serverappname
		{
			get { return global::Jalnora.Common.Security.GXResources.ServerAppName; }
		}

		#region ExternalInstance
		/// <summary>
		/// Made on first read; assigning a value of another type throws on the cast.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GXResources_externalReference == null )
				{
					GXResources_externalReference = new global::Jalnora.Common.Security.GXResources();
				}
				return GXResources_externalReference;
			}

			set 
			{
				GXResources_externalReference = (global::Jalnora.Common.Security.GXResources)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
