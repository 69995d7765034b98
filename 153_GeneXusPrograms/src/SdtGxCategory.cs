/*
 * Wraps a proxy category object so generated programs can read whether it shows in the model tree,
 * look up a category for a knowledge-base object and model, and list its members as SdtGxKBObject
 * items. Each call goes through ExternalInstance, which creates a default proxy category on first
 * access when none was assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A category of a knowledge base in the KB facade: its members and whether the model tree shows it.
	/// </summary>
	[Serializable]
	public class SdtGxCategory : GxUserType, IGxExternalObject
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; a Hashtable indexer
		/// returns null for a key it does not hold.
		/// </summary>
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Objects.GxCategory GxCategory_externalReference = null ;
		public SdtGxCategory( )
		{
			initialize();
		}

		public SdtGxCategory( IGxContext context )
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

		public bool gxTpr_Showinmodeltree
		{
			get { return ((CaldaTro.WebIdeProxy.Objects.GxCategory)ExternalInstance).ShowInModelTree; }
		}

		public SdtGxCategory get( SdtGxKBObject gxTp_kbo ,
		                          SdtGxKBModel gxTp_model )
		{
			SdtGxCategory returnget = new SdtGxCategory(context);
			// Unwraps both arguments to their proxies; if the proxy Get returns null, the new
			// wrapper's getter later supplies a default category in its place.
			returnget.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxCategory)ExternalInstance).Get((CaldaTro.WebIdeProxy.GxKBObject)gxTp_kbo.ExternalInstance, (CaldaTro.WebIdeProxy.GxKBModel)gxTp_model.ExternalInstance);
			return returnget ;
		}

		public IGxCollection getmembers( )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.Objects.GxCategory)ExternalInstance).GetMembers();
			return returncollection ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GxCategory_externalReference == null )
				{
					GxCategory_externalReference = new CaldaTro.WebIdeProxy.Objects.GxCategory();
				}
				return GxCategory_externalReference;
			}

			set 
			{
				GxCategory_externalReference = (CaldaTro.WebIdeProxy.Objects.GxCategory)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
