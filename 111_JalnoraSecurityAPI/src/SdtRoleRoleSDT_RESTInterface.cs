/*
 * Wraps a RoleRoleSDT for data-contract serialization in REST calls, showing its two ids and
 * creation date as strings and passing the creating user through unchanged. Each property converts
 * on read and write against the wrapped instance kept by the base class, and a deserializing hook
 * makes sure that instance exists before the setters run.
 */
namespace Jalnora.Security.API
{
   using System.Web.SessionState;
   using GeneXus.Utils;
   using System.Runtime.Serialization;


/// <summary>
/// REST for SDT:RoleRoleSDT
/// </summary>
[DataContract(Name="RoleRoleSDT", Namespace="")]
public class SdtRoleRoleSDT_RESTInterface : GxGenericCollectionItem<SdtRoleRoleSDT>, System.Web.SessionState.IRequiresSessionState
{
   public SdtRoleRoleSDT_RESTInterface( ) : base()	
	{	
	}

	public SdtRoleRoleSDT_RESTInterface(SdtRoleRoleSDT psdt ) : base(psdt)	
	{	
	}
	#region Properties

   [DataMember(Name="ParentRoleId", Order=0)]
   public  string gxTpr_Parentroleid
   {
      get { 
         // Formats the id with no decimal places, then strips the leading padding that the fixed
         // width adds.
         return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Parentroleid), 12, 0));
      }

      set { 
         // Parses with "." as the decimal separator, and the cast to long drops any fractional
         // part.
         sdt.gxTpr_Parentroleid = (long)(NumberUtil.Val( value, ".")) ;
      }

   }

   [DataMember(Name="ChildRoleId", Order=1)]
   public  string gxTpr_Childroleid
   {
      get { 
         return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Childroleid), 12, 0));
      }

      set { 
         sdt.gxTpr_Childroleid = (long)(NumberUtil.Val( value, ".")) ;
      }

   }

   [DataMember(Name="DateCreated", Order=2)]
   public  string gxTpr_Datecreated
   {
      get { 
         return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
      }

      set { 
         sdt.gxTpr_Datecreated = DateTimeUtil.CToT2(value);
      }

   }

   [DataMember(Name="UserCreated", Order=3)]
   public  string gxTpr_Usercreated
   {
      get { 
         return sdt.gxTpr_Usercreated ;
      }

      set { 
         sdt.gxTpr_Usercreated = value;
      }

   }

	#endregion

	public SdtRoleRoleSDT sdt
	{
      get { 
         // The base class stores the wrapped value untyped, so this casts it back to the concrete
         // type.
         return (SdtRoleRoleSDT)Sdt;
      }

      set { 
         Sdt = value;
      }

	}

	/// <summary>
	/// The data contract serializer does not run constructors, so sdt starts out null; without
	/// this, the first property setter would fail on a null reference.
	/// </summary>
	[OnDeserializing]
	void checkSdt( StreamingContext ctx )
	{
      if ( sdt == null )
      {
         sdt = new SdtRoleRoleSDT() ;
      }
	}
}
}
