/*
 * Wraps an external GAMUser object and exposes the name of its authentication type. The object is
 * either supplied through ExternalInstance, as getuserbyname2 does, or made lazily on first read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// A user of the server's security (GAMUser): the name of the authentication type that signs the user in.
	/// </summary>
	[Serializable]
	public class SdtGAMUser : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected global::Jalnora.Common.GAMInterop.GAMUser GAMUser_externalReference = null ;
		public SdtGAMUser( )
		{
			initialize();
		}

		public SdtGAMUser( IGxContext context )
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

		public string gxTpr_Userauttypename
		{
			// Reads through ExternalInstance, so an unset wrapper creates a default user first; a
			// null name comes back as an empty string.
			get { return ((global::Jalnora.Common.GAMInterop.GAMUser)ExternalInstance).UserAutTypeName ?? ""; }
		}

		#region ExternalInstance
		/// <summary>
		/// The setter's cast makes assigning any other type throw; a null makes the next read
		/// create a default user.
		/// </summary>
		public object ExternalInstance
		{
			get 
			{
				if ( GAMUser_externalReference == null )
				{
					GAMUser_externalReference = new global::Jalnora.Common.GAMInterop.GAMUser();
				}
				return GAMUser_externalReference;
			}

			set 
			{
				GAMUser_externalReference = (global::Jalnora.Common.GAMInterop.GAMUser)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
