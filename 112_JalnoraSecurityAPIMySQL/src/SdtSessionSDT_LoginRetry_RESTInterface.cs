/*
 * Exposes one login-retry record to data-contract serialization as UserLogin and a nullable
 * Number. Every read and write passes through to the wrapped record.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Application;

namespace Jalnora.Security.API.MySQL
{
	[DataContract(Name = @"SessionSDT.LoginRetry", Namespace = "jalnora.security")]
public class SdtSessionSDT_LoginRetry_RESTInterface : GxGenericCollectionItem<SdtSessionSDT_LoginRetry>, System.Web.SessionState.IRequiresSessionState
{
	public SdtSessionSDT_LoginRetry_RESTInterface( ) : base()
	{
	}

	public SdtSessionSDT_LoginRetry_RESTInterface(SdtSessionSDT_LoginRetry psdt ) : base(psdt)
	{
	}

	#region Non-Generic members

	[DataMember(Name="UserLogin", Order=0)]
	public  string gxTpr_Userlogin
	{
		get { 
          return sdt.gxTpr_Userlogin;
        }

		set { 
           sdt.gxTpr_Userlogin = value;
        }
	}

	[DataMember(Name="Number", Order=1)]
	public Nullable<short> gxTpr_Number
	{
		get { 
          return sdt.gxTpr_Number;
        }

		set { 
           // A null Number is stored as 0.
           sdt.gxTpr_Number = (short)(value.HasValue ? value.Value : 0);
        }
	}
	#endregion

	public SdtSessionSDT_LoginRetry sdt
	{
		get { 
			return (SdtSessionSDT_LoginRetry)Sdt;
		}

		set { 
			Sdt = value;
		}
	}

	/// <summary>
	/// Data-contract deserialization skips constructors, so an empty record is created here before
	/// the setters run.
	/// </summary>
	[OnDeserializing]
	void checkSdt( StreamingContext ctx )
	{
		if ( sdt == null )
		{
			sdt = new SdtSessionSDT_LoginRetry() ;
		}
	}
}
}
