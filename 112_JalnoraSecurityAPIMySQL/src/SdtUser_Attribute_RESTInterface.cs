/*
 * Exposes a user attribute as a REST data contract by forwarding its scalar members to the wrapped
 * SdtUser_Attribute. The MultiValue member passes its nested list through
 * SdtUser_Attribute_MultiValue_RESTInterface items. checkSdt runs first during deserialization so
 * that every setter has a target object.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// REST Interface for SDT User.Attribute
	/// </summary>
	[DataContract(Name="User.Attribute", Namespace="jalnora.security")]
	public class SdtUser_Attribute_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtUser_Attribute>, System.Web.SessionState.IRequiresSessionState
	{
		
		public SdtUser_Attribute_RESTInterface( ) : base()
		{	
		}
		
		public SdtUser_Attribute_RESTInterface(Jalnora.Security.API.MySQL.SdtUser_Attribute psdt) : base(psdt)
		{
		}
		#region Rest Properties
		[DataMember(Name="UserAttId", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Userattid
		{
			get { 
				// Only the id is RTrim-ed on read; UserAttIsMV and UserAttVal come back as stored.
				return StringUtil.RTrim( sdt.gxTpr_Userattid);
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser_Attribute)sdt).gxTpr_Userattid = value;
			}
		}
		[DataMember(Name="UserAttIsMV", Order=1)]
		[GxSeudo()]
		public  bool gxTpr_Userattismv
		{
			get { 
				return sdt.gxTpr_Userattismv;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser_Attribute)sdt).gxTpr_Userattismv = value;
			}
		}
		[DataMember(Name="UserAttVal", Order=2)]
		[GxSeudo()]
		public  string gxTpr_Userattval
		{
			get { 
				return sdt.gxTpr_Userattval;				
			}
			set { 
				((Jalnora.Security.API.MySQL.SdtUser_Attribute)sdt).gxTpr_Userattval = value;
			}
		}
		[DataMember(Name="MultiValue", Order=3)]
		public GxGenericCollection<Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue_RESTInterface> gxTpr_Multivalue
		{
			get {
				// Every read builds a new wrapper collection over sdt.gxTpr_Multivalue, so two
				// reads never return the same instance.
				return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtUser_Attribute_MultiValue_RESTInterface>(sdt.gxTpr_Multivalue);
			}
			set {
				// The incoming collection is loaded into the wrapped attribute's existing
				// MultiValue list, and the reference held by sdt is not reassigned.
				value.LoadCollection(sdt.gxTpr_Multivalue);
			}
		}
		#endregion
		
		public Jalnora.Security.API.MySQL.SdtUser_Attribute sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtUser_Attribute)Sdt;
			}
			set { 
				Sdt=value;
			}
		}
		
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// This is needed because the serializer skips constructors; an attribute that is
			// already present is kept.
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtUser_Attribute() ;
			}
		}
	}
}
