using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GAM.API
{
	/// <summary>
	/// The user of the given id, loaded through its business component (an empty user in insert
	/// mode, with the key-not-found message, when there is none).
	/// </summary>
	public class userloader : GXProcedure
	{
		public userloader( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public userloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( long aP0_UserId ,
		                     out SdtUser aP1_User )
		{
			aP1_User = new SdtUser(context);
			aP1_User.Load(aP0_UserId);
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
