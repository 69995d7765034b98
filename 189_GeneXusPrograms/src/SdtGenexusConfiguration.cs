/*
 * Exposes server configuration to generated code; the only setting here is whether the licence tab
 * is shown. The flag is read from a static member of the services helper, so every wrapper reports
 * the same value. The lazily created helper behind ExternalInstance plays no part in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The server's configuration (the settings of GXServicesHelper): whether the licence tab is shown.
	/// </summary>
	[Serializable]
	public class SdtGenexusConfiguration : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::NormeTra.Common.GXServicesHelper GenexusConfiguration_externalReference = null ;
		public SdtGenexusConfiguration( )
		{
			initialize();
		}

		public SdtGenexusConfiguration( IGxContext context )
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

		public bool gxTpr_Showlicensetab
		{
			// Read-only, static, and independent of ExternalInstance.
			get { return global::NormeTra.Common.GXServicesHelper.ShowLicenseTab; }
		}

		#region ExternalInstance
		/// <summary>
		/// Created on first read when nothing was assigned; the setter's cast rejects other types.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GenexusConfiguration_externalReference == null )
				{
					GenexusConfiguration_externalReference = new global::NormeTra.Common.GXServicesHelper();
				}
				return GenexusConfiguration_externalReference;
			}

			set 
			{
				GenexusConfiguration_externalReference = (global::NormeTra.Common.GXServicesHelper)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
