using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
namespace GAM.API
{
	/// <summary>
	/// A new key for a user (the activation key of a user that activates by confirmation): 32
	/// random hexadecimal digits.
	/// </summary>
	public class gamgenerateuserkey : GXProcedure
	{
		public gamgenerateuserkey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public gamgenerateuserkey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_UserKey )
		{
			aP0_UserKey = Crypto.GetEncryptionKey( );
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}
	}
}
