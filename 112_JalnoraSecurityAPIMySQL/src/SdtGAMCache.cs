using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Services;
using Jalnora.Security.API.Cache;
namespace Jalnora.Security.API.MySQL
{
	[Serializable]
#if NETCORE
	[GxExternalObject("JalnoraSecurityAPI.Cache.GAMCache")]
#endif
	public class SdtGAMCache : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected Jalnora.Security.API.Cache.GAMCache GAMCache_externalReference = null ;
		public SdtGAMCache( )
		{
			initialize();
		}

		public SdtGAMCache( IGxContext context )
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

		public string getcache(  string gxTp_cachename,
						 string gxTp_key) {
			string returnstring ;
			returnstring = Jalnora.Security.API.Cache.GAMCache.getCached(gxTp_cachename, gxTp_key);
			return returnstring ;
		}

		public void addcache(  string gxTp_cachename,
						 string gxTp_key,
						 string gxTp_value) {
			Jalnora.Security.API.Cache.GAMCache.addCache(gxTp_cachename, gxTp_key, gxTp_value);
		}

		public void removecache(  string gxTp_cachename,
							string gxTp_key) {
			Jalnora.Security.API.Cache.GAMCache.removeCache(gxTp_cachename, gxTp_key);
		}

		public void restartcache(  string gxTp_cachename) {
			Jalnora.Security.API.Cache.GAMCache.restartCache(gxTp_cachename);
		}

		public void removecachepattern(  string gxTp_cachename,
								 string gxTp_pattern) {
			Jalnora.Security.API.Cache.GAMCache.removeCachePattern(gxTp_cachename, gxTp_pattern);
		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GAMCache_externalReference == null )
				{
					GAMCache_externalReference = new Jalnora.Security.API.Cache.GAMCache();
				}
				return GAMCache_externalReference;
			}

			set 
			{
				GAMCache_externalReference = (Jalnora.Security.API.Cache.GAMCache)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
