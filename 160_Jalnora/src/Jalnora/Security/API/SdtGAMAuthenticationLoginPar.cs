/*
 * Carries the login fields for XML and JSON exchange. The session type is a short that starts at
 * 0, and the three strings start as "".
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>What a login hands to gamauthenticationlogin: the session type, the user's
	/// authentication type name, the user name and the password.</summary>
	[XmlRoot(ElementName="GAMAuthenticationLoginPar")]
	[XmlType(TypeName="GAMAuthenticationLoginPar", Namespace="jalnora.security")]
	[Serializable]
	public class SdtGAMAuthenticationLoginPar : GxUserType
	{
		public SdtGAMAuthenticationLoginPar( )
		{
		}

		/// <summary>
		/// Only this constructor sets the context and records the calling assembly; the
		/// parameterless one leaves both unset.
		/// </summary>
		public SdtGAMAuthenticationLoginPar( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Writes all four fields, the password included, in declaration order; includeState is not
		/// used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SessionType", gxTpr_Sessiontype, false);
			AddObjectProperty("UserAuthTypeName", gxTpr_Userauthtypename, false);
			AddObjectProperty("UserName", gxTpr_Username, false);
			AddObjectProperty("UserPassword", gxTpr_Userpassword, false);
		}

		[XmlElement(ElementName="SessionType")]
		public short gxTpr_Sessiontype { get; set; }

		[XmlElement(ElementName="UserAuthTypeName")]
		public string gxTpr_Userauthtypename { get; set; } = "";

		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username { get; set; } = "";

		[XmlElement(ElementName="UserPassword")]
		public string gxTpr_Userpassword { get; set; } = "";
	}
}
