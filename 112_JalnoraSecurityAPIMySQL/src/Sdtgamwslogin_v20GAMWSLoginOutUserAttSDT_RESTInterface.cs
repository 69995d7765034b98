/*
 * Wraps a user-attribute record from the login answer so DataContract serialization can read and
 * write it as Id, IsMultiValue, Value and MultiValues, in that order. Each property forwards to
 * the wrapped record held by the base class. String values have their trailing spaces trimmed on
 * the way out.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	#region Rest interface
	/// <summary>
	/// REST view over one user attribute of the login answer: its id, whether it holds several
	/// values, its value and the values of a multi-valued attribute.
	/// </summary>
	[DataContract(Name = @"gamwslogin_v20GAMWSLoginOutUserAttSDT", Namespace = "GAM")]
	public class Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_RESTInterface() : base()
		{
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT psdt ) : base(psdt)
		{
		}

		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
				// RTrim applies only when reading: a stored "ab  " is returned as "ab", while the
				// setter keeps whatever it is given.
				return StringUtil.RTrim(sdt.gxTpr_Id); 
			}
			set { 
				sdt.gxTpr_Id = value;
			}
		}

		[DataMember(Name="IsMultiValue", Order=1)]
		public  bool gxTpr_Ismultivalue
		{
			get { 
				return sdt.gxTpr_Ismultivalue; 
			}
			set { 
				sdt.gxTpr_Ismultivalue = value;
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

		[DataMember(Name="MultiValues", Order=3)]
		public GxGenericCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_RESTInterface> gxTpr_Multivalues
		{
			get {
				return new GxGenericCollection<Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_RESTInterface>(sdt.gxTpr_Multivalues);
			}
			set {
				// The record's collection is passed to LoadCollection of the incoming value
				// instead of being replaced, so its instance stays the same. A null value throws
				// NullReferenceException.
				value.LoadCollection(sdt.gxTpr_Multivalues);
			}
		}

		public Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT sdt
		{
			get { 
				return (Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContract deserialization does not run constructors, so without this hook sdt
			// would be null when the property setters run.
			if ( sdt == null )
			{
				sdt = new Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT() ;
			}
		}
	}
	#endregion
}
