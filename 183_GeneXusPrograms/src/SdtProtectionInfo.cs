/*
 * Presents one licence record read-only to generated code: product name, authorisation flag, days,
 * copies, start date and keys. Each value is read from a wrapped proxy object. When nothing was
 * assigned, the getter builds one around a new empty licence record, so reads return that record's
 * defaults instead of failing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The licence of the product as the licence page shows it (the KB facade's ProtectionInfo).
	/// </summary>
	[Serializable]
	public class SdtProtectionInfo : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected CaldaTro.WebIdeProxy.Helpers.ProtectionInfo ProtectionInfo_externalReference = null ;
		public SdtProtectionInfo( )
		{
			initialize();
		}

		public SdtProtectionInfo( IGxContext context )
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

		public string gxTpr_Prodname
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).ProdName; }
		}

		public bool gxTpr_Isauthorized
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).IsAuthorized; }
		}

		public int gxTpr_Days
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).Days; }
		}

		public int gxTpr_Copies
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).Copies; }
		}

		public DateTime gxTpr_Startdate
		{
			get { return ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).StartDate; }
		}

		/// <summary>The licence keys, separated by commas.</summary>
		public string gxTpr_Keys
		{
			// A null key list gives an empty string instead of throwing; keys A and B give A,B
			// with no spaces.
			get { return string.Join(",", ((CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)ExternalInstance).Keys ?? new List<string>()); }
		}

		#region ExternalInstance
		/// <summary>
		/// The setter's cast throws InvalidCastException for any other type; null makes the next
		/// read rebuild the default record.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( ProtectionInfo_externalReference == null )
				{
					ProtectionInfo_externalReference = new CaldaTro.WebIdeProxy.Helpers.ProtectionInfo(new global::Jalnora.Common.Helpers.Protection.LicenseInfo());
				}
				return ProtectionInfo_externalReference;
			}

			set 
			{
				ProtectionInfo_externalReference = (CaldaTro.WebIdeProxy.Helpers.ProtectionInfo)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
