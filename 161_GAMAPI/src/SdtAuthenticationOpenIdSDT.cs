/*
 * Holds OpenID authentication settings: a version label as text and an integer timeout. ToJSON
 * writes both fields and ignores includeState.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The AuthenticationOpenIdSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationOpenIdSDT")]
	[XmlType(TypeName="AuthenticationOpenIdSDT", Namespace="GAM")]
	[Serializable]
	public class SdtAuthenticationOpenIdSDT : GxUserType
	{
		public SdtAuthenticationOpenIdSDT( )
		{
		}

		public SdtAuthenticationOpenIdSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Version", gxTpr_Version, false);
			AddObjectProperty("Timeout", gxTpr_Timeout, false);
		}

		[XmlElement(ElementName="Version")]
		public string gxTpr_Version { get; set; } = "";

		/// <summary>
		/// Timeout starts at 0 and accepts any int. This class sets no units or range for it.
		/// </summary>
		[XmlElement(ElementName="Timeout")]
		public int gxTpr_Timeout { get; set; }

		public void initialize( )
		{
		}
	}
}
