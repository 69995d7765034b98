/*
 * Exposes one value of a multi-valued user attribute as a REST data contract. Each serialized
 * member reads and writes the SdtUser_Attribute_MultiValue held by the base collection item, and a
 * deserialization hook creates that object before any member is assigned.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// REST Interface for SDT User.Attribute.MultiValue
	/// </summary>
	[DataContract(Name="User.Attribute.MultiValue", Namespace="jalnora.security")]
	public class SdtUser_Attribute_MultiValue_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue>, System.Web.SessionState.IRequiresSessionState
	{
		
		public SdtUser_Attribute_MultiValue_RESTInterface( ) : base()
		{	
		}
		
		public SdtUser_Attribute_MultiValue_RESTInterface(Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue psdt) : base(psdt)
		{
		}
		#region Rest Properties
		[DataMember(Name="UserAttMVId", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Userattmvid
		{
			get { 
				// The id comes back with trailing blanks removed by RTrim, while UserAttMVVal
				// below comes back as stored.
				return StringUtil.RTrim( sdt.gxTpr_Userattmvid);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue)sdt).gxTpr_Userattmvid = value;
			}
		}
		[DataMember(Name="UserAttMVVal", Order=1)]
		[GxSeudo()]
		public  string gxTpr_Userattmvval
		{
			get { 
				return sdt.gxTpr_Userattmvval;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue)sdt).gxTpr_Userattmvval = value;
			}
		}
		#endregion
		
		public Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue)Sdt;
			}
			set { 
				Sdt=value;
			}
		}
		
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContract deserialization runs no constructor, so without this step the property
			// setters would dereference a null sdt.
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue() ;
			}
		}
	}
}
