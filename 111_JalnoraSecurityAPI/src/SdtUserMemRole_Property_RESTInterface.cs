using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	[DataContract(Name = @"UserMemRole.Property", Namespace = "jalnora.security")]
	public class SdtUserMemRole_Property_RESTInterface : GxGenericCollectionItem<SdtUserMemRole_Property>, IRequiresSessionState
	{
		public SdtUserMemRole_Property_RESTInterface( ) : base()
		{	
		}

		/// <summary>
		/// Wraps an existing property record; every exposed property reads and writes through it.
		/// </summary>
		public SdtUserMemRole_Property_RESTInterface( SdtUserMemRole_Property psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "UserMemRolePropId", Order = 0 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolepropid
		{
			get { 
				// Id and token are returned right-trimmed, so padded values serialize without
				// trailing spaces.
				return StringUtil.RTrim( sdt.gxTpr_Usermemrolepropid);
			}

			set { 
				 sdt.gxTpr_Usermemrolepropid = value;
			}
		}

		[DataMember( Name = "UserMemRolePropToken", Order = 1 )]
		[GxSeudo()]
		public  string gxTpr_Usermemroleproptoken
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Usermemroleproptoken);
			}

			set { 
				 sdt.gxTpr_Usermemroleproptoken = value;
			}
		}

		[DataMember( Name = "UserMemRolePropValue", Order = 2 )]
		[GxSeudo()]
		public  string gxTpr_Usermemrolepropvalue
		{
			get { 
				// Unlike the id and token, the value is returned as stored, without trimming.
				return  sdt.gxTpr_Usermemrolepropvalue ;
			}

			set { 
				 sdt.gxTpr_Usermemrolepropvalue = value;
			}
		}

		public SdtUserMemRole_Property sdt
		{
			get { 
				// Typed view over the base class's Sdt, so reads and writes here change the same
				// object.
				return (SdtUserMemRole_Property)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Data contract deserialization does not run constructors, so an empty record is
			// created before the member setters run; without it the setters would dereference
			// null.
			if ( sdt == null )
			{
				sdt = new SdtUserMemRole_Property() ;
			}
		}
	}
}
