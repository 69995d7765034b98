using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Services;
using Jalnora.Security.API.Cryptography;
namespace Jalnora.Security.API.Oracle
{
	[Serializable]
#if NETCORE
	[GxExternalObject("JalnoraSecurityAPI.Cryptography.CryptographicHash")]
#endif
	public class SdtCryptographicHash : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected Jalnora.Security.API.Cryptography.CryptographicHash CryptographicHash_externalReference = null ;
		public SdtCryptographicHash( )
		{
			initialize();
		}

		public SdtCryptographicHash( IGxContext context )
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

		public SdtCryptographicHash create(  string gxTp_algorithm) {
			SdtCryptographicHash obj;
			obj = new SdtCryptographicHash(context);
			Jalnora.Security.API.Cryptography.CryptographicHash external = Jalnora.Security.API.Cryptography.CryptographicHash.Create(gxTp_algorithm);
			obj.ExternalInstance = external;
			return obj;
		}

		public string computehash(  string gxTp_data ) {
			if ( CryptographicHash_externalReference == null )
			{
				CryptographicHash_externalReference = new Jalnora.Security.API.Cryptography.CryptographicHash("");
			}
			string returnstring ;
			returnstring = CryptographicHash_externalReference.ComputeHash(gxTp_data);
			return returnstring ;
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( CryptographicHash_externalReference == null )
				{
					CryptographicHash_externalReference = new Jalnora.Security.API.Cryptography.CryptographicHash("");
				}
				return CryptographicHash_externalReference;
			}

			set 
			{
				CryptographicHash_externalReference = (Jalnora.Security.API.Cryptography.CryptographicHash)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
