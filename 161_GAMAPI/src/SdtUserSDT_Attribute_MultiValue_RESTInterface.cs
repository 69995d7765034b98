/*
 * Exposes one multi-value entry of a user attribute to REST serialization by wrapping a
 * SdtUserSDT_Attribute_MultiValue held in the base GxGenericCollectionItem. Every DataMember
 * property reads and writes straight through the sdt property to the wrapped object, converting
 * the two timestamps to and from text. The OnDeserializing hook makes sure a wrapped object exists
 * before any member is assigned.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Web.SessionState;
namespace GAM.API
{
	/// <summary>
	/// The contract name and namespace, not the CLR class name, set the element name used on the
	/// wire.
	/// </summary>
	[DataContract(Name="UserSDT.Attribute.MultiValue", Namespace="GAM")]
	public class SdtUserSDT_Attribute_MultiValue_RESTInterface : GxGenericCollectionItem<SdtUserSDT_Attribute_MultiValue>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserSDT_Attribute_MultiValue_RESTInterface( ) : base()
		{
		}

		public SdtUserSDT_Attribute_MultiValue_RESTInterface( SdtUserSDT_Attribute_MultiValue psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name="Id" , Order=0 )]
		public  string gxTpr_Id
		{
			get { 
				// Id passes through StringUtil.RTrim on read but is stored as given on write, so
				// what is read back can differ from what was sent.
				return StringUtil.RTrim( sdt.gxTpr_Id);

			}
			set { 
				 sdt.gxTpr_Id = value;
			}
		}

		[DataMember( Name="Value" , Order=1 )]
		public  string gxTpr_Value
		{
			get { 
				return sdt.gxTpr_Value;

			}
			set { 
				 sdt.gxTpr_Value = value;
			}
		}

		[DataMember( Name="DateCreated" , Order=2 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// The wrapped timestamp is turned into text by TToC2 here and parsed back by CToT2
				// in the setter; changing one side without the other breaks the round trip.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);

			}
			set { 
				 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserCreated" , Order=3 )]
		public  string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated;

			}
			set { 
				 sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name="DateUpdated" , Order=4 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);

			}
			set { 
				 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserUpdated" , Order=5 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;

			}
			set { 
				 sdt.gxTpr_Userupdated = value;
			}
		}

		#endregion

		public SdtUserSDT_Attribute_MultiValue sdt
		{
			get { 
				// Casts the base Sdt slot to the concrete type; a null slot gives null, and every
				// REST property dereferences this, so it has to be set before any of them is used.
				return (SdtUserSDT_Attribute_MultiValue)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer creates instances without running a constructor, so this hook
		/// fills sdt before members are assigned; without it the first setter would throw
		/// NullReferenceException.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserSDT_Attribute_MultiValue() ;
			}
		}
	}
}
