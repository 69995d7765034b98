/*
 * Lists the server's knowledge bases and finds one by name through static members of the external
 * KBCatalog. Results are wrapped as SdtKB objects that share this catalogue's context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KB facade's catalogue of the server's knowledge bases.
	/// </summary>
	[Serializable]
	public class SdtKBCatalog : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.KBCatalog KBCatalog_externalReference = null ;
		public SdtKBCatalog( )
		{
			initialize();
		}

		public SdtKBCatalog( IGxContext context )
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
			// The shared table starts empty and nothing here fills it, so lookups yield null.
			return (string)mapper[value]; ;
		}

		[ObjectCollection(ItemType=typeof( SdtKB ))]
		public IGxCollection gxTpr_Kbcollection
		{
			get
			{
				// A new wrapper collection is built on every read.
				GxExternalCollection returncollection = new GxExternalCollection( context, "SdtKB", "GeneXus.Programs");
				returncollection.ExternalInstance = CaldaTro.WebIdeProxy.KBCatalog.KBCollection;
				return returncollection ;
			}
		}

		public SdtKB getbyname( string gxTp_name )
		{
			SdtKB returngetbyname = new SdtKB(context);
			// A null lookup result is stored as it is; the SdtKB then creates a default KB on
			// first use.
			returngetbyname.ExternalInstance = CaldaTro.WebIdeProxy.KBCatalog.GetByName(gxTp_name);
			return returngetbyname ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( KBCatalog_externalReference == null )
				{
					KBCatalog_externalReference = new CaldaTro.WebIdeProxy.KBCatalog();
				}
				return KBCatalog_externalReference;
			}

			set 
			{
				KBCatalog_externalReference = (CaldaTro.WebIdeProxy.KBCatalog)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
