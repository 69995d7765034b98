using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRepositoryConnection_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RepositoryConnection")]
	[XmlType(TypeName="RepositoryConnection", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepositoryConnection : GxSilentTrnSdt
	{
		public SdtRepositoryConnection( )
		{
		}

		public SdtRepositoryConnection( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AddressList", gxTpr_Addresslist, false);
		}

		[XmlIgnore]
		public GXBaseCollection<SdtRepositoryConnection_Address> gxTpr_Addresslist
		{
			get { return gxTv_Addresslist ?? (gxTv_Addresslist = new GXBaseCollection<SdtRepositoryConnection_Address>( context, "RepositoryConnection_Address", "jalnora.security")); }
			set { gxTv_Addresslist = value; }
		}
		private GXBaseCollection<SdtRepositoryConnection_Address> gxTv_Addresslist ;
	}
}
