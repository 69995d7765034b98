/*
 * Wraps an SdtAuthenticationWebServiceSDT_Server for data-contract serialization, forwarding every
 * property to the wrapped sdt and presenting each value as a string. Getters trim: text loses
 * trailing blanks, and numbers are formatted 18 wide with no decimals and then left-trimmed.
 * Setters store text as given and parse numbers back with NumberUtil.Val, using "." as the decimal
 * separator.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The REST form of AuthenticationWebServiceSDT_Server: its fields as text.
	/// </summary>
	[DataContract(Name = @"AuthenticationWebServiceSDT_Server", Namespace = "GAM")]
	public class SdtAuthenticationWebServiceSDT_Server_RESTInterface : GxGenericCollectionItem<SdtAuthenticationWebServiceSDT_Server>
	{
		public SdtAuthenticationWebServiceSDT_Server_RESTInterface( ) : base()
		{
		}

		public SdtAuthenticationWebServiceSDT_Server_RESTInterface( SdtAuthenticationWebServiceSDT_Server psdt ) : base(psdt)
		{
		}

		/// <summary>
		/// The Order values fix the member sequence in the contract: Name, Port, BaseURL,
		/// SecureProtocol.
		/// </summary>
		[DataMember(Name = "Name", Order = 0)]
		public string gxTpr_Name
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set {
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name = "Port", Order = 1)]
		public string gxTpr_Port
		{
			get {
				// Example: a port of 8080 becomes right-aligned text in an 18-character field, and
				// LTrim reduces it to "8080".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Port), 18, 0));
			}
			set {
				// Any fractional part of Val's result is dropped by the cast to int, truncating
				// toward zero.
				sdt.gxTpr_Port = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name = "BaseURL", Order = 2)]
		public string gxTpr_Baseurl
		{
			get {
				// Only trailing blanks are removed, so leading spaces in a URL survive the round
				// trip.
				return StringUtil.RTrim( sdt.gxTpr_Baseurl);
			}
			set {
				sdt.gxTpr_Baseurl = value;
			}
		}

		[DataMember(Name = "SecureProtocol", Order = 3)]
		public string gxTpr_Secureprotocol
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Secureprotocol), 18, 0));
			}
			set {
				sdt.gxTpr_Secureprotocol = (short)(NumberUtil.Val( value, "."));
			}
		}

	}
}
