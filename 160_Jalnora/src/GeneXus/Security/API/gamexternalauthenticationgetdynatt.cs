/*
 * Reads one named value out of an external authentication JSON payload and writes it into a user
 * record. The property's Value names the JSON label that gamsearchjsonlabel looks up, and its Id
 * chooses the target: a fixed set of ids map to built-in user fields, some of them flags parsed
 * from text, and any other non-blank id becomes a single-valued custom attribute. The user is
 * changed in place and returned through the ref parameter or, from executeUdp, as the return
 * value. When the repository's tracing is on, the inputs and the resulting user are written out as
 * status messages.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Management;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Security.API;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.Xml;
namespace GeneXus.Security.API {
public class gamexternalauthenticationgetdynatt : GXProcedure
{
   public gamexternalauthenticationgetdynatt( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true ;
      context.SetDefaultTheme("Modern");
   }

   public gamexternalauthenticationgetdynatt( IGxContext context )
   {
      this.context = context;
	  IsMain = false;
   }

   public void release( )
   {
   }

   public void execute( SdtCacheRepository aP0_CacheRepository ,
                        String aP1_TraceTXT ,
                        String aP2_jsonIn ,
                        SdtPropertySimpleSDT aP3_PropertySimpleSDT ,
                        ref SdtUserSDT aP4_User )
   {
      this.CacheRepository = aP0_CacheRepository;
      this.TraceTXT = aP1_TraceTXT;
      this.jsonIn = aP2_jsonIn;
      this.PropertySimpleSDT = aP3_PropertySimpleSDT;
      this.User = aP4_User;
      initialize();
      executePrivate();
      // Writes the User field back to the ref argument once the run has finished.
      aP4_User=this.User;
   }

   public SdtUserSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_TraceTXT ,
                                 String aP2_jsonIn ,
                                 SdtPropertySimpleSDT aP3_PropertySimpleSDT )
   {
      // aP4_User starts as a new empty user in this entry point.
      aP4_User = new SdtUserSDT(context);
      execute( aP0_CacheRepository, aP1_TraceTXT, aP2_jsonIn, aP3_PropertySimpleSDT, ref aP4_User);
      return User ;
   }

   public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                              String aP1_TraceTXT ,
                              String aP2_jsonIn ,
                              SdtPropertySimpleSDT aP3_PropertySimpleSDT ,
                              ref SdtUserSDT aP4_User )
   {
      gamexternalauthenticationgetdynatt objgamexternalauthenticationgetdynatt;
      objgamexternalauthenticationgetdynatt = new gamexternalauthenticationgetdynatt();
      objgamexternalauthenticationgetdynatt.CacheRepository = aP0_CacheRepository;
      objgamexternalauthenticationgetdynatt.TraceTXT = aP1_TraceTXT;
      objgamexternalauthenticationgetdynatt.jsonIn = aP2_jsonIn;
      objgamexternalauthenticationgetdynatt.PropertySimpleSDT = aP3_PropertySimpleSDT;
      objgamexternalauthenticationgetdynatt.User = aP4_User;
      objgamexternalauthenticationgetdynatt.context.SetSubmitInitialConfig(context);
      objgamexternalauthenticationgetdynatt.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture( new System.Threading.WaitCallback(executePrivateCatch)), objgamexternalauthenticationgetdynatt);
      aP4_User=this.User;
   }

   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((gamexternalauthenticationgetdynatt)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         // The exception is logged and not rethrown; on a pool thread an unhandled rethrow would end
         // the process.
      }
   }

   void executePrivate( )
   {
      // Tracing counts as on for any Enabletracing value above zero, and the four inputs are
      // serialized to JSON only in that case.
      if ( (CacheRepository.gxTpr_Enabletracing>0) )
      {
         context.StatusMessage( "GAMTrace-==+GAMExternalAuthenticationGetDynAtt ====== START ---") ;
         context.StatusMessage( "GAMTrace-Parm1:"+CacheRepository.ToJSonString(false, true)) ;
         context.StatusMessage( "GAMTrace-Parm2:"+jsonIn) ;
         context.StatusMessage( "GAMTrace-Parm3:"+PropertySimpleSDT.ToJSonString(false, true)) ;
         context.StatusMessage( "GAMTrace-Parm4:"+User.ToJSonString(false, true)) ;
      }
      // The call returns whether the label was found in jsonIn; when it returns false, no branch
      // below runs and the user is left as it came in.
      if ( new gamsearchjsonlabel(context ).executeUdp(  CacheRepository,  TraceTXT,  jsonIn,  PropertySimpleSDT.gxTpr_Value, out  Value) )
      {
         // Ids are compared against lower-case literals, and an id that matches none of them
         // reaches the final else branch.
         if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "phone") == 0 )
         {
            User.gxTpr_Phone = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "address") == 0 )
         {
            User.gxTpr_Address = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "address2") == 0 )
         {
            User.gxTpr_Address2 = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "city") == 0 )
         {
            User.gxTpr_City = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "state") == 0 )
         {
            User.gxTpr_State = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "postcode") == 0 )
         {
            User.gxTpr_Postcode = Value;
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "dontreceiveinformation") == 0 )
         {
            // The found value is trimmed and lower-cased and then compared with the text that
            // context.GetMessage gives for "true"; for example " TRUE " becomes "true" and sets
            // the flag when that message is "true", while any other text, including an empty
            // value, clears the flag.
            if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( Value)), context.GetMessage( "true", "")) == 0 ) )
            {
               User.gxTpr_Dontreceiveinformation = true;
            }
            else
            {
               User.gxTpr_Dontreceiveinformation = false;
            }
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "isblocked") == 0 )
         {
            if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( Value)), context.GetMessage( "true", "")) == 0 ) )
            {
               // Blocking also stamps the block time and adds error code 10 to Errors, with its
               // message taken from the GAM error-message domain; unblocking resets the date to
               // DateTime.MinValue.
               User.gxTpr_Isblocked = true;
               // The block date is set from Now, the current date and time.
               Now = DateTimeUtil.Now( context);
               User.gxTpr_Lastblockeddate = Now;
               Error = new SdtErrorSDT(context);
               Error.gxTpr_Code = 10;
               Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,Error.gxTpr_Code);
               Errors.Add(Error, 0);
            }
            else
            {
               User.gxTpr_Isblocked = false;
               User.gxTpr_Lastblockeddate = DateTime.MinValue;
            }
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "cannotchangepassword") == 0 )
         {
            if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( Value)), context.GetMessage( "true", "")) == 0 ) )
            {
               User.gxTpr_Cannotchangepassword = true;
            }
            else
            {
               User.gxTpr_Cannotchangepassword = false;
            }
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "mustchangepassword") == 0 )
         {
            if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( Value)), context.GetMessage( "true", "")) == 0 ) )
            {
               // Requiring a password change likewise adds error code 23 to Errors, while the
               // false branch adds no error.
               User.gxTpr_Mustchangepassword = true;
               Error = new SdtErrorSDT(context);
               Error.gxTpr_Code = 23;
               Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,Error.gxTpr_Code);
               Errors.Add(Error, 0);
            }
            else
            {
               User.gxTpr_Mustchangepassword = false;
            }
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "passwordneverexpires") == 0 )
         {
            if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( Value)), context.GetMessage( "true", "")) == 0 ) )
            {
               User.gxTpr_Passwordneverexpires = true;
            }
            else
            {
               User.gxTpr_Passwordneverexpires = false;
            }
         }
         else if ( StringUtil.StrCmp(PropertySimpleSDT.gxTpr_Id, "securitypolicyid") == 0 )
         {
            // A blank value leaves the user's security policy unchanged.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Value)) )
            {
               // Val parses with "." as the decimal separator and the int cast truncates, so "3.9"
               // gives 3; validsecuritypolicyid then receives the repository id and may replace
               // the number through its ref parameter before the number is stored.
               SecurityPolicyId = (int)(NumberUtil.Val( Value, "."));
               new validsecuritypolicyid(context ).execute(  CacheRepository.gxTpr_Id, ref  SecurityPolicyId) ;
               User.gxTpr_Securitypolicyid = SecurityPolicyId;
            }
         }
         else
         {
            if ( (CacheRepository.gxTpr_Enabletracing>0) )
            {
               context.StatusMessage( "GAMTrace-User Attributes:"+StringUtil.Trim( PropertySimpleSDT.gxTpr_Id)+":"+StringUtil.Trim( PropertySimpleSDT.gxTpr_Value)+":"+Value) ;
            }
            // A blank id adds nothing; otherwise a new attribute object is created for this value,
            // so entries already in the list are left untouched.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( PropertySimpleSDT.gxTpr_Id)) )
            {
               UserAtt = new SdtUserAttributeSDT(context);
               // The id is trimmed, but Value is stored exactly as the search returned it.
               UserAtt.gxTpr_Id = StringUtil.Trim( PropertySimpleSDT.gxTpr_Id);
               UserAtt.gxTpr_Ismultivalue = false;
               UserAtt.gxTpr_Value = Value;
               User.gxTpr_Attributes.Add(UserAtt, 0);
            }
         }
      }
      if ( (CacheRepository.gxTpr_Enabletracing>0) )
      {
         context.StatusMessage( "GAMTrace-&User.....................:"+User.ToJSonString(false, true)) ;
         context.StatusMessage( "GAMTrace-==++-GAMExternalAuthenticationGetDynAtt ====== END !!!") ;
      }
      cleanup();
   }

   public override void cleanup( )
   {
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      ExitApp();
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// initialize must run before executePrivate, because it clears Value and Now, creates the
   /// Error, Errors and UserAtt objects that the branches write to, and resets Gx_err.
   /// </summary>
   public override void initialize( )
   {
      Value = "";
      Now = DateTime.MinValue;
      Error = new SdtErrorSDT(context);
      Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      UserAtt = new SdtUserAttributeSDT(context);
      context.Gx_err = 0;
   }

   private DateTime Now ;
   private int SecurityPolicyId ;
   private String Value ;
   private String jsonIn ;
   private String TraceTXT ;
   /// <summary>
   /// Holds the fresh user that executeUdp creates, so that it can be passed by ref into execute.
   /// </summary>
   private SdtUserSDT aP4_User ;
   private GXBaseCollection<SdtErrorSDT> Errors ;
   private SdtPropertySimpleSDT PropertySimpleSDT ;
   private SdtCacheRepository CacheRepository ;
   private SdtErrorSDT Error ;
   private SdtUserSDT User ;
   private SdtUserAttributeSDT UserAtt ;
}

}
