/*
 * Exposes an application permission filter as a data contract for REST serialization by wrapping a
 * SdtApplicationPermissionFilterSDT instance held in the base collection item. Each property reads
 * from and writes to that wrapped object, so the wrapper itself keeps no field values. Text values
 * are right-trimmed when read. Before deserialization fills the properties, a hook makes sure a
 * wrapped object exists.
 */
using System;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name=@"ApplicationPermissionFilterSDT", Namespace="jalnora.security")]
	public class SdtApplicationPermissionFilterSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationPermissionFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationPermissionFilterSDT_RESTInterface() : base()
		{
		}

		public SdtApplicationPermissionFilterSDT_RESTInterface(SdtApplicationPermissionFilterSDT psdt) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Order fixes where each member appears in the serialized output, running from GUID at 0
		/// to Limit at 10.
		/// </summary>
		[DataMember(Name="GUID", Order=0)]
		public  String gxTpr_Guid
		{
			get { 
				// Trimming happens only on read and the setter stores the value as given, so
				// trailing padding held by the wrapped object never reaches the output.
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}
			set { 
				sdt.gxTpr_Guid = value;
			}
		}

		[DataMember(Name="Name", Order=1)]
		public  String gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMember(Name="Name_Expression", Order=2)]
		public  String gxTpr_Name_expression
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name_expression);
			}
			set { 
				sdt.gxTpr_Name_expression = value;
			}
		}

		[DataMember(Name="Descripcion", Order=3)]
		public  String gxTpr_Descripcion
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Descripcion);
			}
			set { 
				sdt.gxTpr_Descripcion = value;
			}
		}

		[DataMember(Name="Program", Order=4)]
		public  String gxTpr_Program
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Program);
			}
			set { 
				sdt.gxTpr_Program = value;
			}
		}

		[DataMember(Name="AccessTypeDefault", Order=5)]
		public  String gxTpr_Accesstypedefault
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Accesstypedefault);
			}
			set { 
				sdt.gxTpr_Accesstypedefault = value;
			}
		}

		[DataMember(Name="TypeFilter", Order=6)]
		public  String gxTpr_Typefilter
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Typefilter);
			}
			set { 
				sdt.gxTpr_Typefilter = value;
			}
		}

		[DataMember(Name="IsAutomaticPermission", Order=7)]
		public  String gxTpr_Isautomaticpermission
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Isautomaticpermission);
			}
			set { 
				sdt.gxTpr_Isautomaticpermission = value;
			}
		}

		[DataMember(Name="LoadProperties", Order=8)]
		public  bool gxTpr_Loadproperties
		{
			get { 
				return sdt.gxTpr_Loadproperties;
			}
			set { 
				sdt.gxTpr_Loadproperties = value;
			}
		}

		[DataMember(Name="Start", Order=9)]
		public  Nullable<int> gxTpr_Start
		{
			get { 
				return sdt.gxTpr_Start;
			}
			set { 
				// A missing or null Start from the request is stored as 0; for example, an omitted
				// Start becomes 0.
				sdt.gxTpr_Start = (int)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember(Name="Limit", Order=10)]
		public  Nullable<int> gxTpr_Limit
		{
			get { 
				return sdt.gxTpr_Limit;
			}
			set { 
				// Limit follows the same rule, so a null Limit is stored as 0.
				sdt.gxTpr_Limit = (int)(value.HasValue ? value.Value : 0);
			}
		}

		#endregion

		/// <summary>
		/// The typed view casts the base Sdt, so it expects that stored object to be a
		/// SdtApplicationPermissionFilterSDT.
		/// </summary>
		public SdtApplicationPermissionFilterSDT sdt
		{
			get { 
				return (SdtApplicationPermissionFilterSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization does not run constructors, so without this hook the
		/// property setters would dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationPermissionFilterSDT() ;
			}
		}
	}
}
