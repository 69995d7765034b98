/*
 * Exposes one user attribute to REST serialization by wrapping a SdtUserSDT_Attribute from the
 * base GxGenericCollectionItem. Scalar members read and write straight through sdt. MultiValues is
 * exposed item by item as SdtUserSDT_Attribute_MultiValue_RESTInterface, so an attribute and its
 * entries serialize as one nested contract. The OnDeserializing hook creates the wrapped object
 * before any member setter runs.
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
	[DataContract(Name="UserSDT.Attribute", Namespace="GAM")]
	public class SdtUserSDT_Attribute_RESTInterface : GxGenericCollectionItem<SdtUserSDT_Attribute>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserSDT_Attribute_RESTInterface( ) : base()
		{
		}

		public SdtUserSDT_Attribute_RESTInterface( SdtUserSDT_Attribute psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name="Id" , Order=0 )]
		public  string gxTpr_Id
		{
			get { 
				// RTrim is applied on read only; writes store the incoming text unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Id);

			}
			set { 
				 sdt.gxTpr_Id = value;
			}
		}

		[DataMember( Name="IsEcrypted" , Order=1 )]
		public  bool gxTpr_Isecrypted
		{
			get { 
				return sdt.gxTpr_Isecrypted;

			}
			set { 
				 sdt.gxTpr_Isecrypted = value;
			}
		}

		[DataMember( Name="IsMultiValue" , Order=2 )]
		public  bool gxTpr_Ismultivalue
		{
			get { 
				return sdt.gxTpr_Ismultivalue;

			}
			set { 
				 sdt.gxTpr_Ismultivalue = value;
			}
		}

		[DataMember( Name="Value" , Order=3 )]
		public  string gxTpr_Value
		{
			get { 
				return sdt.gxTpr_Value;

			}
			set { 
				 sdt.gxTpr_Value = value;
			}
		}

		[DataMember( Name="MultiValues" , Order=4 )]
		public GxGenericCollection<SdtUserSDT_Attribute_MultiValue_RESTInterface> gxTpr_Multivalues
		{
			get { 
				// Each read builds a new wrapper collection around the wrapped attribute's
				// multi-value list, so callers get a fresh object every time rather than a stored
				// field.
				return new GxGenericCollection<SdtUserSDT_Attribute_MultiValue_RESTInterface>(sdt.gxTpr_Multivalues);

			}
			set {
				// No list reference is assigned here: LoadCollection is handed the wrapped
				// attribute's existing list as its target, and a null value throws
				// NullReferenceException.
				value.LoadCollection(sdt.gxTpr_Multivalues);
			}
		}

		[DataMember( Name="DateCreated" , Order=5 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// Timestamps use the TToC2/CToT2 pair, matching the multi-value entries so both
				// levels share one text form.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);

			}
			set { 
				 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserCreated" , Order=6 )]
		public  string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated;

			}
			set { 
				 sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name="DateUpdated" , Order=7 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);

			}
			set { 
				 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name="UserUpdated" , Order=8 )]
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

		public SdtUserSDT_Attribute sdt
		{
			get { 
				return (SdtUserSDT_Attribute)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before deserialized members are assigned and only creates a wrapped attribute when
		/// none exists, so an instance built with the wrapping constructor keeps its object.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserSDT_Attribute() ;
			}
		}
	}
}
