/*
 * Wraps a Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT for REST as a GAM-namespace data contract with
 * Id at order 0 and Value at order 1. The getters right-trim and the setters store untouched
 * values on the wrapped object, which the sdt property reaches by casting the base Sdt. checkSdt
 * covers deserialization, where no constructor runs and the wrapped object would otherwise be
 * missing.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	#region Rest interface

	[DataContract(Name = @"gamwslogin_v20GAMWSLoginOutUserPropSDT", Namespace = "GAM")]
	public class Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_RESTInterface() : base()
		{
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT psdt ) : base(psdt)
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

		[DataMember(Name="Value", Order=1)] 
		public  string gxTpr_Value
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Value); 
			}
			set { 
				sdt.gxTpr_Value = value;
			}
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT sdt
		{
			get { 
				return (Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Creates the wrapped object if deserialization begins without one, so the Id and Value
		/// setters that follow always have a target.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT() ;
			}
		}
	}
	#endregion
}
