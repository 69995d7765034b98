/*
 * Exposes the product licence state and licence operations to generated code. These cover whether
 * the business layer runs or may start, starting it, the site code, error message and licence
 * information. They also cover authorisation from a key or file data, and uninstall and upgrade
 * codes. Nearly all members call static members of the helper, so every wrapper instance shares
 * the same process-wide state. Only the product id and version read the per-wrapper helper
 * instance, created on first use. Numeric results come back narrowed to short.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The KB facade's protection helper: whether the business layer runs and may start (the licence
	/// check), and its start.
	/// </summary>
	[Serializable]
	public class SdtProtectionHelper : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Helpers.ProtectionHelper ProtectionHelper_externalReference = null ;
		public SdtProtectionHelper( )
		{
			initialize();
		}

		public SdtProtectionHelper( IGxContext context )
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

		public bool gxTpr_Isblstarted
		{
			// Static state, so every wrapper reports the same value.
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.IsBLStarted; }
		}

		public bool gxTpr_Canstartbl
		{
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.CanStartBL; }
		}

		public void startbl( )
		{
			CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.StartBL();
		}

		public string gxTpr_Sitecode
		{
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.SiteCode; }
		}

		/// <summary>
		/// Reads the per-wrapper helper instance, unlike the static members around it.
		/// </summary>
		public byte gxTpr_Poductid
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionHelper)ExternalInstance).PoductId; }
		}

		/// <summary>
		/// Also read from the per-wrapper instance rather than static state.
		/// </summary>
		public byte gxTpr_Productversion
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionHelper)ExternalInstance).ProductVersion; }
		}

		public string gxTpr_Errormessage
		{
			get { return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.ErrorMessage; }
		}

		public SdtProtectionInfo gxTpr_Getlicenceinformation
		{
			get
			{
				// A new SdtProtectionInfo on each read, around the licence information object the
				// static helper returns.
				SdtProtectionInfo info = new SdtProtectionInfo(context);
				info.ExternalInstance = CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.GetLicenceInformation;
				return info;
			}
		}

		public SdtProtectionInfo gxTpr_Getlegacylicenseinformation
		{
			get
			{
				SdtProtectionInfo info = new SdtProtectionInfo(context);
				// Same as above, for the legacy licence information.
				info.ExternalInstance = CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.GetLegacyLicenseInformation;
				return info;
			}
		}

		public short authorize( string gxTp_key )
		{
			// The helper's result is cast to short before it reaches generated code.
			return (short)CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.Authorize(gxTp_key);
		}

		public short authorizefromfile( string gxTp_xmlData )
		{
			return (short)CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.AuthorizeFromFile(gxTp_xmlData);
		}

		public short authorizefromfile2( )
		{
			return (short)CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.AuthorizeFromFile2();
		}

		/// <summary>
		/// Passed by reference but forwarded as out, so whatever the caller puts in is ignored and
		/// replaced by the code the helper produces.
		/// </summary>
		public short uninstall( ref string gxTp_uninstallCode )
		{
			return (short)CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.Uninstall(out gxTp_uninstallCode);
		}

		/// <summary>
		/// Same pattern: the incoming value is discarded and replaced with the helper's upgrade
		/// code.
		/// </summary>
		public short registerupgrades( ref string gxTp_upgradeCode )
		{
			return (short)CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.RegisterUpgrades(out gxTp_upgradeCode);
		}

		public string getxmldata( string gxTp_user ,
		                          string gxTp_password ,
		                          string gxTp_upgradeCode )
		{
			return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.GetXmlData(gxTp_user, gxTp_password, gxTp_upgradeCode);
		}

		/// <summary>
		/// Turns a numeric code into message text through the static helper.
		/// </summary>
		public string geterrortext( int gxTp_errCode )
		{
			return CaldaTro.WebIdeProxy.Helpers.ProtectionHelper.GetErrorText(gxTp_errCode);
		}

		#region ExternalInstance
		/// <summary>
		/// Created on first read when nothing was assigned; only the product id and version use it.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( ProtectionHelper_externalReference == null )
				{
					ProtectionHelper_externalReference = new CaldaTro.WebIdeProxy.Helpers.ProtectionHelper();
				}
				return ProtectionHelper_externalReference;
			}

			set 
			{
				ProtectionHelper_externalReference = (CaldaTro.WebIdeProxy.Helpers.ProtectionHelper)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
