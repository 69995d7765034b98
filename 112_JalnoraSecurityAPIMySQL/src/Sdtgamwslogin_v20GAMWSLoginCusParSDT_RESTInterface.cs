/*
 * Exposes a Sdtgamwslogin_v20GAMWSLoginCusParSDT as a data contract in the GAM namespace, with the
 * members Id, Token and Value in that order. Getters right-trim the wrapped values and setters
 * pass values through unchanged. The sdt property casts the base Sdt to the wrapped type, and
 * checkSdt makes sure a wrapped instance exists before deserialization fills the members.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	#region Rest interface

	[DataContract(Name = @"gamwslogin_v20GAMWSLoginCusParSDT", Namespace = "GAM")]
	public class Sdtgamwslogin_v20GAMWSLoginCusParSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginCusParSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgamwslogin_v20GAMWSLoginCusParSDT_RESTInterface() : base()
		{
		}

		public Sdtgamwslogin_v20GAMWSLoginCusParSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginCusParSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Id", Order=0)] 
		public  string gxTpr_Id
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Id); 
			}
			set { 
				sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name="Token", Order=1)] 
		public  string gxTpr_Token
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Token); 
			}
			set { 
				sdt.gxTpr_Token = value;
			}
		}

		[DataMember(Name="Value", Order=2)] 
		public  string gxTpr_Value
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Value); 
			}
			set { 
				sdt.gxTpr_Value = value;
			}
		}

		public Sdtgamwslogin_v20GAMWSLoginCusParSDT sdt
		{
			get { 
				return (Sdtgamwslogin_v20GAMWSLoginCusParSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer skips constructors, so without this step the setters for Id,
		/// Token and Value would have no wrapped object to write to.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgamwslogin_v20GAMWSLoginCusParSDT() ;
			}
		}
	}
	#endregion
}
