/*
 * Holds a short WSStatus, a WSMessage string and a nested SdtGAMWSLoginOutUserSDT. They are
 * serialized to XML as GAMWSLoginOutSDT and to JSON in that order, and the nested user is created
 * on demand with this object's context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The GAMWSLoginOutSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="GAMWSLoginOutSDT")]
	[XmlType(TypeName="GAMWSLoginOutSDT", Namespace="GAM")]
	[Serializable]
	public class SdtGAMWSLoginOutSDT : GxUserType
	{
		public SdtGAMWSLoginOutSDT( )
		{
		}

		public SdtGAMWSLoginOutSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("WSStatus", gxTpr_Wsstatus, false);
			AddObjectProperty("WSMessage", gxTpr_Wsmessage, false);
			AddObjectProperty("User", gxTpr_User, false);
		}

		[XmlElement(ElementName="WSStatus")]
		public short gxTpr_Wsstatus { get; set; }

		[XmlElement(ElementName="WSMessage")]
		public string gxTpr_Wsmessage { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtGAMWSLoginOutUserSDT gxTpr_User
		{
			get {
				// The user is built on first read with this object's context, so callers and
				// ToJSON always get an instance. Storing null through the setter lasts only until
				// the next read.
				if ( gxTv_User == null )
				{
					gxTv_User = new SdtGAMWSLoginOutUserSDT( context);
				}
				return gxTv_User ;
			}
			set {
				gxTv_User = value;
			}
		}
		private SdtGAMWSLoginOutUserSDT gxTv_User ;

		public void initialize( )
		{
		}
	}
}
