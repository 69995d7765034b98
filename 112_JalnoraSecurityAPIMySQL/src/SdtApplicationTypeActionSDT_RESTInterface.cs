/*
 * Adapts an application-type-action SDT for REST transport as a data contract whose members are
 * all strings. Each getter reads from the wrapped object that the base collection item holds and
 * turns numbers and dates into text. Each setter parses text back into that object.
 * Deserialization needs a wrapped instance before any setter runs, and the OnDeserializing hook
 * supplies it.
 */
using System.Web.SessionState;
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name="ApplicationTypeActionSDT", Namespace="jalnora.security")]
	public class SdtApplicationTypeActionSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationTypeActionSDT>, IRequiresSessionState
	{
		public SdtApplicationTypeActionSDT_RESTInterface( ) : base()
		{
		}
		public SdtApplicationTypeActionSDT_RESTInterface(SdtApplicationTypeActionSDT  psdt ): base(psdt)
		{
		}
		[DataMember(Name="TypeId", Order=0)]
		public  string gxTpr_Typeid
		{
			get { 
					// Formats the long as a 12-wide number with no decimals, then strips the left
					// padding, so 42 becomes "42".
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Typeid), 12, 0));
				}

			set { 
					// Parses with "." as the decimal separator, and the cast to long drops any
					// fraction, so "7.9" stores 7.
					sdt.gxTpr_Typeid = (long)(NumberUtil.Val( value, "."));
				}
		
		}

		[DataMember(Name="Id", Order=1)]
		public  string gxTpr_Id
		{
			get { 
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
				}

			set { 
					sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
				}
		
		}

		[DataMember(Name="GUID", Order=2)]
		public  string gxTpr_Guid
		{
			get { 
					// Trailing spaces are trimmed on read, while the setter stores the value as
					// given.
					return StringUtil.RTrim( sdt.gxTpr_Guid);
				}

			set { 
					sdt.gxTpr_Guid = value;
				}
		
		}

		[DataMember(Name="Name", Order=3)]
		public  string gxTpr_Name
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}

			set { 
					sdt.gxTpr_Name = value;
				}
		
		}

		[DataMember(Name="Description", Order=4)]
		public  string gxTpr_Description
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Description);
				}

			set { 
					sdt.gxTpr_Description = value;
				}
		
		}

		[DataMember(Name="DateCreated", Order=5)]
		public string gxTpr_Datecreated
		{
			get { 
					// TToC2 and CToT2 in the setter form the text-to-date pair, so both directions
					// use one format.
					return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
				}

			set { 
					sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
				}
		
		}

		[DataMember(Name="UserCreated", Order=6)]
		public  string gxTpr_Usercreated
		{
			get { 
					return sdt.gxTpr_Usercreated;
				}

			set { 
					sdt.gxTpr_Usercreated = value;
				}
		
		}

		[DataMember(Name="DateUpdated", Order=7)]
		public string gxTpr_Dateupdated
		{
			get { 
					return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
				}

			set { 
					sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
				}
		
		}

		[DataMember(Name="UserUpdated", Order=8)]
		public  string gxTpr_Userupdated
		{
			get { 
					return sdt.gxTpr_Userupdated;
				}

			set { 
					sdt.gxTpr_Userupdated = value;
				}
		
		}

		public SdtApplicationTypeActionSDT sdt
		{
			get { 
				// Casts the base item's untyped Sdt to the concrete SDT type.
				return (SdtApplicationTypeActionSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationTypeActionSDT() ;
			}
		}
	}
	
}
