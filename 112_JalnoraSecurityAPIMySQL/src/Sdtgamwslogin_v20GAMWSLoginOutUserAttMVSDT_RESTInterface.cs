/*
 * Presents a Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT through a GAM-namespace data contract with
 * two members, Id then Value. Reads return the wrapped strings with trailing spaces removed, and
 * writes store them as given. The typed sdt property casts the base class's Sdt, and checkSdt
 * supplies a fresh wrapped object when deserialization begins without one.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
	#region Rest interface

	[DataContract(Name = @"gamwslogin_v20GAMWSLoginOutUserAttMVSDT", Namespace = "GAM")]
	public class Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_RESTInterface() : base()
		{
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT psdt ) : base(psdt)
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

		public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT sdt
		{
			get { 
				return (Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before any member is set during deserialization, which never calls a constructor;
		/// it creates the wrapped object the Id and Value setters need.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT() ;
			}
		}
	}
	#endregion
}
