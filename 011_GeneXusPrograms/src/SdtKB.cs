/*
 * Wraps an external KB object. Name and location are read from it, SetLocation and
 * GetCollaborationModel call it, and its versions come back as SdtGxKbVersion wrappers. The object
 * is either set by a caller, as the catalogue's getbyname does, or made lazily on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A knowledge base of the KB facade: its name and location, opened by location, and its versions.
	/// </summary>
	[Serializable]
	public class SdtKB : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.KB KB_externalReference = null ;
		public SdtKB( )
		{
			initialize();
		}

		public SdtKB( IGxContext context )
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
			get { return ((CaldaTro.WebIdeProxy.KB)ExternalInstance).Name; }
		}

		public string gxTpr_Location
		{
			get { return ((CaldaTro.WebIdeProxy.KB)ExternalInstance).Location; }
		}

		[ObjectCollection(ItemType=typeof( SdtGxKbVersion ))]
		public IGxCollection gxTpr_Allversions
		{
			get
			{
				// Each read builds a new wrapper collection over the external AllVersions.
				GxExternalCollection returncollection = new GxExternalCollection( context, "SdtGxKbVersion", "GeneXus.Programs");
				returncollection.ExternalInstance = ((CaldaTro.WebIdeProxy.KB)ExternalInstance).AllVersions;
				return returncollection ;
			}
		}

		public bool setlocation( string gxTp_location )
		{
			// Returns whatever the external SetLocation reports for that location.
			return ((CaldaTro.WebIdeProxy.KB)ExternalInstance).SetLocation(gxTp_location);
		}

		public SdtGxKbVersion getversion( int gxTp_versionId )
		{
			// The version wrapper shares this KB's context; it holds whatever GetVersion returns
			// for that id.
			SdtGxKbVersion returngetversion = new SdtGxKbVersion(context);
			returngetversion.ExternalInstance = ((CaldaTro.WebIdeProxy.KB)ExternalInstance).GetVersion(gxTp_versionId);
			return returngetversion ;
		}

		public string getcollaborationmodel( )
		{
			return ((CaldaTro.WebIdeProxy.KB)ExternalInstance).GetCollaborationModel();
		}

		#region ExternalInstance
		/// <summary>
		/// Made on first read; a null set by a caller is replaced by a default KB on the next read.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( KB_externalReference == null )
				{
					KB_externalReference = new CaldaTro.WebIdeProxy.KB();
				}
				return KB_externalReference;
			}

			set 
			{
				KB_externalReference = (CaldaTro.WebIdeProxy.KB)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
