/*
 * Wraps a proxy knowledge-base model and forwards each query to it: the root object, whether a key
 * has children and which, objects by type, categories, orphan documents, environment objects and
 * creation of a new object. Single objects come back through SdtGxKBObject.Wrap, so a null from
 * the proxy becomes an empty wrapper. Lists come back as GxExternalCollection instances naming
 * their item wrapper. Keys are passed as SdtGxEntityKey and unwrapped to their proxies. A proxy
 * model must be assigned through ExternalInstance before any call, because the getter never
 * creates one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A model of a knowledge base version in the KB facade: its objects by key, type and category, the
	/// root, children and orphan documents that the model tree lists.
	/// </summary>
	[Serializable]
	public class SdtGxKBModel : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.GxKBModel GxKBModel_externalReference = null ;
		public SdtGxKBModel( )
		{
			initialize();
		}

		public SdtGxKBModel( IGxContext context )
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

		public int gxTpr_Id
		{
			get { return ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).ID; }
		}

		public SdtGxKBObject getroot( )
		{
			return SdtGxKBObject.Wrap(context, ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetRoot());
		}

		/// <summary>
		/// Unwraps the key; a null gxTp_key throws NullReferenceException before the proxy is
		/// reached.
		/// </summary>
		public bool haschildren( SdtGxEntityKey gxTp_key )
		{
			return ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).HasChildren((CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
		}

		public IGxCollection getchildren( SdtGxEntityKey gxTp_key )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetChildren((CaldaTro.WebIdeProxy.GxEntityKey)gxTp_key.ExternalInstance);
			return returncollection ;
		}

		public IGxCollection getbytype( string gxTp_type )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetByType(gxTp_type);
			return returncollection ;
		}

		/// <summary>
		/// Forwards gxTp_type unchanged to GetCategories; getallcategories below differs only in
		/// calling GetAllCategories.
		/// </summary>
		public IGxCollection getcategories( string gxTp_type )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetCategories(gxTp_type);
			return returncollection ;
		}

		public IGxCollection getorphandocuments( )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetOrphanDocuments();
			return returncollection ;
		}

		public IGxCollection getenvironmentobjects( )
		{
			// Unlike the other lists, its items are declared as SdtGxEnvironment wrappers.
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxEnvironment", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetEnvironmentObjects();
			return returncollection ;
		}

		public IGxCollection getallcategories( string gxTp_type )
		{
			GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
			returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).GetAllCategories(gxTp_type);
			return returncollection ;
		}

		public SdtGxKBObject create( string gxTp_type ,
		                             string gxTp_name )
		{
			// Passes type and name to the proxy Create and wraps the result, so a null result
			// yields an empty SdtGxKBObject rather than null.
			return SdtGxKBObject.Wrap(context, ((CaldaTro.WebIdeProxy.GxKBModel)ExternalInstance).Create(gxTp_type, gxTp_name));
		}

		#region ExternalInstance
		/// <summary>
		/// The getter creates no proxy model, so it returns the assigned one or null; the setter
		/// casts, throwing InvalidCastException on a value of another type.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxKBModel_externalReference == null )
				{
					GxKBModel_externalReference = null;
				}
				return GxKBModel_externalReference;
			}

			set 
			{
				GxKBModel_externalReference = (CaldaTro.WebIdeProxy.GxKBModel)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
