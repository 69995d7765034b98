using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GAM.API
{
	public partial class userapi : GXProcedure
	{
		public userapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public userapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_APIMode ,
                             ref SdtUserSDT aP1_User ,
                             out SdtErrorSDT aP2_Error )
		{
			this.AV10APIMode = aP0_APIMode;
			this.AV12User = aP1_User ;
			this.AV15Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_User=this.AV12User;
			aP2_Error=this.AV15Error;
		}

		public SdtErrorSDT executeUdp( string aP0_APIMode ,
                                       ref SdtUserSDT aP1_User )
		{
			execute(aP0_APIMode, ref aP1_User, out aP2_Error);
			return AV15Error ;
		}

		public void executeSubmit( string aP0_APIMode ,
                                   ref SdtUserSDT aP1_User ,
                                   out SdtErrorSDT aP2_Error )
		{
			userapi objuserapi;
			objuserapi = new userapi();
			objuserapi.AV10APIMode = aP0_APIMode;
			objuserapi.AV12User = aP1_User;
			objuserapi.AV15Error = new SdtErrorSDT(context) ;
			objuserapi.context.SetSubmitInitialConfig(context);
			objuserapi.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserapi);
			aP1_User=this.AV12User;
			aP2_Error=this.AV15Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( out  AV14CacheRepository, out  AV11CacheConnectionCli, out  AV15Error) ;
			if ( AV15Error.gxTpr_Code != 0 )
			{
				cleanup();
				if (true) return;
			}
			if ( StringUtil.StrCmp(AV10APIMode, "Insert") == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12User.gxTpr_Guid)) )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV13UserBC.gxTpr_Userguid = GXt_char1;
				}
				else
				{
					AV13UserBC.gxTpr_Userguid = AV12User.gxTpr_Guid;
				}
				AV13UserBC.gxTpr_Usernamespace = AV14CacheRepository.gxTpr_Namespace;
				AV13UserBC.gxTpr_Userauttypename = AV12User.gxTpr_Authenticationtypename;
				AV13UserBC.gxTpr_Username = StringUtil.Trim( AV12User.gxTpr_Name);
				AV13UserBC.gxTpr_Useremail = AV12User.gxTpr_Email;
				AV13UserBC.gxTpr_Userextid = AV12User.gxTpr_Externalid;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13UserBC.gxTpr_Userauttypename)) )
				{
					AV13UserBC.gxTpr_Userauttypename = "Local";
				}
				AV20AuthenticationType.gxTpr_Name = AV13UserBC.gxTpr_Userauttypename;
				new repositoryauthenticationtypeapi(context ).execute( "Display", ref  AV20AuthenticationType, out  AV15Error) ;
				if ( AV15Error.gxTpr_Code != 0 )
				{
					cleanup();
					if (true) return;
				}
				if ( StringUtil.StrCmp(AV20AuthenticationType.gxTpr_Typeid, "GAMLocal") == 0 )
				{
					new gamvalidpasswordpolicy(context ).execute(  AV14CacheRepository,  AV12User.gxTpr_Securitypolicyid,  AV27UserId,  AV12User.gxTpr_Password, out  AV15Error) ;
					if ( AV15Error.gxTpr_Code != 0 )
					{
						cleanup();
						if (true) return;
					}
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12User.gxTpr_Password)) )
				{
					AV13UserBC.gxTpr_Userpwd = GeneXus.Encryption.Crypto.Encrypt64( AV12User.gxTpr_Password, AV14CacheRepository.gxTpr_Key);
				}
				AV13UserBC.gxTpr_Userfirstname = AV12User.gxTpr_Firstname;
				AV13UserBC.gxTpr_Userlastname = AV12User.gxTpr_Lastname;
				AV13UserBC.gxTpr_Userbir = AV12User.gxTpr_Birthday;
				AV13UserBC.gxTpr_Usergen = AV12User.gxTpr_Gender;
				AV13UserBC.gxTpr_Userphone = AV12User.gxTpr_Phone;
				AV13UserBC.gxTpr_Useraddress = AV12User.gxTpr_Address;
				AV13UserBC.gxTpr_Useraddress2 = AV12User.gxTpr_Address2;
				AV13UserBC.gxTpr_Usercity = AV12User.gxTpr_City;
				AV13UserBC.gxTpr_Userstate = AV12User.gxTpr_State;
				AV13UserBC.gxTpr_Usercountry = AV12User.gxTpr_Country;
				AV13UserBC.gxTpr_Userpostcode = AV12User.gxTpr_Postcode;
				AV13UserBC.gxTpr_Userlng = AV12User.gxTpr_Language;
				AV13UserBC.gxTpr_Usertimezone = AV12User.gxTpr_Timezone;
				AV13UserBC.gxTpr_Userphoto = AV12User.gxTpr_Photo;
				AV13UserBC.gxTpr_Userisblk = AV12User.gxTpr_Isblocked;
				AV13UserBC.gxTpr_Userchgpwdnexlog = AV12User.gxTpr_Mustchangepassword;
				AV13UserBC.gxTpr_Usernotchgpwd = AV12User.gxTpr_Canotchangepassword;
				AV13UserBC.gxTpr_Userpwdnevexp = AV12User.gxTpr_Passwordneverexpires;
				AV13UserBC.gxTpr_Userisdlt = false;
				AV13UserBC.gxTpr_Userrecpwdkey = "";
				AV13UserBC.gxTpr_Userrecpwdqst = "";
				AV13UserBC.gxTpr_Userrecpwdans = "";
				AV13UserBC.gxTpr_Userdatelastchgpwd = DateTimeUtil.ServerNow( context, "DEFAULT");
				AV13UserBC.gxTpr_Userisact = false;
				AV13UserBC.gxTpr_Useractdate = DateTime.MinValue;
				if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Userautomaticactivatetype, "A") == 0 )
				{
					AV13UserBC.gxTpr_Userisact = true;
					AV13UserBC.gxTpr_Useractkey = "";
				}
				else if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Userautomaticactivatetype, "D") == 0 )
				{
					AV13UserBC.gxTpr_Useractkey = "";
				}
				else if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Userautomaticactivatetype, "C") == 0 )
				{
					GXt_char1 = "";
					new gamgenerateuserkey(context ).execute( out  GXt_char1) ;
					AV13UserBC.gxTpr_Useractkey = GXt_char1;
				}
				if ( StringUtil.Len( AV13UserBC.gxTpr_Username) < AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin )
				{
					AV15Error.gxTpr_Code = 61;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					cleanup();
					if (true) return;
				}
				AV18UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV13UserBC.gxTpr_Userauttypename) + "\\" + StringUtil.Trim( AV13UserBC.gxTpr_Username);
				new gamusergivenlogingetid(context ).execute(  AV14CacheRepository,  AV11CacheConnectionCli,  AV18UserLogin, out  AV21CacheAuthenticationType, out  AV27UserId, out  AV15Error) ;
				if ( AV15Error.gxTpr_Code == 8 )
				{
					AV15Error.gxTpr_Code = 0;
					AV15Error.gxTpr_Message = "";
					GXt_char1 = "Insert";
					new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
					if ( AV9Return )
					{
						AV31GXV1 = 1;
						while ( AV31GXV1 <= AV12User.gxTpr_Attributes.Count )
						{
							AV19Attribute = ((SdtUserSDT_Attribute)AV12User.gxTpr_Attributes.Item(AV31GXV1));
							AV25UserAttBC.gxTpr_Userid = AV13UserBC.gxTpr_Userid;
							AV25UserAttBC.gxTpr_Userattid = AV19Attribute.gxTpr_Id;
							AV25UserAttBC.gxTpr_Userattisenc = AV19Attribute.gxTpr_Isecrypted;
							AV25UserAttBC.gxTpr_Userattismv = AV19Attribute.gxTpr_Ismultivalue;
							if ( AV19Attribute.gxTpr_Ismultivalue )
							{
								AV25UserAttBC.gxTpr_Userattval = "";
								AV32GXV2 = 1;
								while ( AV32GXV2 <= AV19Attribute.gxTpr_Multivalues.Count )
								{
									AV22MultiValue = ((SdtUserSDT_Attribute_MultiValue)AV19Attribute.gxTpr_Multivalues.Item(AV32GXV2));
									AV26UserAttMVBC = new SdtUserAtt_MultiValue(context);
									AV26UserAttMVBC.gxTpr_Userattmvid = AV22MultiValue.gxTpr_Id;
									if ( AV19Attribute.gxTpr_Isecrypted )
									{
										AV26UserAttMVBC.gxTpr_Userattmvval = GeneXus.Encryption.Crypto.Encrypt64( AV22MultiValue.gxTpr_Value, AV14CacheRepository.gxTpr_Key);
									}
									else
									{
										AV26UserAttMVBC.gxTpr_Userattmvval = AV22MultiValue.gxTpr_Value;
									}
									AV25UserAttBC.gxTpr_Multivalue.Add(AV26UserAttMVBC, 0);
									AV32GXV2 = (int)(AV32GXV2+1);
								}
							}
							else
							{
								if ( AV19Attribute.gxTpr_Isecrypted )
								{
									AV25UserAttBC.gxTpr_Userattval = GeneXus.Encryption.Crypto.Encrypt64( AV19Attribute.gxTpr_Value, AV14CacheRepository.gxTpr_Key);
								}
								else
								{
									AV25UserAttBC.gxTpr_Userattval = AV19Attribute.gxTpr_Value;
								}
							}
							GXt_char1 = "Insert";
							new userattbc(context ).execute( ref  AV25UserAttBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
							if ( ! AV9Return )
							{
								if (true) break;
							}
							AV31GXV1 = (int)(AV31GXV1+1);
						}
						if ( AV9Return )
						{
							AV12User.gxTpr_Id = AV13UserBC.gxTpr_Userid;
							AV16UserRepBC.gxTpr_Userid = AV12User.gxTpr_Id;
							AV16UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
							if ( AV12User.gxTpr_Securitypolicyid != 0 )
							{
								AV16UserRepBC.gxTpr_Usersecpolid = AV12User.gxTpr_Securitypolicyid;
							}
							if ( AV12User.gxTpr_Defaultroleid != 0 )
							{
								AV16UserRepBC.gxTpr_Userroleid = (int)(AV12User.gxTpr_Defaultroleid);
							}
							GXt_char1 = "Insert";
							new userrepositorybc(context ).execute( ref  AV16UserRepBC, ref  GXt_char1, ref  AV8Messages, out  AV17ReturnUR) ;
							if ( AV17ReturnUR && (0!=AV12User.gxTpr_Defaultroleid) )
							{
								AV28UserMemRoleBC.gxTpr_Userid = AV12User.gxTpr_Id;
								AV28UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
								AV28UserMemRoleBC.gxTpr_Usermemroleroleid = (int)(AV12User.gxTpr_Defaultroleid);
								GXt_char1 = "Insert";
								new usermemrolebc(context ).execute( ref  AV28UserMemRoleBC, ref  GXt_char1, ref  AV8Messages, out  AV17ReturnUR) ;
							}
						}
					}
				}
				else
				{
					AV15Error.gxTpr_Code = 49;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					cleanup();
					if (true) return;
				}
			}
			else if ( StringUtil.StrCmp(AV10APIMode, "Update") == 0 )
			{
				AV13UserBC.gxTpr_Userid = AV12User.gxTpr_Id;
				GXt_char1 = "Display";
				new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
				if ( AV9Return )
				{
					if ( StringUtil.StrCmp(AV12User.gxTpr_Guid, "81cccf51-2228-45d0-9ab9-1bc33eacfb84") == 0 )
					{
						cleanup();
						if (true) return;
					}
					if ( StringUtil.StrCmp(AV13UserBC.gxTpr_Username, AV12User.gxTpr_Name) != 0 )
					{
						if ( StringUtil.Len( AV12User.gxTpr_Name) < AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin )
						{
							AV15Error.gxTpr_Code = 61;
							AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
							cleanup();
							if (true) return;
						}
						AV18UserLogin = StringUtil.Trim( AV14CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV13UserBC.gxTpr_Userauttypename) + "\\" + StringUtil.Trim( AV12User.gxTpr_Name);
						new gamusergivenlogingetid(context ).execute(  AV14CacheRepository,  AV11CacheConnectionCli,  AV18UserLogin, out  AV21CacheAuthenticationType, out  AV27UserId, out  AV15Error) ;
						if ( AV15Error.gxTpr_Code == 8 )
						{
							AV15Error.gxTpr_Code = 0;
							AV15Error.gxTpr_Message = "";
							AV13UserBC.gxTpr_Username = AV12User.gxTpr_Name;
						}
					}
					if ( AV15Error.gxTpr_Code != 0 )
					{
						cleanup();
						if (true) return;
					}
					AV20AuthenticationType.gxTpr_Name = AV12User.gxTpr_Authenticationtypename;
					new repositoryauthenticationtypeapi(context ).execute( "Display", ref  AV20AuthenticationType, out  AV15Error) ;
					if ( AV15Error.gxTpr_Code != 0 )
					{
						cleanup();
						if (true) return;
					}
					AV13UserBC.gxTpr_Useremail = AV12User.gxTpr_Email;
					AV13UserBC.gxTpr_Userextid = AV12User.gxTpr_Externalid;
					AV13UserBC.gxTpr_Userfirstname = AV12User.gxTpr_Firstname;
					AV13UserBC.gxTpr_Userlastname = AV12User.gxTpr_Lastname;
					AV13UserBC.gxTpr_Userbir = AV12User.gxTpr_Birthday;
					AV13UserBC.gxTpr_Usergen = AV12User.gxTpr_Gender;
					AV13UserBC.gxTpr_Userphone = AV12User.gxTpr_Phone;
					AV13UserBC.gxTpr_Useraddress = AV12User.gxTpr_Address;
					AV13UserBC.gxTpr_Useraddress2 = AV12User.gxTpr_Address2;
					AV13UserBC.gxTpr_Usercity = AV12User.gxTpr_City;
					AV13UserBC.gxTpr_Userstate = AV12User.gxTpr_State;
					AV13UserBC.gxTpr_Usercountry = AV12User.gxTpr_Country;
					AV13UserBC.gxTpr_Userpostcode = AV12User.gxTpr_Postcode;
					AV13UserBC.gxTpr_Userlng = AV12User.gxTpr_Language;
					AV13UserBC.gxTpr_Usertimezone = AV12User.gxTpr_Timezone;
					AV13UserBC.gxTpr_Userphoto = AV12User.gxTpr_Photo;
					AV13UserBC.gxTpr_Userisblk = AV12User.gxTpr_Isblocked;
					AV13UserBC.gxTpr_Userchgpwdnexlog = AV12User.gxTpr_Mustchangepassword;
					AV13UserBC.gxTpr_Usernotchgpwd = AV12User.gxTpr_Canotchangepassword;
					AV13UserBC.gxTpr_Userpwdnevexp = AV12User.gxTpr_Passwordneverexpires;
					GXt_char1 = "Update";
					new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
					if ( AV9Return && (AV12User.gxTpr_Securitypolicyid!=0 || 0!=AV12User.gxTpr_Defaultroleid) )
					{
						AV16UserRepBC.gxTpr_Userid = AV12User.gxTpr_Id;
						AV16UserRepBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
						AV16UserRepBC.gxTpr_Usersecpolid = AV12User.gxTpr_Securitypolicyid;
						AV16UserRepBC.gxTpr_Userroleid = (int)(AV12User.gxTpr_Defaultroleid);
						GXt_char1 = "Update";
						new userrepositorybc(context ).execute( ref  AV16UserRepBC, ref  GXt_char1, ref  AV8Messages, out  AV17ReturnUR) ;
						if ( AV17ReturnUR && (0!=AV12User.gxTpr_Defaultroleid) )
						{
							AV28UserMemRoleBC.gxTpr_Userid = AV12User.gxTpr_Id;
							AV28UserMemRoleBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
							AV28UserMemRoleBC.gxTpr_Usermemroleroleid = (int)(AV12User.gxTpr_Defaultroleid);
							GXt_char1 = "Insert";
							new usermemrolebc(context ).execute( ref  AV28UserMemRoleBC, ref  GXt_char1, ref  AV8Messages, out  AV17ReturnUR) ;
						}
					}
				}
			}
			else if ( StringUtil.StrCmp(AV10APIMode, "Delete") == 0 )
			{
				AV13UserBC.gxTpr_Userid = AV12User.gxTpr_Id;
				GXt_char1 = "Display";
				new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
				if ( AV9Return )
				{
					if ( StringUtil.StrCmp(AV12User.gxTpr_Guid, "81cccf51-2228-45d0-9ab9-1bc33eacfb84") == 0 )
					{
						cleanup();
						if (true) return;
					}
					AV13UserBC.gxTpr_Userisdlt = true;
					GXt_char1 = "Update";
					new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV10APIMode, "Display") == 0 )
			{
				AV13UserBC.gxTpr_Userid = AV12User.gxTpr_Id;
				GXt_char1 = "Display";
				new userbc(context ).execute( ref  AV13UserBC, ref  GXt_char1, ref  AV8Messages, out  AV9Return) ;
				if ( AV9Return )
				{
					AV12User.gxTpr_Guid = AV13UserBC.gxTpr_Userguid;
					AV12User.gxTpr_Namespace = AV13UserBC.gxTpr_Usernamespace;
					AV12User.gxTpr_Authenticationtypename = AV13UserBC.gxTpr_Userauttypename;
					AV12User.gxTpr_Name = AV13UserBC.gxTpr_Username;
					AV12User.gxTpr_Email = AV13UserBC.gxTpr_Useremail;
					AV12User.gxTpr_Externalid = AV13UserBC.gxTpr_Userextid;
					AV12User.gxTpr_Firstname = AV13UserBC.gxTpr_Userfirstname;
					AV12User.gxTpr_Lastname = AV13UserBC.gxTpr_Userlastname;
					AV12User.gxTpr_Birthday = AV13UserBC.gxTpr_Userbir;
					AV12User.gxTpr_Gender = AV13UserBC.gxTpr_Usergen;
					AV12User.gxTpr_Phone = AV13UserBC.gxTpr_Userphone;
					AV12User.gxTpr_Address = AV13UserBC.gxTpr_Useraddress;
					AV12User.gxTpr_Address2 = AV13UserBC.gxTpr_Useraddress2;
					AV12User.gxTpr_City = AV13UserBC.gxTpr_Usercity;
					AV12User.gxTpr_State = AV13UserBC.gxTpr_Userstate;
					AV12User.gxTpr_Country = AV13UserBC.gxTpr_Usercountry;
					AV12User.gxTpr_Postcode = AV13UserBC.gxTpr_Userpostcode;
					AV12User.gxTpr_Language = AV13UserBC.gxTpr_Userlng;
					AV12User.gxTpr_Timezone = AV13UserBC.gxTpr_Usertimezone;
					AV12User.gxTpr_Photo = AV13UserBC.gxTpr_Userphoto;
					AV12User.gxTpr_Isblocked = AV13UserBC.gxTpr_Userisblk;
					AV12User.gxTpr_Lastblockeddate = AV13UserBC.gxTpr_Userblklastdate;
					AV12User.gxTpr_Isactive = AV13UserBC.gxTpr_Userisact;
					AV12User.gxTpr_Mustchangepassword = AV13UserBC.gxTpr_Userchgpwdnexlog;
					AV12User.gxTpr_Canotchangepassword = AV13UserBC.gxTpr_Usernotchgpwd;
					AV12User.gxTpr_Passwordneverexpires = AV13UserBC.gxTpr_Userpwdnevexp;
					AV12User.gxTpr_Isdeleted = AV13UserBC.gxTpr_Userisdlt;
					AV12User.gxTpr_Datelastchangepassword = AV13UserBC.gxTpr_Userdatelastchgpwd;
					AV12User.gxTpr_Datecreated = AV13UserBC.gxTpr_Usercredate;
					AV12User.gxTpr_Usercreated = AV13UserBC.gxTpr_Usercreuser;
					AV12User.gxTpr_Dateupdated = AV13UserBC.gxTpr_Userupddate;
					AV12User.gxTpr_Userupdated = AV13UserBC.gxTpr_Userupduser;
				}
			}
			else
			{
				AV15Error.gxTpr_Code = 48;
				AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				cleanup();
				if (true) return;
			}
			if ( ! AV9Return && (0==AV15Error.gxTpr_Code) )
			{
				AV15Error.gxTpr_Code = 42;
				AV15Error.gxTpr_Message = ((SdtMessages_Message)AV8Messages.Item(1)).gxTpr_Description;
			}
			context.CommitDataStores("UserAPI");
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV14CacheRepository = new SdtCacheRepository(context);
			AV11CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV13UserBC = new SdtUser(context);
			AV20AuthenticationType = new SdtRepositoryAuthenticationTypeSDT(context);
			AV27UserId = 0;
			A256UserRecPwdKey = "";
			A348UserRecPwdQst = "";
			A349UserRecPwdAns = "";
			A55UserActDate = (DateTime)(DateTime.MinValue);
			AV18UserLogin = "";
			AV21CacheAuthenticationType = new SdtCacheRepository_Authentication(context);
			AV8Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			AV19Attribute = new SdtUserSDT_Attribute(context);
			AV25UserAttBC = new SdtUserAtt(context);
			AV22MultiValue = new SdtUserSDT_Attribute_MultiValue(context);
			AV26UserAttMVBC = new SdtUserAtt_MultiValue(context);
			AV16UserRepBC = new SdtUserRepository(context);
			AV28UserMemRoleBC = new SdtUserMemRole(context);
			GXt_char1 = "";
			pr_default = new DataStoreProvider(context, new userapi__default(),
				new Object[][] {
				}
			);
			context.Gx_err = 0;
		}

		private int AV31GXV1 ;
		private int AV32GXV2 ;
		private long AV27UserId ;
		private string AV10APIMode ;
		private string A256UserRecPwdKey ;
		private string A348UserRecPwdQst ;
		private string A349UserRecPwdAns ;
		private string GXt_char1 ;
		private DateTime A55UserActDate ;
		private bool AV9Return ;
		private bool AV17ReturnUR ;
		private string AV18UserLogin ;
		private IGxDataStore dsDefault ;
		private SdtUserSDT aP1_User ;
		private SdtErrorSDT aP2_Error ;
		private IDataStoreProvider pr_default ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV8Messages ;
		private SdtUserSDT AV12User ;
		private SdtUserSDT_Attribute AV19Attribute ;
		private SdtUserSDT_Attribute_MultiValue AV22MultiValue ;
		private SdtRepositoryAuthenticationTypeSDT AV20AuthenticationType ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtCacheRepository_Authentication AV21CacheAuthenticationType ;
		private SdtCacheConnectionCli AV11CacheConnectionCli ;
		private SdtErrorSDT AV15Error ;
		private SdtUserAtt AV25UserAttBC ;
		private SdtUserAtt_MultiValue AV26UserAttMVBC ;
		private SdtUser AV13UserBC ;
		private SdtUserRepository AV16UserRepBC ;
		private SdtUserMemRole AV28UserMemRoleBC ;
	}

	public class userapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 def = new CursorDef[] {
				 };
			 }
		}

		public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
		{
			switch ( cursor )
			{
			}
		}

		public void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
		{
			switch ( cursor )
			{
			}
		}

	}

}
