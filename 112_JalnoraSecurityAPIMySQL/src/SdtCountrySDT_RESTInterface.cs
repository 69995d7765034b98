/*
 * Exposes a country record to REST callers by handing it to GxGenericCollectionItem under the data
 * contract name CountrySDT, and requests session state through IRequiresSessionState.
 */
using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The REST form of a user's country (SdtUserSDT_RESTInterface's Country member).</summary>
	[DataContract(Name="CountrySDT", Namespace = "jalnora.security")]
	public class SdtCountrySDT_RESTInterface : GxGenericCollectionItem<SdtCountrySDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtCountrySDT_RESTInterface( ) : base()
		{
		}

		/// <summary>
		/// Passes the given country record straight to the base class constructor.
		/// </summary>
		public SdtCountrySDT_RESTInterface( SdtCountrySDT psdt ) : base(psdt)
		{
		}
	}
}
