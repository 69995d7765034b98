/*
 * Exposes one knowledge-base version to generated code, forwarding everything to a wrapped proxy
 * version. It offers read-only facts (id, name, parent, flags, child versions, design model), a
 * settable protection flag, and operations that create, freeze or remove versions. Unlike the
 * other wrappers, this one never creates a proxy by itself. An instance must therefore be given
 * its ExternalInstance, as the context's current-version getter does, before any member is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A version of a knowledge base in the KB facade: its design model.
	/// </summary>
	[Serializable]
	public class SdtGxKbVersion : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.GxKbVersion GxKbVersion_externalReference = null ;
		public SdtGxKbVersion( )
		{
			initialize();
		}

		public SdtGxKbVersion( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Returns null for every name, since the map starts empty and nothing here fills it.
		/// </summary>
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
			// Read through the proxy's inner version object rather than the proxy itself.
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).InnerKBVersion.Id; }
		}

		public SdtGxKBModel gxTpr_Designmodel
		{
			get
			{
				// A fresh wrapper on each read, around the version's design model.
				SdtGxKBModel intValue = new SdtGxKBModel(context);
				intValue.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).DesignModel;
				return intValue;
			}
		}

		public string gxTpr_Name
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).Name; }
		}

		public bool gxTpr_Isbranch
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).IsBranch; }
		}

		public bool gxTpr_Isbackup
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).IsBackup; }
		}

		[ObjectCollection(ItemType=typeof( SdtGxKbVersion ))]
		public IGxCollection gxTpr_Children
		{
			get
			{
				// Each read builds a new collection over the proxy's child list, with
				// SdtGxKbVersion as the item type name.
				GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKbVersion", "GeneXus.Programs");
				returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).Children;
				return returncollection ;
			}
		}

		public bool gxTpr_Isfrozen
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).IsFrozen; }
		}

		public int gxTpr_Parentid
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).ParentId; }
		}

		public bool gxTpr_Protectedversion
		{
			get { return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).ProtectedVersion; }
			set { ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).ProtectedVersion = value; }
		}

		/// <summary>
		/// The result and both out values come straight from the proxy. The bool reports success,
		/// and the error text and new id are whatever the proxy sets.
		/// </summary>
		public bool createversion( string gxTp_name ,
		                           string gxTp_description ,
		                           out string gxTp_errorDescription ,
		                           out int gxTp_newVersionId )
		{
			return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).CreateVersion(gxTp_name, gxTp_description, out gxTp_errorDescription, out gxTp_newVersionId);
		}

		/// <summary>
		/// Same calling shape as createversion: name, description, error text and new version id
		/// pass through to the proxy's Freeze.
		/// </summary>
		public bool freeze( string gxTp_name ,
		                    string gxTp_description ,
		                    out string gxTp_errorDescription ,
		                    out int gxTp_newVersionId )
		{
			return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).Freeze(gxTp_name, gxTp_description, out gxTp_errorDescription, out gxTp_newVersionId);
		}

		public bool canremoveversion( )
		{
			return ((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).CanRemoveVersion();
		}

		/// <summary>
		/// Calls the proxy's RemoveVersion directly, without calling canremoveversion first.
		/// </summary>
		public void removeversion( )
		{
			((CaldaTro.WebIdeProxy.GxKbVersion)ExternalInstance).RemoveVersion();
		}

		#region ExternalInstance
		/// <summary>
		/// Returns whatever was assigned, or null when nothing was, so any member used before
		/// assignment throws NullReferenceException. The setter's cast rejects other types with
		/// InvalidCastException.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GxKbVersion_externalReference == null )
				{
					GxKbVersion_externalReference = null;
				}
				return GxKbVersion_externalReference;
			}

			set 
			{
				GxKbVersion_externalReference = (CaldaTro.WebIdeProxy.GxKbVersion)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
