/*
 * Wraps the external GAMUserInterop class. Permission checks and user lookup are static calls on
 * it, and a looked-up user comes back in an SdtGAMUser wrapper that shares this object's context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The server's user security interop (GAMUserInterop): a user's permissions on an application.
	/// </summary>
	[Serializable]
	public class SdtGAMUserInterop : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::Jalnora.Common.GAMInterop.GAMUserInterop GAMUserInterop_externalReference = null ;
		public SdtGAMUserInterop( )
		{
			initialize();
		}

		public SdtGAMUserInterop( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public bool userhaspermission( string gxTp_userLogin ,
		                               string gxTp_appName ,
		                               string gxTp_permissionName )
		{
			// Passes the login, application name and permission name through unchanged and returns
			// the external answer.
			return global::Jalnora.Common.GAMInterop.GAMUserInterop.UserHasPermission(gxTp_userLogin, gxTp_appName, gxTp_permissionName);
		}

		public SdtGAMUser getuserbyname2( string gxTp_UserName )
		{
			SdtGAMUser user = new SdtGAMUser(context);
			// A null lookup result is stored as it is; the SdtGAMUser getter then puts a default
			// user in its place on first read.
			user.ExternalInstance = global::Jalnora.Common.GAMInterop.GAMUserInterop.GetUserByName2(gxTp_UserName);
			return user;
		}

		#region ExternalInstance
		/// <summary>
		/// Made lazily on first read; none of the shown members use it, because they all call
		/// static members.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GAMUserInterop_externalReference == null )
				{
					GAMUserInterop_externalReference = new global::Jalnora.Common.GAMInterop.GAMUserInterop();
				}
				return GAMUserInterop_externalReference;
			}

			set 
			{
				GAMUserInterop_externalReference = (global::Jalnora.Common.GAMInterop.GAMUserInterop)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
