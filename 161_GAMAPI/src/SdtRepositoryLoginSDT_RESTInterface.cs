/*
 * Presents a repository login record as a REST data contract, with each member forwarding to the
 * wrapped instance held in the base class's Sdt. UserPassword, Name and Key are right-trimmed when
 * read. Dates travel as strings converted with DateTimeUtil. The address list is exposed through
 * the address wrapper type, which trims each address on output. checkSdt makes sure a wrapped
 * instance exists before deserialization assigns the members.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Metadata;
namespace GAM.API
{
	#region Rest interface
	[System.Runtime.Serialization.DataContract(Name="RepositoryLoginSDT", Namespace = "GAM")]
	public class SdtRepositoryLoginSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryLoginSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryLoginSDT_RESTInterface() : base()
		{	
		}

		public SdtRepositoryLoginSDT_RESTInterface( SdtRepositoryLoginSDT psdt ) : base(psdt)
		{	
		}


		#region Rest Properties
		/// <summary>
		/// UserName, UserCreated and UserUpdated pass through unchanged in both directions, while
		/// UserPassword, Name and Key are right-trimmed on get only.
		/// </summary>
		[DataMember(Name="UserName" , Order=0 )]
		public  string gxTpr_Username
		{
			get { 
				return sdt.gxTpr_Username ;
			}

			set { 
				sdt.gxTpr_Username = value;
			}

		}

		[DataMember(Name="UserPassword" , Order=1 )]
		public  string gxTpr_Userpassword
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
			}

			set { 
				sdt.gxTpr_Userpassword = value;
			}

		}

		[DataMember(Name="Name" , Order=2 )]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name) ;
			}

			set { 
				sdt.gxTpr_Name = value;
			}

		}

		[DataMember(Name="ChallengeExpire" , Order=3 )]
		public  Nullable<short> gxTpr_Challengeexpire
		{
			get { 
				return sdt.gxTpr_Challengeexpire ;
			}

			set { 
				// A null from the client is stored as 0, so afterwards a null and an explicit 0
				// cannot be told apart.
				sdt.gxTpr_Challengeexpire = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name="Key" , Order=4 )]
		public  string gxTpr_Key
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Key) ;
			}

			set { 
				sdt.gxTpr_Key = value;
			}

		}

		[DataMember(Name="SpecifyServer" , Order=5 )]
		public  bool gxTpr_Specifyserver
		{
			get { 
				return sdt.gxTpr_Specifyserver ;
			}

			set { 
				sdt.gxTpr_Specifyserver = value;
			}

		}

		[DataMember(Name="DateCreated" , Order=6 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// The stored date-time is turned into text by TToC2 on get, and incoming text is
				// parsed back by CToT2 on set.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
			}

			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name="UserCreated" , Order=7 )]
		public  string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated ;
			}

			set { 
				sdt.gxTpr_Usercreated = value;
			}

		}

		[DataMember(Name="DateUpdated" , Order=8 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
			}

			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name="UserUpdated" , Order=9 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated ;
			}

			set { 
				sdt.gxTpr_Userupdated = value;
			}

		}

		[DataMember(Name="AddressList" , Order=10 )]
		public GxGenericCollection<SdtRepositoryLoginSDT_Address_RESTInterface> gxTpr_Addresslist
		{
			get { 
				// Each get builds a new collection object over the underlying address list, with
				// items typed as the address REST wrapper.
				return new GxGenericCollection<SdtRepositoryLoginSDT_Address_RESTInterface>(sdt.gxTpr_Addresslist);
			}

			set { 
				// Passes the underlying address list to the incoming collection's LoadCollection
				// instead of replacing the list reference.
				value.LoadCollection(sdt.gxTpr_Addresslist);
			}

		}

		#endregion

		#region Rest interface
		public SdtRepositoryLoginSDT sdt
		{
			get { 
				return (SdtRepositoryLoginSDT)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Runs before members are set during data-contract deserialization, which skips
			// constructors, so the setters above have an instance to write to.
			if ( sdt == null )
			{
				sdt = new SdtRepositoryLoginSDT() ;
			}
		}
		#endregion
	}
	#endregion
}
